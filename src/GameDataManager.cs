/*
 * Sets up and fronts the game's saved state. Start publishes the inspector's GamePlay_Panel as the
 * static mainUI, writes a full set of default values on the first run, then applies saved
 * settings. Reads and writes in the shown classes go through the static GetGameData and
 * SaveGameData. These forward to GameAntiCheatManager and so store keys through ObscuredPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using CodeStage.AntiCheat.ObscuredTypes;


public class GameDataManager : MonoBehaviour
{
    public static WWWGameData wwwGameData;
    public static GamePlay_Panel mainUI;
    public GamePlay_Panel mMainUI;

    // Start is called before the first frame update
    void Start()
    {
        // mainUI must be set before CreateNewGameData, which calls mainUI.CreateNewPeople_list at
        // its end.
        mainUI = mMainUI;

        // An unset bool key reads as false, so a fresh install takes this branch once. The flag is
        // saved before the defaults are written.
        if (GetGameData<bool>("isFirstTime") == false)
        {
            SaveGameData(true, "isFirstTime");
            CreateNewGameData();
        }
        LoadGameData();


    }

    public static void ReStart()
    {
        // Loads the GameRestart scene asynchronously.
        SceneManager.LoadSceneAsync("GameRestart");
    }



    /// <summary>
    /// Writes every default key for a new game: year 1, month 1, day 0, money 2000, shengwang 10,
    /// and all monthly and daily tallies at 0.
    /// </summary>
    public static void CreateNewGameData()
    {
        //计数器
        SaveGameData(1, "year");
        SaveGameData(1, "month");
        SaveGameData(0, "day");
        //简洁管理数据
        SaveGameData(2000, "buluo_moneyTotal");
        SaveGameData(10, "buluo_shengwang");

        SaveGameData(0, "buluo_moneyToday");

        SaveGameData(0, "buluo_moneyMonth");
        SaveGameData(0, "buluo_dianNaoMonth");
        SaveGameData(0, "buluo_foodMonth");
        SaveGameData(0, "buluo_waterMonth");
        SaveGameData(0, "buluo_dianMonth");
        SaveGameData(0, "buluo_zhaolanToday");
        SaveGameData(0, "buluo_liushiToday");
        SaveGameData(0, "buluo_zhaolanMonth");
        SaveGameData(0, "buluo_liushiMonth");
        SaveGameData(0, "buluo_eventMonth");
        //道具
        for (int i = 0; i < GameTextManager.device_name.Count; i++)
        {
            SaveGameData(GameTextManager.device_name[i], "buluo_device_name_" + i);
            SaveGameData(0, "buluo_device_num_" + i);
        }
        SaveGameData(GameTextManager.device_name.Count, "buluo_device_count");

        //食物
        for (int i = 0; i < GameTextManager.food_name.Count; i++)
        {
            SaveGameData(GameTextManager.food_name[i], "buluo_food_name_" + i);
            SaveGameData(0, "buluo_food_num_" + i);
        }
        SaveGameData(GameTextManager.food_name.Count, "buluo_food_count");

        //我的员工
        for (int i = 0; i < 5; i++)
        {
            SaveGameData("", "buluo_zhaoPin_me_name_" + i);
            SaveGameData(0, "buluo_zhaoPin_me_skill_1_" + i);
            SaveGameData(0, "buluo_zhaoPin_me_skill_2_" + i);
            SaveGameData(0, "buluo_zhaoPin_me_skill_3_" + i);
            SaveGameData(0, "buluo_zhaoPin_me_skill_4_" + i);
            SaveGameData(0, "buluo_zhaoPin_me_salary_" + i);
            SaveGameData(0, "buluo_zhaoPin_me_dayLeft_" + i);
            SaveGameData(0, "buluo_zhaoPin_me_totalNum");
        }

        //已知名字的人物
        for (int i = 0; i < 10; i++)
        {
            SaveGameData("", "buluo_zhaoPin_list_name_" + i);
            SaveGameData(0, "buluo_zhaoPin_list_skill_1_" + i);
            SaveGameData(0, "buluo_zhaoPin_list_skill_2_" + i);
            SaveGameData(0, "buluo_zhaoPin_list_skill_3_" + i);
            SaveGameData(0, "buluo_zhaoPin_list_skill_4_" + i);
            SaveGameData(0, "buluo_zhaoPin_list_salary_" + i);
            SaveGameData(0, "buluo_zhaoPin_list_dayLeft_" + i);
            SaveGameData(0, "buluo_zhaoPin_list_totalNum");
        }

        //次数限制
        SaveGameData(0, "stealTimesMonth");

        //人物池
        mainUI.CreateNewPeople_list();

    }


    public static void LoadGameData()
    {
        // Needs an active object named GameMusicManager. Otherwise Find returns null and the next
        // line throws.
        GameObject gameMusicManager = GameObject.Find("GameMusicManager");
        gameMusicManager.GetComponent<GameMusicManager>().SetGameMusic();
    }

    /// <summary>
    /// Uses the same exact-type dispatch as GameAntiCheatManager.GetGameData, re-boxed through
    /// object for the cast back to T.
    /// </summary>
    public static T GetGameData<T>(string saveName)
    {
        if (typeof(T) == typeof(int))
        {
            return (T)(object)GameAntiCheatManager.GetGameData<int>(saveName);
        }
        else if (typeof(T) == typeof(string))
        {
            return (T)(object)GameAntiCheatManager.GetGameData<string>(saveName);
        }
        else if (typeof(T) == typeof(float))
        {
            return (T)(object)GameAntiCheatManager.GetGameData<float>(saveName);
        }
        else if (typeof(T) == typeof(bool))
        {
            return (T)(object)GameAntiCheatManager.GetGameData<bool>(saveName);
        }

        return (T)(object)"";
    }

    public static void SaveGameData(int data, string saveName)
    {
        GameAntiCheatManager.SaveGameData(data, saveName);
    }
    public static void SaveGameData(string data, string saveName)
    {
        GameAntiCheatManager.SaveGameData(data, saveName);
    }
    public static void SaveGameData(float data, string saveName)
    {
        GameAntiCheatManager.SaveGameData(data, saveName);
    }
    public static void SaveGameData(bool data, string saveName)
    {
        GameAntiCheatManager.SaveGameData(data, saveName);
    }
    /// <summary>
    /// Refreshes the main panel, so Start must already have set mainUI.
    /// </summary>
    public static void UpdateUI_everyDay()
    {
        mainUI.UpdateUI();
    }

}
