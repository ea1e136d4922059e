/*
 * Drives one event dialog: SetInfo chooses title, text and buttons from an event index, applies
 * any immediate reputation or stock change and refreshes the main UI, and the button handlers then
 * close the panel, hand off to the ad manager, or play out an esports match. The click handlers
 * branch on the index that SetInfo stores in mEventIndex, and for match events mGameIndex carries
 * the chosen game into the result. Theft details go into static fields that keep them after the
 * panel is destroyed. Start binds the three buttons by method name, so the handler names must not
 * change.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextYear_Action_Shijian_Panel : MonoBehaviour
{
    public UIButton btn_1;
    public UILabel label_1;
    public UIButton btn_2;
    public UILabel label_2;
    public UIButton btn_3;
    public UILabel label_3;
    public UILabel label_info;
    public UILabel label_title;

    /// <summary>
    /// Selects which adjustment the end of SetInfo applies; only events 1 to 4 set it (2 subtracts
    /// reputation, 1 adds it), so on a fresh panel the other events leave it at 0 and nothing is
    /// applied there.
    /// </summary>
    private int mode;
    /// <summary>
    /// Event index from SetInfo that the click handlers branch on; the match handlers later set it
    /// to 0 or -1, so a following click on the first button falls into the close branch.
    /// </summary>
    private int mEventIndex = -1;
    /// <summary>
    /// Game drawn for a match day (event 103), used both for the announcement text and for the
    /// skill key each player is read from in the result.
    /// </summary>
    private int mGameIndex = -1;

    /// <summary>
    /// Kind (1 device, 2 food), stock index and count of the latest theft; static, so they stay
    /// readable after this panel destroys itself for the refund ad.
    /// </summary>
    public static int stolen_type;
    public static int stolen_index;
    public static int stolen_num;

    // Use this for initialization
    void Start()
    {
        // Each button is looked up by child name, replacing any value set in the Inspector; NGUI's
        // EventDelegate binds the handler by its method name string, so renaming a handler
        // silently breaks the click.
        btn_1 = transform.Find("Btn_1_Button").GetComponent<UIButton>();
        EventDelegate ed = new EventDelegate(this, "ClickBtn_1");
        btn_1.onClick.Add(ed);

        btn_2 = transform.Find("Btn_2_Button").GetComponent<UIButton>();
        ed = new EventDelegate(this, "ClickBtn_2");
        btn_2.onClick.Add(ed);

        btn_3 = transform.Find("Btn_3_Button").GetComponent<UIButton>();
        ed = new EventDelegate(this, "ClickBtn_3");
        btn_3.onClick.Add(ed);
    }

    public void SetInfo(int eventIndex)
    {
        // Reputation amount applied by the mode switch at the end; it stays 0 for events that set
        // no mode.
        int shengwang = 0;
        int money = 0;

        mEventIndex = eventIndex;

        label_title.text = "事件";
        label_1.text = "知道了";

        if (eventIndex == 1)
        {
            // Events 1 to 3 read their penalty from eventNum slots 0 to 2, and event 4 reads its
            // bonus from slot 3; the second button is hidden because these events only need
            // acknowledging.
            shengwang = GameTextManager.eventNum[0];
            label_info.text = "因为没有扫帚，导致网咖满地的烟头，口碑减少了" + shengwang + "点。";
            mode = 2;
            label_1.text = "知道了";
            btn_2.gameObject.SetActive(false);
            label_2.gameObject.SetActive(false);
        }
        else if (eventIndex == 2)
        {
            shengwang = GameTextManager.eventNum[1];
            label_info.text = "因为没有拖把，导致网咖地面和洗手间很脏，口碑减少了" + shengwang + "点。";
            mode = 2;
            label_1.text = "知道了";
            btn_2.gameObject.SetActive(false);
            label_2.gameObject.SetActive(false);
        }
        else if (eventIndex == 3)
        {
            shengwang = GameTextManager.eventNum[2];
            label_info.text = "因为没有空调，导致网咖闷热异常，口碑减少了" + shengwang + "点。";
            mode = 2;
            label_1.text = "知道了";
            btn_2.gameObject.SetActive(false);
            label_2.gameObject.SetActive(false);
        }
        else if (eventIndex == 4)
        {
            shengwang = GameTextManager.eventNum[3];
            label_info.text = "网咖拥有了全部的设备和饮食，完全满足玩家的所有需求，口碑增加了" + shengwang + "点。";
            mode = 1;
            label_1.text = "知道了";
            btn_2.gameObject.SetActive(false);
            label_2.gameObject.SetActive(false);
        }
        else if (eventIndex == 5)
        {
            // Theft builds one combined list of stocked item kinds, devices by their own index and
            // foods offset by the device count, then picks one at random. Example: with 4 device
            // kinds, food kind 2 in stock is entered as 6 and later mapped back to 6 - 4 = 2.
            label_title.text = "小偷行窃";
            List<int> typeList = new List<int>();
            for (int i = 0; i < GameTextManager.device_name.Count; i++)
            {
                if (GameDataManager.GetGameData<int>("buluo_device_num_" + i) > 0)
                {
                    typeList.Add(i);
                }
            }
            for (int i = 0; i < GameTextManager.food_name.Count; i++)
            {
                if (GameDataManager.GetGameData<int>("buluo_food_num_" + i) > 0)
                {
                    typeList.Add(i + GameTextManager.device_name.Count);
                }
            }

            int num = Random.Range(0, typeList.Count);
            int stolenItem = typeList[num];
            // Entries below the device count are devices; the rest are foods once that count is
            // subtracted.
            if (stolenItem < GameTextManager.device_name.Count)
            {
                int index = stolenItem;

                string name = GameDataManager.GetGameData<string>("buluo_device_name_" + index);

                // The theft cap is eventNum[4] percent of the current stock with integer division,
                // raised to at least 1. Example: 30 units at 20 gives 600/100 = 6, so 1 to 6 are
                // taken; 3 units gives 60/100 = 0, raised to 1.
                int maxNum = GameDataManager.GetGameData<int>("buluo_device_num_" + index) * GameTextManager.eventNum[4] / 100;
                if (maxNum <= 0)
                {
                    maxNum = 1;
                }
                // Integer Random.Range excludes the max, so the theft is 1..maxNum.
                int randomNum = Random.Range(1, maxNum + 1);
                // The stock is lowered and saved right away, before any ad is watched; the static
                // fields below record what a refund would return.
                GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_device_num_" + index) - randomNum, "buluo_device_num_" + index);
                label_info.text = "小偷入夜侵入了网咖，并偷走了" + (randomNum) + GameTextManager.device_liang[index] + (name) + "！请及时补充失窃的物品。\r\n\r\n观看广告，可以返还此次被盗窃的全部物品。";
                stolen_type = 1;
                stolen_index = index;
                stolen_num = randomNum;
            }
            else
            {
                int index = stolenItem - GameTextManager.device_name.Count;
                string name = GameDataManager.GetGameData<string>("buluo_food_name_" + index);

                int maxNum = GameDataManager.GetGameData<int>("buluo_food_num_" + index) * GameTextManager.eventNum[4] / 100;
                if (maxNum <= 0)
                {
                    maxNum = 1;
                }
                // Same cap rule as for devices, applied to the food stock.
                int randomNum = Random.Range(1, maxNum + 1);
                GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_food_num_" + index) - randomNum, "buluo_food_num_" + index);
                label_info.text = "小偷入夜侵入了网咖，并偷走了" + (randomNum) + GameTextManager.food_liang[index] + (name) + "！请及时补充失窃的物品。\r\n\r\n观看广告，可以返还此次被盗窃的全部物品。";
                stolen_type = 2;
                stolen_index = index;
                stolen_num = randomNum;
            }

            
            label_1.text = "知道了";
            // Unlike the other events, the second button is shown so the player can watch an ad to
            // get the stolen items back, which ClickBtn_2 handles.
            btn_2.gameObject.SetActive(true);
            label_2.gameObject.SetActive(true);
            label_2.text = "返还失窃物品";
        }
        else if (eventIndex == 101)
        {
            // Reputation below zero: only the first button is offered, and it leads to the ad in
            // ClickBtn_1 with ad index 4; no reputation changes here.
            label_title.text = "口碑全无";
            label_info.text = "因为经营不善，本网咖的口碑已降至0点以下。请观看广告，避免网咖破产。观看广告后，网咖口碑将恢复至10点。";
            label_1.text = "观看广告";
            btn_2.gameObject.SetActive(false);
            label_2.gameObject.SetActive(false);
        }
        else if (eventIndex == 102)
        {
            label_title.text = "电竞大赛";
            // Months left are counted up to month 13. Example: in month 9 the text says 4 months.
            int remainMonth = 13 - GameDataManager.GetGameData<int>("month");
            label_info.text = "全国网咖电竞大赛，将在" + remainMonth  + "月后正式展开。请抓紧时间筹备资金、招募有实力的职业选手。\r\n\r\n每月15日均会是比赛日，如果获胜，则可以获得口碑；如果失败，则会大幅度降低口碑；如果选择避战，则会小幅度降低口碑。";
            label_1.text = "知道了";
            btn_2.gameObject.SetActive(false);
            label_2.gameObject.SetActive(false);
        }
        else if (eventIndex == 103)
        {
            label_title.text = "电竞大赛";
            // The opponent name is built from a random first part and a random second part; the
            // game drawn next is kept in mGameIndex for the result.
            int group_1 = Random.Range(0, GameTextManager.group_name_1.Count);
            int group_2 = Random.Range(0, GameTextManager.group_name_2.Count);
            string g1 = GameTextManager.group_name_1[group_1];
            string g2 = GameTextManager.group_name_2[group_2];

            mGameIndex = Random.Range(0, GameTextManager.gameName.Count);

            label_info.text = "今日是全国网咖电竞大赛的比赛日，和我方网咖战队对决的是，" + g1 + g2 + "战队。今日比赛的项目是：" + GameTextManager.gameName[mGameIndex] + "。电竞大赛现在开始！" + "\r\n\r\n如果获胜，则可以获得口碑；如果失败，则会大幅度降低口碑；如果选择避战，则会小幅度降低口碑。";
            label_1.text = "迎战";
            btn_2.gameObject.SetActive(true);
            label_2.gameObject.SetActive(true);
            label_2.text = "避战";
        }
        
        // Applies the amount chosen above; events 1 to 3 subtract reputation and event 4 adds it.
        // Example: eventNum[0] = 5 makes event 1 lower reputation by 5.
        if (mode == 1)
        {
            GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_shengwang") + shengwang, "buluo_shengwang");
        }
        else if (mode == 2)
        {
            GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_shengwang") - shengwang, "buluo_shengwang");
        }
        else if (mode == 3)
        {
            GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_moneyTotal") + money, "buluo_moneyTotal");
        }
        else if (mode == 4)
        {
            GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_moneyTotal") - money, "buluo_moneyTotal");
        }
        GameDataManager.mainUI.UpdateUI();
    }

    #region 按钮事件回调函数

    /// <summary>
    /// 单击"确定"按钮。
    /// </summary>
    void ClickBtn_1()
    {
        // Covers ordinary events 1 to 5 and also the indexes 0 and -1 that the match handlers
        // leave behind, so after a result is shown this button just closes the panel.
        if (mEventIndex <= 100) //普通随机事件
        {
            Destroy(gameObject);
        }
        else if (mEventIndex == 101) //游戏失败
        {
            //点击”继续“去看广告
            Destroy(gameObject);
            // Destroy is deferred to the end of the frame, so setting ad index 4 and showing the
            // ad still run after it.
            GameAdsManager.adsIndex = 4;
            GameObject.Find("UI Root").transform.Find("GameAdsManager").GetComponent<GameAdsManager>().ShowAds();
        }
        else if (mEventIndex == 102)
        {
            //点击”继续经营“
            Destroy(gameObject);
        }
        else if (mEventIndex == 103) //点击电竞大赛中的”迎战“
        {
            label_title.text = "比赛结果";

            // Opponent strength is five draws of Random.Range(50, 100), each 50 to 99, so the
            // total is 250 to 495.
            int num = 0;
            for (int i = 0; i < 5; i++)
            {
                num += Random.Range(50, 100);
            }
            //我队
            int[] skillArr = new int[7];//选手个数一共7人
            // All seven slots start at 0, so a roster of fewer than five players still sums five
            // entries, with zeros filling the gaps.
            for (int i = 0; i < skillArr.Length; i++)
            {
                skillArr[i] = 0;
            }
            for (int i = 0; i < GameDataManager.GetGameData<int>("buluo_zhaoPin_me_totalNum"); i++)
            {
                // Skill keys are numbered from 1 per game, hence mGameIndex + 1; i is the player's
                // roster index.
                skillArr[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_" + (mGameIndex + 1) + "_" + i);
            }
            //降序排列
            System.Array.Sort(skillArr, delegate (int a, int b)
            {
                return b.CompareTo(a);
            });
            // After the descending sort, the first five entries are the five strongest players for
            // this game.
            int playerGroupSkill = 0;
            for (int i = 0; i < 5; i++)//取前5位
            {
                playerGroupSkill += skillArr[i];
            }

            // A tie counts as a win. Example: skills 90, 85, 80, 70 and 60 sum to 385 and beat an
            // opponent total of 380.
            if (playerGroupSkill >= num)
            {
                // A win gives eventNum[6] percent of current reputation, at least 1. Example:
                // reputation 40 at 10 percent gives 4.
                int shengwang = GameDataManager.GetGameData<int>("buluo_shengwang") * GameTextManager.eventNum[6] / 100;
                if (shengwang <= 0)
                {
                    shengwang = 1;
                }
                label_info.text = "比赛结果，在" + GameTextManager.gameName[mGameIndex] + "项目中，我方最强5名选手的技能总和为" + playerGroupSkill + "，对方战队的5名选手的技能总和为" + num
                    + "。恭喜我方获得胜利，并获得" + (shengwang) + "点的口碑增加！";
                GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_shengwang") + shengwang, "buluo_shengwang");
            }
            else
            {
                // Below 10, the percentage loss would round to little or nothing, so the whole
                // reputation is taken and it is set to 0; a negative reputation loses nothing.
                if (GameDataManager.GetGameData<int>("buluo_shengwang") >= 10)
                {
                    // This branch has no minimum, so a small percentage can round to 0: reputation
                    // 15 at 5 percent gives 75/100 = 0.
                    int shengwang = GameDataManager.GetGameData<int>("buluo_shengwang") * GameTextManager.eventNum[7] / 100;
                    label_info.text = "比赛结果，在" + GameTextManager.gameName[mGameIndex] + "项目中，我方最强5名选手的技能总和为" + playerGroupSkill + "，对方战队的5名选手的技能总和为" + num
                        + "。很不幸我方失败，口碑因此降低了" + (shengwang) + "点。";
                    GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_shengwang") - shengwang, "buluo_shengwang");
                }
                else
                {
                    int shengwang = System.Math.Max(GameDataManager.GetGameData<int>("buluo_shengwang"), 0);
                    label_info.text = "比赛结果，在" + GameTextManager.gameName[mGameIndex] + "项目中，我方最强5名选手的技能总和为" + playerGroupSkill + "，对方战队的5名选手的技能总和为" + num
                        + "。很不幸我方失败，口碑因此降低了" + (shengwang) + "点。";
                    GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_shengwang") - shengwang, "buluo_shengwang");
                }
            }
            // The result screen reuses the panel; with the index at 0, the next click on this
            // button closes it through the first branch.
            mEventIndex = 0;
            label_1.text = "知道了";
            btn_2.gameObject.SetActive(false);
            label_2.gameObject.SetActive(false);

            GameDataManager.mainUI.UpdateUI();
        }

    }

    /// <summary>
    /// 单击第二个按钮（返还失窃物品或避战）。
    /// </summary>
    void ClickBtn_2()
    {
        //点击 失窃补偿按钮
        if (mEventIndex == 5)
        {
            // Destroy is deferred to the end of the frame, so the ad request below still runs; ad
            // index 6 is set from the theft event.
            Destroy(gameObject);

            GameAdsManager.adsIndex = 6;
            GameObject.Find("UI Root").transform.Find("GameAdsManager").GetComponent<GameAdsManager>().ShowAds();
        }
        else if (mEventIndex == 103) //点击电竞大赛中的”避战“
        {
            // Same rule as a lost match but with the smaller eventNum[8] percent; the loss is at
            // least 1, taken even when reputation is already 0.
            if (GameDataManager.GetGameData<int>("buluo_shengwang") >= 10)
            {
                // A forfeit costs eventNum[8] percent of reputation, at least 1. Example:
                // reputation 50 at 4 percent gives 2.
                int subNum = GameDataManager.GetGameData<int>("buluo_shengwang") * GameTextManager.eventNum[8] / 100;
                if (subNum <= 0)
                {
                    subNum = 1;
                }
                label_info.text = "由于我方选择了避战弃权，因此被判比赛负，口碑因此降低了" + (subNum) + "点。";
                GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_shengwang") - subNum, "buluo_shengwang");
            }
            else
            {
                // Below 10 the whole reputation is taken. Example: reputation 6 drops to 0, and
                // reputation 0 or less still loses 1.
                int subNum = GameDataManager.GetGameData<int>("buluo_shengwang");
                if (subNum <= 0)
                {
                    subNum = 1;
                }
                label_info.text = "由于我方选择了避战弃权，因此被判比赛负，口碑因此降低了" + (subNum) + "点。";
                GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_shengwang") - subNum, "buluo_shengwang");
            }

            GameDataManager.mainUI.UpdateUI();

            label_1.text = "知道了";
            btn_2.gameObject.SetActive(false);
            label_2.gameObject.SetActive(false);
            // Index -1 makes the first button close the panel and leaves the second button with no
            // matching branch.
            mEventIndex = -1;
        }
    }

    /// <summary>
    /// 单击"取消"按钮。
    /// </summary>
    void ClickBtn_3()
    {
        // The third button only closes the panel and applies nothing further.
        Destroy(gameObject);
    }

    #endregion
}
