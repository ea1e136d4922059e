/*
 * Routes the reward for a finished ad. The shared static adsIndex is set before ShowAds; GetReward
 * later reads it and runs one of six reward methods. Each method edits saved data or a panel, and
 * most of them hide the GamePlayCSJManager object again. Values outside 1 to 6 grant nothing.
 */
using UnityEngine;

public class GameAdsManager : MonoBehaviour
{
    /// <summary>
    /// Selects which reward GetReward grants. The shown code never clears it, so it keeps its last
    /// value.
    /// </summary>
    public static int adsIndex;

    public void ShowAds()
    {
        // transform.Find is used because it also finds inactive children, unlike GameObject.Find.
        GameObject GamePlayCSJManager = GameObject.Find("GameAdsManager").transform.Find("GamePlayCSJManager").gameObject;
        // Turning it off and then on makes the object go through activation again, even when it
        // was already active.
        GamePlayCSJManager.SetActive(false);
        GamePlayCSJManager.SetActive(true);
    }

    public static void GetReward()
    {
        if (adsIndex == 1)
        {
            GetReward_refresh();
        }
        else if (adsIndex == 2)
        {
            GetReward_monthEnd_gameNotOver();
        }
        else if (adsIndex == 3)
        {
            GetReward_monthEnd_gameOver();
        }
        else if (adsIndex == 4)
        {
            GetReward_RecoveryShengWang();
        }
        else if (adsIndex == 5)
        {
            GetReward_RefreshPeopleList();
        }
        else if (adsIndex == 6)
        {
            GetReward_ReturnAllStolenItems();
        }

    }

    public static void GetReward_refresh()
    {
        // GameObject.Find only returns active objects, so this relies on the ad object still being
        // active.
        GameObject.Find("GamePlayCSJManager").SetActive(false);

    }

    public static void GetReward_monthEnd_gameNotOver()
    {
        // Adds monthDianFee and monthWaterFee back to the money total. For example, fees of 300
        // and 200 return 500.
        int moneyResult = NextYear_Action_ZongJie_Panel.monthDianFee + NextYear_Action_ZongJie_Panel.monthWaterFee;
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_moneyTotal") + moneyResult, "buluo_moneyTotal");
        GameDataManager.mainUI.UpdateUI();
        GameObject.Find("GamePlayCSJManager").SetActive(false);
        GameObject.Find("NextYear_Action_ZongJie_Panel(Clone)").GetComponent<NextYear_Action_ZongJie_Panel>().ShowAdsResultUI_gameNotOver();
        GameDataManager.mainUI.SetPopInfo("通过观看广告，退还了本月的水电费");

    }

    public static void GetReward_monthEnd_gameOver()
    {
        // Resets money to 2000 and shengwang to 10, the same values CreateNewGameData writes for a
        // new game.
        GameDataManager.SaveGameData(2000, "buluo_moneyTotal");
        GameDataManager.SaveGameData(10, "buluo_shengwang");
        GameDataManager.mainUI.UpdateUI();
        GameObject.Find("GamePlayCSJManager").SetActive(false);
        GameObject.Find("NextYear_Action_ZongJie_Panel(Clone)").GetComponent<NextYear_Action_ZongJie_Panel>().ShowAdsResultUI_gameover();
        GameDataManager.mainUI.SetPopInfo("通过观看广告，网咖金钱恢复至2000元，口碑恢复至10点");
    }

    public static void GetReward_RecoveryShengWang()
    {
        GameDataManager.SaveGameData(10, "buluo_shengwang");
        GameDataManager.mainUI.UpdateUI();
        GameObject.Find("GamePlayCSJManager").SetActive(false);
        GameDataManager.mainUI.SetPopInfo("通过观看广告，网咖口碑恢复至10点");
    }


    public static void GetReward_RefreshPeopleList()
    {
        GameObject.Find("Department_people_Info_Panel(Clone)").GetComponent<Department_people_Info_Panel>().RefreshPeopleList();
    }

    public static void GetReward_ReturnAllStolenItems()
    {
        // Type 1 reads the device tables and type 2 the food tables. Any other type restores
        // nothing but still shows the message, with an empty name and unit.
        int stolen_type = NextYear_Action_Shijian_Panel.stolen_type;
        int stolen_index = NextYear_Action_Shijian_Panel.stolen_index;
        int stolen_num = NextYear_Action_Shijian_Panel.stolen_num;
        string stolen_name = "";
        string stolen_liang = "";
        if (stolen_type == 1)
        {
            stolen_name = GameDataManager.GetGameData<string>("buluo_device_name_" + (stolen_index));
            stolen_liang = GameTextManager.device_liang[stolen_index];
            GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_device_num_" + stolen_index) + stolen_num, "buluo_device_num_" + stolen_index);

        }
        else if (stolen_type == 2) { 
            stolen_name = GameDataManager.GetGameData<string>("buluo_food_name_" + (stolen_index));
            stolen_liang = GameTextManager.food_liang[stolen_index];
            GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_food_num_" + stolen_index) + stolen_num, "buluo_food_num_" + stolen_index);
        }

        GameObject.Find("GamePlayCSJManager").SetActive(false);
        // The message puts the count first, then the unit, then the item name.
        GameDataManager.mainUI.SetPopInfo("通过观看广告，返还失窃的" + stolen_num + stolen_liang + stolen_name);
        GameDataManager.mainUI.UpdateUI();
    }








}
