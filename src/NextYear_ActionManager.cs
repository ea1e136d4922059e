/*
 * Drives the once-per-second day tick of the month plan and spawns event panels from prefabs.
 * Start caches scene objects and copies the inspector prefab list into static fields, so
 * SetActionPanelActive needs Start to have run first. MonthPlanContinue sets the static
 * eventContinued flag, after which Update calls GameDataManager.UpdateUI_everyDay about once per
 * second. CheckEvent clears the flag whenever it opens a panel, halting ticks until
 * MonthPlanContinue runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class NextYear_ActionManager : MonoBehaviour
{

    private static NextYear_ActionManager Instance = null;
    public static NextYear_ActionManager GetInstance()
    {
        if (Instance == null)
        {
            Instance = new NextYear_ActionManager();
            return Instance;
        }
        else
        {
            return Instance;
        }
    }

    private static int currentAction_id; //当前事件种类ID
    private static Transform buLuoEvents;
    private static UILabel label_date;



    public GameObject[] buluoEvents_prefab;
    private static GameObject[] buluoEvents_prefabs;
    /// <summary>
    /// Tick timers in seconds of Time.time, shared by every instance.
    /// </summary>
    private static float time_current =0f, time_previous = 0f;
    private static bool eventContinued;

    private BuLuo_Warning warningScript;
    private GameObject warningObj;

    private GameObject nextYearObj;

    private GameAdsManager gameAdsManager;

    // Start is called before the first frame update
    void Start()
    {
        label_date = GameObject.Find("Date_Label").GetComponent<UILabel>();
        nextYearObj = GameObject.Find("NextYear_Button");
        time_current = Time.time;
        time_previous = time_current;
        eventContinued = false;

        buluoEvents_prefabs = new GameObject[buluoEvents_prefab.Length];
        for (int i = 0; i < buluoEvents_prefab.Length; i++)
        {
            buluoEvents_prefabs[i] = buluoEvents_prefab[i];
        }

        buLuoEvents = GameObject.Find("BuLuoEvents").transform;
        gameAdsManager = GameObject.Find("UI Root").transform.Find("GameAdsManager").GetComponent<GameAdsManager>();
    }


    //使整个行动计划面板激活
    public void StartMonthPlan()
    {
        GetInstance().MonthPlanContinue();

        // Looked up again when still null, e.g. if this is called before Start has run.
        if (nextYearObj == null)
        {
            nextYearObj = GameObject.Find("NextYear_Button");
        }
        nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(true);
    }

    //展示事件面板，返回面板Gameobject，用于事件中设定面板具体信息
    public GameObject SetActionPanelActive(int index)
    {
        // CheckEvent uses indices 0–4, so the prefab list needs at least five entries or this
        // throws IndexOutOfRangeException; the new panel is then scaled to 1.3 and placed at local
        // (355, -128, 0), overriding the position passed in.
        GameObject obj = UIRootManager.InstantiateUI(buluoEvents_prefabs[index], buLuoEvents.gameObject, buLuoEvents.transform.localPosition);
        obj.SetActive(true);
        obj.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        obj.transform.localPosition = new Vector3(355f, -128f, 0f);
        return obj;
    }


    public void MonthPlanContinue()
    {
        eventContinued = true;

        if (nextYearObj == null)
        {
            nextYearObj = GameObject.Find("NextYear_Button");
        }
        nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(true);
    }
    private void CheckEvent(int day)
    {
        if (nextYearObj == null)
        {
            nextYearObj = GameObject.Find("NextYear_Button");
        }
        // Rolls a flag for all 30 days on each call, but only isEvent[day - 1] is read, so day
        // must be 1–30 or indexing throws.
        bool[] isEvent = new bool[30];
        //check random event
        for (int i = 0; i < isEvent.Length; i++)
        {
            // Random.Range with ints excludes the upper bound, giving 1–99; with eventRatio[0] =
            // 10, rolls 1–10 pass.
            if (Random.Range(1, 100) <= GameTextManager.eventRatio[0])
            {
                isEvent[i] = true;
            }
            else
            {
                isEvent[i] = false;
            }

        }
        //英雄联盟冠军事件（只发生在11日）
        if (Random.Range(1, 100) <= GameTextManager.eventRatio[1])
        {
            // This roll replaces day 11's flag from the loop above; with eventRatio[1] = 70, 70 of
            // 99 rolls pass.
            isEvent[10] = true;
        }
        else
        {
            isEvent[10] = false;
        }

        //寒冷冬天的事件（只发生在20日）
        if (Random.Range(1, 100) <= GameTextManager.eventRatio[2])
        {
            isEvent[19] = true;
        }
        else
        {
            isEvent[19] = false;
        }
        //香港国庆的事件（只发生在29日）
        if (GameDataManager.GetGameData<int>("month") == 12)
        {
            // Day 29 depends only on the saved month being 12, with no random roll.
            isEvent[28] = true;
        }
        else
        {
            isEvent[28] = false;
        }

        //注意事项（只发生在30日）
        isEvent[29] = true;

        // Days 11, 20, 29 and 30 open panels 2, 4, 3 and 0 and hide NextYear_ZhanLueZhong; since
        // their flags were overwritten above, a failed roll on day 11, 20 or 29 opens nothing,
        // while day 30 always opens panel 0.
        if (day == 11 && isEvent[day - 1])
        {
            SetActionPanelActive(2);
            eventContinued = false;
            nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(false);
        }
        else if (day == 20 && isEvent[day - 1])
        {
            SetActionPanelActive(4);
            eventContinued = false;
            nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(false);
        }
        else if (day == 29 && isEvent[day - 1])
        {
            SetActionPanelActive(3);
            eventContinued = false;
            nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(false);
        }
        else if (day == 30 && isEvent[day - 1])
        {
            SetActionPanelActive(0);
            eventContinued = false;
            nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(false);
        }
        else if (isEvent[day-1])
        {
            SetActionPanelActive(1);
            eventContinued = false;
        }
    }

    private void UpdateUI()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (eventContinued)
        {
            time_current = Time.time;
            // Needs strictly more than one second: previous 2.1, current 3.2 gives 1.1 and ticks,
            // moving previous to 3.2; a gap of exactly 1.0 waits.
            if (System.Math.Abs(time_current - time_previous) > 1)
            {
                time_previous = time_current;
                GameDataManager.UpdateUI_everyDay();
                UpdateUI();
            }
        }

    }
}
