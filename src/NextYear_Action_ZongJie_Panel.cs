/*
 * Shows the end-of-month summary and decides whether the game goes on. SetInfo formats the month
 * counters read from GameDataManager into labels, subtracts the month's electricity and water from
 * the saved money total, switches between the game-over and continue views by the sign of that
 * total, refreshes the main UI and only then zeroes the month counters. Each view has an ad button
 * that sets an ad index and calls the ad manager, and a public method that reveals the watched-ad
 * result; the game-over confirm restarts from a new save. The two fees are copied to static fields
 * before the reset clears them.
 */
using UnityEngine;

public class NextYear_Action_ZongJie_Panel : MonoBehaviour
{
    //月支出情况汇总
    public UILabel label_buluo_dianMonth;
    public UILabel label_buluo_waterMonth;
    public UILabel label_buluo_dianNaoMonth;
    public UILabel label_buluo_foodMonth;
    public UILabel label_buluo_zhaolanMonth;
    public UILabel label_buluo_liushiMonth;
    public UILabel label_buluo_eventMonth;
    public UILabel label_buluo_moneyMonth;
    public UILabel label_buluo_moneyTotal;

   
    public GameObject obj_gameover;
    public UIButton btn_OK_gameover;
    public UIButton btn_Ads_gameover;
    public UIButton btn_Ads_closeResult_gameover;
    public GameObject obj_watchedAds_gameover;
    public UILabel watchAdsNotify_money_gameover;
    public UILabel watchAdsNotify_shengwang_gameover;

   
    public GameObject obj_gameNotOver;
    public UIButton btn_OK_gameNotOver;
    public UIButton btn_Ads_gameNotOver;
    public UIButton btn_Ads_closeResult_gameNotOver;
    public GameObject obj_watchedAds_gameNotOver;
    public UILabel watchAdsNotify_money_gameNotOver;
    public UILabel watchAdsNotify_shengwang_gameNotOver;

    /// <summary>
    /// Copies of this month's water and electricity fees, set in SetInfo before ResetMonthData
    /// zeroes the stored values, so they stay readable afterwards.
    /// </summary>
    public static int monthWaterFee;
    public static int monthDianFee;

    void Start()
    {
        EventDelegate ed = new EventDelegate(this, "ClickBtn_OK_gameover");
        btn_OK_gameover.onClick.Add(ed);

        ed = new EventDelegate(this, "ClickBtn_Ads_gameover");
        btn_Ads_gameover.onClick.Add(ed);

        ed = new EventDelegate(this, "ClickBtn_Ads_closeResult_gameover");
        btn_Ads_closeResult_gameover.onClick.Add(ed);

        // Both views start with empty ad result notes.
        watchAdsNotify_money_gameover.text = "";
        watchAdsNotify_shengwang_gameover.text = "";

        ed = new EventDelegate(this, "ClickBtn_OK_gameNotOver");
        btn_OK_gameNotOver.onClick.Add(ed);

        ed = new EventDelegate(this, "ClickBtn_Ads_gameNotOver");
        btn_Ads_gameNotOver.onClick.Add(ed);

        ed = new EventDelegate(this, "ClickBtn_Ads_closeResult_gameNotOver");
        btn_Ads_closeResult_gameNotOver.onClick.Add(ed);

        watchAdsNotify_money_gameNotOver.text = "";
        watchAdsNotify_shengwang_gameNotOver.text = "";
    }

    public void SetInfo()
    {

        // A custom .NET pattern with a group separator, so 1234567 becomes 1,234,567; digit
        // placeholders print nothing for 0, which is why each value equal to 0 gets an explicit 0
        // label.
        string formatter = "####,####";
        #region 汇总支出和收入
        if (GameDataManager.GetGameData<int>("buluo_dianMonth") == 0)
        {
            label_buluo_dianMonth.text = "0元";
        }
        else
        {
            label_buluo_dianMonth.text = (GameDataManager.GetGameData<int>("buluo_dianMonth")).ToString(formatter) + "元";
        }
        // Read before ResetMonthData runs at the end of SetInfo; after that the stored fee is 0.
        monthDianFee = GameDataManager.GetGameData<int>("buluo_dianMonth");

        if (GameDataManager.GetGameData<int>("buluo_waterMonth") == 0)
        {
            label_buluo_waterMonth.text = "0元";
        }
        else
        {
            label_buluo_waterMonth.text = (GameDataManager.GetGameData<int>("buluo_waterMonth")).ToString(formatter) + "元";
        }
        monthWaterFee = GameDataManager.GetGameData<int>("buluo_waterMonth");

        if (GameDataManager.GetGameData<int>("buluo_dianNaoMonth") == 0)
        {
            label_buluo_dianNaoMonth.text = "0元";
        }
        else
        {
            label_buluo_dianNaoMonth.text = (GameDataManager.GetGameData<int>("buluo_dianNaoMonth")).ToString(formatter) + "元";
        }

        if (GameDataManager.GetGameData<int>("buluo_foodMonth") == 0)
        {
            label_buluo_foodMonth.text = "0元";
        }
        else
        {
            label_buluo_foodMonth.text = (GameDataManager.GetGameData<int>("buluo_foodMonth")).ToString(formatter) + "元";
        }

        // These two counts use the person unit rather than the currency unit.
        if (GameDataManager.GetGameData<int>("buluo_zhaolanMonth") == 0)
        {
            label_buluo_zhaolanMonth.text = "0人";
        }
        else
        {
            label_buluo_zhaolanMonth.text = (GameDataManager.GetGameData<int>("buluo_zhaolanMonth")).ToString(formatter) + "人";
        }
        if (GameDataManager.GetGameData<int>("buluo_liushiMonth") == 0)
        {
            label_buluo_liushiMonth.text = "0人";
        }
        else
        {
            label_buluo_liushiMonth.text = (GameDataManager.GetGameData<int>("buluo_liushiMonth")).ToString(formatter) + "人";
        }

        if (GameDataManager.GetGameData<int>("buluo_eventMonth") == 0)
        {
            label_buluo_eventMonth.text = "0元";
        }
        else
        {
            label_buluo_eventMonth.text = (GameDataManager.GetGameData<int>("buluo_eventMonth")).ToString(formatter) + "元";
        }
        // The shown month result subtracts only electricity and water from month income and skips
        // the pattern. Example: income 8000, electricity 1200 and water 300 give 6500; a loss
        // prints with a minus sign.
        int monthGain = GameDataManager.GetGameData<int>("buluo_moneyMonth") - GameDataManager.GetGameData<int>("buluo_dianMonth") - GameDataManager.GetGameData<int>("buluo_waterMonth");
        if (monthGain == 0)
        {
            label_buluo_moneyMonth.text = "0元";
        }
        else
        {
            label_buluo_moneyMonth.text = (monthGain) + "元";
        }
        // Deducts the same two fees from the saved total; this must come before ResetMonthData,
        // which zeroes them, or nothing would be subtracted.
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_moneyTotal") - GameDataManager.GetGameData<int>("buluo_dianMonth") - GameDataManager.GetGameData<int>("buluo_waterMonth"), "buluo_moneyTotal");
        if (GameDataManager.GetGameData<int>("buluo_moneyTotal") == 0)
        {
            label_buluo_moneyTotal.text = "0元";
        }
        else
        {
            label_buluo_moneyTotal.text = GameDataManager.GetGameData<int>("buluo_moneyTotal") + "元";
        }

        // A total of exactly 0 still continues; only a negative total shows the game-over view.
        if (GameDataManager.GetGameData<int>("buluo_moneyTotal") >= 0)
        {
            obj_gameNotOver.SetActive(true);
            obj_gameover.SetActive(false);
        }
        else
        {
            obj_gameNotOver.SetActive(false);
            obj_gameover.SetActive(true);
        }

        #endregion
        #region 更新主界面
        GameDataManager.mainUI.UpdateUI();
        #endregion

        // Runs last so that every label and the total above used this month's values.
        ResetMonthData();

    }

    /// <summary>
    /// 重置月度的各项数据。在所有玩事件之后。
    /// </summary>
    private void ResetMonthData()
    {
        // Zeroes the nine monthly counters, including stealTimesMonth, which is not displayed
        // here; the saved total and reputation are left as they are.
        GameDataManager.SaveGameData(0, "buluo_moneyMonth");
        GameDataManager.SaveGameData(0, "buluo_dianNaoMonth");
        GameDataManager.SaveGameData(0, "buluo_foodMonth");
        GameDataManager.SaveGameData(0, "buluo_waterMonth");
        GameDataManager.SaveGameData(0, "buluo_dianMonth");
        GameDataManager.SaveGameData(0, "buluo_zhaolanMonth");
        GameDataManager.SaveGameData(0, "buluo_liushiMonth");
        GameDataManager.SaveGameData(0, "buluo_eventMonth");
        GameDataManager.SaveGameData(0, "stealTimesMonth");
    }




    /// <summary>
    /// 当玩游戏不死时，点击”确定“按钮。
    /// </summary>
    void ClickBtn_OK_gameNotOver()
    {
        //当玩家点击”确定“后，直接将ZongJie界面关闭，然后进行下一个月的游戏
        Destroy(transform.gameObject);
    }

    /// <summary>
    /// 当玩游戏不死时，点击”观看广告“按钮。
    /// </summary>
    void ClickBtn_Ads_gameNotOver()
    {
        // Ad index 2 marks the continue-view ad; the panel stays open so
        // ShowAdsResultUI_gameNotOver can reveal the result.
        GameAdsManager.adsIndex = 2;
        GameObject.Find("UI Root").transform.Find("GameAdsManager").GetComponent<GameAdsManager>().ShowAds();

    }

    /// <summary>
    /// 当玩游戏不死时，关闭广告结果。
    /// </summary>
    void ClickBtn_Ads_closeResult_gameNotOver()
    {
       
        // Closes the summary once the ad result has been shown.
        Destroy(transform.gameObject);
       
    }

    /// <summary>
    ///  当玩游戏不死时，观看完广告之后，显示对应的结果。
    /// </summary>
    public void ShowAdsResultUI_gameNotOver()
    {
        // Shows the result group and hides the ad button so this panel stops offering the ad, then
        // refreshes the main UI.
        obj_watchedAds_gameNotOver.SetActive(true);
        btn_Ads_gameNotOver.gameObject.SetActive(false);
        GameDataManager.mainUI.UpdateUI();
    }


    /// <summary>
    /// 当玩游戏结束时，单击"确定"按钮。
    /// </summary>
    void ClickBtn_OK_gameover()
    {
        // Destroy is deferred to the end of the frame, so the reset below still runs;
        // RestartWarning has the same sequence of menu, name clearing and new save, so keep the
        // two in step when changing either.
        Destroy(transform.gameObject);
        UIRootManager.GetInstance().openLabel("GameMenu_Panel");
        GameDataManager.SaveGameData("", "buluo_name");


        GameDataManager.CreateNewGameData();
        GameDataManager.LoadGameData();
        GameDataManager.ReStart();
    }

    /// <summary>
    /// 当玩游戏结束时，单击"继续经营"按钮。
    /// </summary>
    void ClickBtn_Ads_gameover()
    {
        // Ad index 3 marks the game-over ad; ShowAdsResultUI_gameover then swaps in the result
        // group.
        GameAdsManager.adsIndex = 3;
        GameObject.Find("UI Root").transform.Find("GameAdsManager").GetComponent<GameAdsManager>().ShowAds();
    }

    void ClickBtn_Ads_closeResult_gameover()
    {        
        Destroy(transform.gameObject);
    }

    /// <summary>
    ///  当玩游戏结束时，观看完广告之后，显示对应的结果。
    /// </summary>
    public void ShowAdsResultUI_gameover()
    {
        obj_watchedAds_gameover.SetActive(true);
        btn_Ads_gameover.gameObject.SetActive(false);
        GameDataManager.mainUI.UpdateUI();
    }
}
