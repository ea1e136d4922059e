/*
 * Runs the main management screen of an internet-café simulation: it shows stored shop figures,
 * opens sub-panels from buttons, and advances the game by one day per Next Day click. All
 * persistent state lives in GameDataManager under string keys, so the methods talk to each other
 * mostly through those keys; the two private arrays only carry today's served counts from
 * UpdateTodayInfo into GetMoneyToday. A day runs in a fixed order: UpdateDate, the customer and
 * stock simulation, the income and cost accumulators, UpdateUI, contract countdowns, then the
 * month-end summary or a random event, and a shortage message. The static currentIndex and closeUI
 * decide which device or food panel clone stays open, and the remove methods keep two ten-slot
 * rosters compacted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GamePlay_Panel : MonoBehaviour
{
    /// <summary>
    /// Cached scene root, used to find panel clones and this panel itself. closeUI and ShowPopInfo
    /// search for it again when it is null, which covers calls made before Start has run and,
    /// because destroyed Unity objects compare equal to null, calls made after the root is
    /// destroyed.
    /// </summary>
    private static GameObject uiRoot;

    /// <summary>
    /// Tracks which sub-panel is showing: 0 is the main view, 1 to 9 the device or food panels
    /// opened by the top and room buttons, 10 and 11 the two team panels. Each open handler returns
    /// early when the index already matches, so a second click on the same button does not create a
    /// second clone. Being static, the value is shared by every instance.
    /// </summary>
    public static int currentIndex;

    [Header("门店信息")]
    public UILabel label_buluo_date;
    public UILabel label_buluo_name;
    public UILabel label_buluo_moneyTotal;//总营收
    public UILabel label_buluo_shengwangTotal;//知名度
    public UILabel label_buluo_moneyToday;//总利润
    public UILabel label_buluo_waterMonth;//水电费
    public UILabel label_buluo_dianMonth;//房租
    public UILabel label_buluo_zhaolanToday;//客流量
    public UILabel label_buluo_liushiToday;//过往客流
    /// <summary>
    /// The four label arrays are indexed by slot; UpdateUI fills as many entries as
    /// GameTextManager.device_name and food_name hold, so each array must be at least that long or
    /// the refresh throws IndexOutOfRangeException.
    /// </summary>
    public UILabel[] label_buluo_device_name;
    public UILabel[] label_buluo_device_num;
    public UILabel[] label_buluo_food_name;
    public UILabel[] label_buluo_food_num;

    public UIButton btn_NextDay;
    public UIButton btn_Restart;
    public UIButton btn_Question;
    public UIButton btn_Question_ok;
    public UILabel label_QuestionTips;
    public GameObject obj_queston;

    public GameObject restartPrefab;
    public GameObject popInfoPrefab;
    public GameObject prefab_Device_Info_Panel;
    public GameObject prefab_Food_Info_Panel;
    public GameObject prefab_NextYear_Action_ZongJie;
    public GameObject prefab_NextYear_Action_Shijian;
    public GameObject prefab_Department_Info_Panel;
    public GameObject prefab_Department_people_Info_Panel;

    //顶部
    public UIButton btn_panel_1;
    public UIButton btn_panel_2;
    public UIButton btn_panel_3;

    /// <summary>
    /// Units served per computer type today, capped by stock; UpdateTodayInfo fills it and
    /// GetMoneyToday multiplies it by device_earn. Its length of 3 also sets how many computer
    /// types customers choose from and the offset of food entries in the shortage list.
    /// </summary>
    private int[] computerPlayedNum;
    /// <summary>
    /// Units sold per food slot today, under the same rules; its length of 13 sets how many food
    /// slots customers pick from.
    /// </summary>
    private int[] foodChosenNum;

    public UIButton btn_gate;
    public UIButton btn_qiantai;
    public UIButton btn_yule;
    public UIButton btn_diannao_1;
    public UIButton btn_diannao_2;
    public UIButton btn_diannao_3;
    public UIButton btn_toilet;
    public UIButton btn_dianjing;


    void Start()
    {
        uiRoot = GameObject.Find("UI Root");
        computerPlayedNum = new int[3];
        for (int i = 0; i < computerPlayedNum.Length; i++)
        {
            computerPlayedNum[i] = 0;
        }
        foodChosenNum = new int[13];
        for (int i = 0; i < foodChosenNum.Length; i++)
        {
            foodChosenNum[i] = 0;
        }
        // Every monthly accumulator is zeroed each time this component starts, so month-to-date
        // income, costs, visitor and event counts restart whenever the panel is loaded, not only
        // at a month boundary.
        GameDataManager.SaveGameData(0, "buluo_moneyMonth");
        GameDataManager.SaveGameData(0, "buluo_dianNaoMonth");
        GameDataManager.SaveGameData(0, "buluo_foodMonth");
        GameDataManager.SaveGameData(0, "buluo_waterMonth");
        GameDataManager.SaveGameData(0, "buluo_dianMonth");
        GameDataManager.SaveGameData(0, "buluo_zhaolanMonth");
        GameDataManager.SaveGameData(0, "buluo_liushiMonth");
        GameDataManager.SaveGameData(0, "buluo_eventMonth");

        int m_year = GameDataManager.GetGameData<int>("year");
        int m_month = GameDataManager.GetGameData<int>("month");
        int m_day = GameDataManager.GetGameData<int>("day");
        // Year 1, month 1, day 0 is the state before the first day has been played, so no date is
        // shown; the first Next Day click moves it to day 1 through UpdateDate.
        if (m_year == 1 && m_month == 1 && m_day == 0)
        {
            label_buluo_date.text = "";
        }
        else
        {
            label_buluo_date.text = GameDataManager.GetGameData<int>("year") + "年" + GameDataManager.GetGameData<int>("month") + "月" + GameDataManager.GetGameData<int>("day") + "日";
        }

        for (int i = 0; i < 10; i++)
        {
            StartCoroutine(BuLuoNewsUpdate(i, 0.5f * i));
        }
        // NGUI resolves each handler by the method name in the string, private methods included,
        // so renaming a ClickBtn method without changing its string leaves the button doing
        // nothing.
        EventDelegate eAdd_nextDay = new EventDelegate(this, "ClickBtn_NextDay");
        btn_NextDay.onClick.Add(eAdd_nextDay);

        EventDelegate eAdd_restart = new EventDelegate(this, "ClickBtn_Restart");
        btn_Restart.onClick.Add(eAdd_restart);

        EventDelegate eAdd_question = new EventDelegate(this, "ClickBtn_Question");
        btn_Question.onClick.Add(eAdd_question);

        EventDelegate eAdd_question_ok = new EventDelegate(this, "ClickBtn_Question_ok");
        btn_Question_ok.onClick.Add(eAdd_question_ok);

        EventDelegate eAdd_panel1 = new EventDelegate(this, "ClickBtn_panel_1");
        btn_panel_1.onClick.Add(eAdd_panel1);

        EventDelegate eAdd_panel2 = new EventDelegate(this, "ClickBtn_panel_2");
        btn_panel_2.onClick.Add(eAdd_panel2);

        EventDelegate eAdd_panel3 = new EventDelegate(this, "ClickBtn_panel_3");
        btn_panel_3.onClick.Add(eAdd_panel3);

        EventDelegate eAdd_gate = new EventDelegate(this, "ClickBtn_gate");
        btn_gate.onClick.Add(eAdd_gate);

        EventDelegate eAdd_qiantai = new EventDelegate(this, "ClickBtn_qiantai");
        btn_qiantai.onClick.Add(eAdd_qiantai);

        EventDelegate eAdd_yule = new EventDelegate(this, "ClickBtn_yule");
        btn_yule.onClick.Add(eAdd_yule);

        EventDelegate eAdd_diannao_1 = new EventDelegate(this, "ClickBtn_diannao_1");
        btn_diannao_1.onClick.Add(eAdd_diannao_1);

        EventDelegate eAdd_diannao_2 = new EventDelegate(this, "ClickBtn_diannao_2");
        btn_diannao_2.onClick.Add(eAdd_diannao_2);

        EventDelegate eAdd_diannao_3 = new EventDelegate(this, "ClickBtn_diannao_3");
        btn_diannao_3.onClick.Add(eAdd_diannao_3);

        EventDelegate eAdd_toilet = new EventDelegate(this, "ClickBtn_toilet");
        btn_toilet.onClick.Add(eAdd_toilet);

        EventDelegate eAdd_dianjing = new EventDelegate(this, "ClickBtn_dianjing");
        btn_dianjing.onClick.Add(eAdd_dianjing);
        // Start opens on the main view, then UpdateUI fills every label from stored data.
        currentIndex = 0;
        UpdateUI();
    }
    private void OnEnable()
    {
        // OnEnable runs on every activation, before Start on the first one, so the shop name is
        // refreshed whenever the panel is shown again.
        label_buluo_name.text = GameDataManager.GetGameData<string>("buluo_name") + "网咖";
    }
    IEnumerator BuLuoNewsUpdate(int index, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);//等待时间
    }
    public void ClickBtn_Restart()
    {
        // The warning becomes a child of this panel and then gets a fixed scale and position that
        // replace the position passed in.
        GameObject restartWarning = UIRootManager.InstantiateUI(restartPrefab, this.gameObject, this.transform.localPosition);
        restartWarning.SetActive(true);
        restartWarning.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        restartWarning.transform.localPosition = new Vector3(354.0f, -14.0f, 0.0f);
    }
    public void ClickBtn_Question()
    {
        // The help box always shows the first entry of GameTextManager.gameTips;
        // ClickBtn_Question_ok only hides it again.
        label_QuestionTips.text = GameTextManager.gameTips[0];
        obj_queston.SetActive(true);
    }
    public void ClickBtn_Question_ok()
    {
        obj_queston.SetActive(false);
    }
    public void ClickBtn_NextDay()
    {
        // Each click advances the game by exactly one day.
        UpdateTodayInfo();
    }
    public void ClickBtn_XiTong()//打开系统界面
    {
        // Transform.Find takes a slash-separated path below this panel; if any part is missing it
        // returns null and the .gameObject access throws.
        this.transform.Find("BuLuoZhanLi_Button/XiTong_Button/XiTong_Info_Panel").gameObject.SetActive(true);
    }

    private void ClickBtn_panel_1()
    {
        // Choosing the main view only destroys open device and food panel clones; nothing new is
        // created.
        if (currentIndex != 0)
        {
            currentIndex = 0;
            closeUI(0);
        }
    }
    private void ClickBtn_panel_2()
    {
        // The room and top buttons follow this pattern: store the new index, destroy open device
        // and food clones with closeUI(0), then create one panel as a sibling of this one at scale
        // 1.4 and a fixed position. Button 2, gate, the three computer rooms and toilet open the
        // device panel; button 3, front desk and entertainment open the food panel. No data is
        // passed to the new panel here; only currentIndex differs between these buttons.
        if (currentIndex != 1)
        {
            currentIndex = 1;
            closeUI(0);
            GameObject devicePanel = UIRootManager.InstantiateUI(prefab_Device_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            devicePanel.SetActive(true);
            devicePanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            devicePanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_panel_3()
    {
        if (currentIndex != 2)
        {
            currentIndex = 2;
            closeUI(0);
            GameObject foodPanel = UIRootManager.InstantiateUI(prefab_Food_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            foodPanel.SetActive(true);
            foodPanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            foodPanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_gate()
    {
        if (currentIndex != 3)
        {
            currentIndex = 3;
            closeUI(0);
            GameObject devicePanel = UIRootManager.InstantiateUI(prefab_Device_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            devicePanel.SetActive(true);
            devicePanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            devicePanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_qiantai()
    {
        if (currentIndex != 4)
        {
            currentIndex = 4;
            closeUI(0);
            GameObject foodPanel = UIRootManager.InstantiateUI(prefab_Food_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            foodPanel.SetActive(true);
            foodPanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            foodPanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_yule()
    {
        if (currentIndex != 5)
        {
            currentIndex = 5;
            closeUI(0);
            GameObject foodPanel = UIRootManager.InstantiateUI(prefab_Food_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            foodPanel.SetActive(true);
            foodPanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            foodPanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_diannao_1()
    {
        if (currentIndex != 6)
        {
            currentIndex = 6;
            closeUI(0);
            GameObject devicePanel = UIRootManager.InstantiateUI(prefab_Device_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            devicePanel.SetActive(true);
            devicePanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            devicePanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_diannao_2()
    {
        if (currentIndex != 7)
        {
            currentIndex = 7;
            closeUI(0);
            GameObject devicePanel = UIRootManager.InstantiateUI(prefab_Device_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            devicePanel.SetActive(true);
            devicePanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            devicePanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_diannao_3()
    {
        if (currentIndex != 8)
        {
            currentIndex = 8;
            closeUI(0);
            GameObject devicePanel = UIRootManager.InstantiateUI(prefab_Device_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            devicePanel.SetActive(true);
            devicePanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            devicePanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_toilet()
    {
        if (currentIndex != 9)
        {
            currentIndex = 9;
            closeUI(0);
            GameObject devicePanel = UIRootManager.InstantiateUI(prefab_Device_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            devicePanel.SetActive(true);
            devicePanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            devicePanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);
        }
    }
    private void ClickBtn_dianjing()
    {
        // The team button shares its logic with Show_Dianjing_me, which is public.
        Show_Dianjing_me();
    }
    public void Show_Dianjing_me()
    {
        // Unlike the room buttons, the team panels call closeUI(1) after creating their panel,
        // which removes only a food panel clone; a device panel clone stays open.
        if (currentIndex != 10)
        {
            currentIndex = 10;
            GameObject departmentPanel = UIRootManager.InstantiateUI(prefab_Department_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            departmentPanel.SetActive(true);
            departmentPanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            departmentPanel.transform.localPosition = new Vector3(381.0f, -51.0f, 0.0f);

            closeUI(1);
        }
    }
    public void Show_Dianjing_list()
    {
        if (currentIndex != 11)
        {
            // The member list sits lower than the other panels, at -148 on the y axis.
            currentIndex = 11;
            GameObject peoplePanel = UIRootManager.InstantiateUI(prefab_Department_people_Info_Panel, this.transform.parent.gameObject, this.transform.localPosition);
            peoplePanel.SetActive(true);
            peoplePanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            peoplePanel.transform.localPosition = new Vector3(381.0f, -148.0f, 0.0f);

            closeUI(1);
        }
    }
    /// <summary>
    /// Destroys info panel clones by name: 0 removes both the device and the food panel, 1 only the
    /// food panel, 2 only the device panel, and any other value removes nothing. Transform.Find
    /// with a plain name searches only direct children of UI Root, and a missing child yields null,
    /// which the checks below skip.
    /// </summary>
    private void closeUI(int index)
    {
        if (uiRoot == null)
        {
            uiRoot = GameObject.Find("UI Root");
        }
        Transform device_panel = uiRoot.transform.Find("Device_Info_Panel(Clone)");
        Transform food_panel = uiRoot.transform.Find("Food_Info_Panel(Clone)");

        if (index == 0)
        {
            if (device_panel != null && device_panel.gameObject != null)
            {
                // Destroy takes effect at the end of the frame, so the clone still exists for the
                // rest of this frame.
                Destroy(device_panel.gameObject);
            }
            if (food_panel != null && food_panel.gameObject != null)
            {
                Destroy(food_panel.gameObject);
            }
        }
        else if (index == 1)
        {
            if (food_panel != null && food_panel.gameObject != null)
            {
                Destroy(food_panel.gameObject);
            }
        }
        else if(index == 2)
        {
            if (device_panel != null && device_panel.gameObject != null)
            {
                Destroy(device_panel.gameObject);
            }
        }
    }
    /// <summary>
    /// Static entry point: finds the GamePlay_Panel child of UI Root and forwards the message to
    /// its SetPopInfo; it throws if that child or its component is absent.
    /// </summary>
    public static void ShowPopInfo(string info)
    {
        if (uiRoot == null)
        {
            uiRoot = GameObject.Find("UI Root");
        }
        uiRoot.transform.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().SetPopInfo(info);
    }
    public void SetPopInfo(string info)
    {
        // Only one message is shown at a time: if a popup clone already sits under PopUI, the new
        // text is dropped, not queued. A contract-expiry message shown earlier in UpdateTodayInfo
        // can therefore keep that day's shortage message from appearing.
        GameObject uiGO = GameObject.Find("PopUI");
        if (uiGO.transform.Find("Panel_ui_popInfo(Clone)") != null)
        {
            return;
        }
        GameObject popInfo = UIRootManager.InstantiateUI(popInfoPrefab, uiGO, this.transform.localPosition);
        popInfo.SetActive(true);
        popInfo.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // Position and scale are set after creation, overriding the position passed to
        // InstantiateUI; SetInfo is called last, once the popup is active.
        popInfo.transform.localPosition = new Vector3(0.0f, 100.0f, 0.0f);
        popInfo.GetComponent<Panel_ui_popInfo>().SetInfo(info);
    }
    public void UpdateTodayInfo()
    {
        // The date advances first, so every value written below belongs to the new day and the
        // label shows that new date.
        UpdateDate();
        label_buluo_date.text = GameDataManager.GetGameData<int>("year") + "年" + GameDataManager.GetGameData<int>("month") + "月" + GameDataManager.GetGameData<int>("day") + "日";

        // The served counts and the today keys are cleared before simulating, so the Get methods
        // below see only this day's numbers; GetMoneyToday adds to buluo_moneyToday instead of
        // overwriting it, which makes this reset necessary.
        for (int i = 0; i < computerPlayedNum.Length; i++)
        {
            computerPlayedNum[i] = 0;
        }
        for (int i = 0; i < foodChosenNum.Length; i++)
        {
            foodChosenNum[i] = 0;
        }
        GameDataManager.SaveGameData(0, "buluo_moneyToday");
        GameDataManager.SaveGameData(0, "buluo_zhaolanToday");
        GameDataManager.SaveGameData(0, "buluo_liushiToday");
        // shortArr collects every slot that ran short today: computer types as 0 to 2 and food
        // slots offset by the computer count, so food slot 5 is stored as 8.
        List<int> shortArr = new List<int>();
        int[] device_chosenNum = new int[computerPlayedNum.Length];
        int[] food_chosenNum = new int[foodChosenNum.Length];
        for (int i = 0; i < device_chosenNum.Length; i++)
        {
            device_chosenNum[i] = 0;
        }
        for (int i = 0; i < food_chosenNum.Length; i++)
        {
            food_chosenNum[i] = 0;
        }

        // Visitors per day are renown divided by ten with integer division, which truncates toward
        // zero: 85 gives 8 and -5 gives 0, so the clamp only matters from -10 downward.
        int lineupNum_yu = GameDataManager.GetGameData<int>("buluo_shengwang") / 10;
        if (lineupNum_yu < 0)//负数知名度
        {
            lineupNum_yu = 0;
        }
        // Each visitor picks one computer type uniformly; Random.Range with int arguments excludes
        // the upper bound, so lucky is 0, 1 or 2.
        for (int i = 0; i < lineupNum_yu; i++)
        {
            int lucky = UnityEngine.Random.Range(0, computerPlayedNum.Length);
            device_chosenNum[lucky]++;
        }
        int shortNum = 0;
        // Example: 8 visitors split 4, 3, 1 against stock of 2, 5, 5. Type 0 serves 2 and turns
        // away 2, so shortNum is 2 and shortArr holds 0; types 1 and 2 serve 3 and 1.
        for (int i = 0; i < computerPlayedNum.Length; i++)//检测是否库存不足
        {
            if (device_chosenNum[i] > GameDataManager.GetGameData<int>("buluo_device_num_" + i))//实际出现的客人在此历中实际拥有的数量
            {
                computerPlayedNum[i] = GameDataManager.GetGameData<int>("buluo_device_num_" + i);
                shortNum += device_chosenNum[i] - GameDataManager.GetGameData<int>("buluo_device_num_" + i);
                shortArr.Add(i);//0,1,2
            }
            else
            {
                computerPlayedNum[i] = device_chosenNum[i];
            }
        }
        // The turned-away count is stored as today's loss and added to the month; GetWaterMonth
        // later reads buluo_liushiToday, so this save must come before it.
        GameDataManager.SaveGameData(shortNum, "buluo_liushiToday");
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_liushiMonth") + shortNum, "buluo_liushiMonth");
        // Only visitors who got a computer go on to buy food: in the example above 8 - 2 = 6
        // purchases are spread over the 13 food slots.
        for (int i = 0; i < lineupNum_yu - shortNum; i++)
        {
            int lucky = UnityEngine.Random.Range(0, foodChosenNum.Length);
            food_chosenNum[lucky]++;
        }
        // Food shortages cap sales at stock and are listed in shortArr, but unlike computer
        // shortages they do not add to shortNum, so they never count as lost visitors.
        for (int i = 0; i < foodChosenNum.Length; i++)
        {
            if (food_chosenNum[i] > GameDataManager.GetGameData<int>("buluo_food_num_" + i))//实际出现的客人在此历中实际拥有的数量
            {
                foodChosenNum[i] = GameDataManager.GetGameData<int>("buluo_food_num_" + i);

                shortArr.Add(i + computerPlayedNum.Length);//只需要加商品的
            }
            else
            {
                foodChosenNum[i] = food_chosenNum[i];
            }
        }
        // Sold units are taken out of stored stock for slots 1 to 12 only; slot 0 keeps its count,
        // so it acts as a daily capacity like the computers, which matches the shortage wording
        // for it below.
        for (int i = 0; i < foodChosenNum.Length; i++)
        {
            if (i > 0)
            {
                GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_food_num_" + i) - foodChosenNum[i], "buluo_food_num_" + i);
            }
        }
        // Order matters: GetMoneyToday needs the served arrays filled above, GetWaterMonth needs
        // buluo_liushiToday from the earlier save, and UpdateUI must follow them all so the labels
        // show the new totals. Their return values are not used here.
        GetMoneyToday();
        GetWaterMonth();
        GetDianMonth();
        GetZhaolanToday();
        GetLiushiToday();
        UpdateUI();
        // Each hired member loses one contract day per day. The loop bound is re-read each pass
        // and the loop stops at the first member whose days reach zero: that member is removed and
        // the roster compacted, shifting later entries down, so at most one contract ends per day
        // and members after it are not counted down that day.
        for (int i = 0; i < GameDataManager.GetGameData<int>("buluo_zhaoPin_me_totalNum"); i++)
        {
            GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_zhaoPin_me_dayLeft_" + i) - 1, "buluo_zhaoPin_me_dayLeft_" + i);
            if (GameDataManager.GetGameData<int>("buluo_zhaoPin_me_dayLeft_" + i) <= 0)
            {
                SetPopInfo("职业选手" + GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_" + i) + "的合同已经到期，已离开我们的网咖战队");
                RemovePeopleElement_me(i);
                break;
            }
        }
        // Day 31, the last day of every month under UpdateDate, opens the month summary instead of
        // rolling for an event; random events are only rolled on days 2 to 29.
        if (GameDataManager.GetGameData<int>("day") == 31)
        {
            Show_NextYear_Action_ZongJie();
        }
        else if (GameDataManager.GetGameData<int>("day") > 1 && GameDataManager.GetGameData<int>("day") < 30)
        {
            int gailv = UnityEngine.Random.Range(1, 100);//1-99
            // Renown at or below zero, and day 15, force gailv to 0 so the event branch always
            // runs and GetRandomEventIndex returns its fixed override codes. Otherwise the chance
            // is 10 out of the 99 possible values.
            if (GameDataManager.GetGameData<int>("buluo_shengwang") <= 0)
            {
                gailv = 0;
            }
            if (GameDataManager.GetGameData<int>("day") == 15)
            {
                gailv = 0;
            }
            if (gailv <= 10)
            {
                int eventIndex = GetRandomEventIndex();//随机到是啥事件;//每月第一天和最后一天不产生
                // GetRandomEventIndex returns -1 when no candidate applies, so nothing opens then.
                if (eventIndex > 0)
                {
                    Show_NextYear_Action_Shijian(eventIndex);
                }
            }
        }
        //爆满的时候要随机弹事件
        if (shortArr.Count > 0)
        {
            int longChosenIndex = UnityEngine.Random.Range(0, shortArr.Count);
            int chosenIndex = shortArr[longChosenIndex];
            string short_info = "";
            // Values 0 to 2 name a computer type; the value equal to the computer count, 3, is
            // food slot 0 and gets its own wording; higher values map back to food_name by
            // subtracting 3.
            if (chosenIndex >= 0 && chosenIndex < computerPlayedNum.Length)
            {
                short_info = GetRandomName() + "光临网咖" + GameTextManager.diannao_name[chosenIndex] + "，没有空闲电脑上网";
            }
            else if (chosenIndex - computerPlayedNum.Length == 0)
            {
                short_info = GetRandomName() + "光临网咖玩水果机，但没有空闲的水果机";
            }
            else
            {
                short_info = GetRandomName() + "光临网咖购买" + GameTextManager.food_name[chosenIndex - computerPlayedNum.Length] + "，库存不足";
            }
            SetPopInfo(short_info);
        }
    }
    /// <summary>
    /// Builds a list of candidate event codes from stored stock, picks one at random, then applies
    /// overrides. Codes 1, 2 and 3 are candidates when device slots 4, 5 and 3 respectively hold
    /// zero units.
    /// </summary>
    private int GetRandomEventIndex()//在概率触发的情况下，获得随机的事件
    {
        List<int> list = new List<int>();//0 不存在
        if (GameDataManager.GetGameData<int>("buluo_device_num_4") == 0)
        {
            list.Add(1);
        }
        if (GameDataManager.GetGameData<int>("buluo_device_num_5") == 0)
        {
            list.Add(2);
        }
        if (GameDataManager.GetGameData<int>("buluo_device_num_3") == 0)
        {
            list.Add(3);
        }
        // all_0 starts true and turns false as soon as any device or food slot holds zero, so code
        // 4 becomes a candidate only when every slot has at least one unit. These loops run over
        // the GameTextManager name lists, which can be longer than the 3 computer types customers
        // use.
        bool all_0 = true;
        for (int i = 0; i < GameTextManager.device_name.Count; i++)
        {
            if (GameDataManager.GetGameData<int>("buluo_device_num_" + i) == 0)
            {
                all_0 = false;
            }
        }
        for (int i = 0; i < GameTextManager.food_name.Count; i++)
        {
            if (GameDataManager.GetGameData<int>("buluo_food_num_" + i) == 0)
            {
                all_0 = false;
            }
        }
        if (all_0)
        {
            list.Add(4);
        }
        // commonList only tells whether anything at all is in stock; device and food indices are
        // mixed in it and never read individually.
        List<int> commonList = new List<int>();
        for (int i = 0; i < GameTextManager.device_name.Count; i++)//检测电脑数量
        {
            if (GameDataManager.GetGameData<int>("buluo_device_num_" + i) > 0)
            {
                commonList.Add(i);
            }
        }
        for (int i = 0; i < GameTextManager.food_name.Count; i++)//检测零食数量
        {
            if (GameDataManager.GetGameData<int>("buluo_food_num_" + i) > 0)
            {
                commonList.Add(i);
            }
        }
        // Code 5 is allowed while the month's count in stealTimesMonth is below
        // GameTextManager.eventNum[5] and at least one item is in stock.
        if (GameDataManager.GetGameData<int>("stealTimesMonth") < GameTextManager.eventNum[5] && commonList.Count > 0)
        {
            list.Add(5);
        }

        // -1 means no event; it survives only when the candidate list is empty and neither
        // override below applies.
        int eventIndex = -1;//默认没有任何事件
        if (list.Count > 0)
        {
            int chosenIndex = UnityEngine.Random.Range(0, list.Count);
            eventIndex = list[chosenIndex];
        }
        // Overrides run in order, so the later one wins: zero or negative renown forces 101, and
        // day 15 replaces whatever was chosen with 102 in year 1 or 103 in later years. A year
        // below 1 would keep the earlier value.
        if (GameDataManager.GetGameData<int>("buluo_shengwang") <= 0)
        {
            eventIndex = 101;
        }
        if (GameDataManager.GetGameData<int>("day") == 15)
        {
            if (GameDataManager.GetGameData<int>("year") == 1)
            {
                eventIndex = 102;
            }
            else if (GameDataManager.GetGameData<int>("year") > 1)
            {
                eventIndex = 103;
            }
        }
        // The monthly theft count rises only when 5 is the final result after overrides, so a
        // replaced candidate 5 does not use up the allowance.
        if (eventIndex == 5)//被偷，则增加
        {
            GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("stealTimesMonth") + 1, "stealTimesMonth");
        }
        return eventIndex;
    }
    /// <summary>
    /// Joins one random entry from name_1 with one from name_2; both lists must be non-empty for
    /// the indexing to succeed.
    /// </summary>
    private string GetRandomName()
    {
        int index1 = UnityEngine.Random.Range(0, GameTextManager.name_1.Count);
        int index2 = UnityEngine.Random.Range(0, GameTextManager.name_2.Count);
        string name2 = GameTextManager.name_2[index2];
        string name1 = GameTextManager.name_1[index1];
        return name1 + name2;
    }
    /// <summary>
    /// Adds today's takings to five stored totals at once: the per-source monthly sums, today, the
    /// month and the all-time total. If device_earn[0] were 5 and food_earn[1] were 4, serving 2
    /// and 3 units gives earn 22. Since UpdateTodayInfo zeroes buluo_moneyToday first, the returned
    /// value equals earn; a second call on the same day would count the takings twice.
    /// </summary>
    private int GetMoneyToday()
    {
        int earn = 0;
        int earn_device = 0;
        int earn_food = 0;
        for (int i = 0; i < computerPlayedNum.Length; i++)
        {
            earn += computerPlayedNum[i] * GameTextManager.device_earn[i];
            earn_device += computerPlayedNum[i] * GameTextManager.device_earn[i];
        }
        for (int i = 0; i < foodChosenNum.Length; i++)
        {
            earn += foodChosenNum[i] * GameTextManager.food_earn[i];
            earn_food += foodChosenNum[i] * GameTextManager.food_earn[i];
        }
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_dianNaoMonth") + earn_device, "buluo_dianNaoMonth");
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_foodMonth") + earn_food, "buluo_foodMonth");
        GameDataManager.SaveGameData((GameDataManager.GetGameData<int>("buluo_moneyToday") + earn), "buluo_moneyToday");
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_moneyMonth") + earn, "buluo_moneyMonth");
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_moneyTotal") + earn, "buluo_moneyTotal");
        return GameDataManager.GetGameData<int>("buluo_moneyToday");
    }
    /// <summary>
    /// Adds the number of visitors actually served, renown / 10 minus today's turned-away count, to
    /// buluo_waterMonth. With renown 85 and 2 turned away, 6 is added. The clamp keeps negative
    /// renown from reducing the total.
    /// </summary>
    private int GetWaterMonth()
    {
        int liushiYu = GameDataManager.GetGameData<int>("buluo_shengwang") / 10 - GameDataManager.GetGameData<int>("buluo_liushiToday");
        if (liushiYu < 0)
        {
            liushiYu = 0;
        }
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_waterMonth") + liushiYu, "buluo_waterMonth");
        return GameDataManager.GetGameData<int>("buluo_waterMonth");
    }
    /// <summary>
    /// Charges a running cost each day for everything owned: each device and food slot's stored
    /// count times its device_dian or food_dian rate, summed and added to buluo_dianMonth. Items
    /// count whether or not they were used that day.
    /// </summary>
    private int GetDianMonth()
    {
        int consume = 0;
        for (int i = 0; i < GameTextManager.device_name.Count; i++)
        {
            consume += GameDataManager.GetGameData<int>("buluo_device_num_" + i) * GameTextManager.device_dian[i];
        }
        for (int i = 0; i < GameTextManager.food_name.Count; i++)
        {
            consume += GameDataManager.GetGameData<int>("buluo_food_num_" + i) * GameTextManager.food_dian[i];
        }
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_dianMonth") + consume, "buluo_dianMonth");
        return GameDataManager.GetGameData<int>("buluo_dianMonth");
    }
    /// <summary>
    /// Records today's visitor count from renown / 10. Renown of -10 or lower yields 1 here, renown
    /// from -9 to 9 still gives 0 by truncation, and the customer simulation in UpdateTodayInfo
    /// clamps to 0 instead, so the two counts can differ when renown is negative.
    /// </summary>
    private int GetZhaolanToday()
    {
        int zhaolanNum = GameDataManager.GetGameData<int>("buluo_shengwang") / 10;
        if (zhaolanNum < 0)//负数知名度
        {
            zhaolanNum = 1;//至少有一人
        }
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_zhaolanMonth") + zhaolanNum, "buluo_zhaolanMonth");
        GameDataManager.SaveGameData(zhaolanNum, "buluo_zhaolanToday");
        return GameDataManager.GetGameData<int>("buluo_zhaolanToday");
    }
    /// <summary>
    /// Reads the value saved earlier in UpdateTodayInfo and changes nothing.
    /// </summary>
    private int GetLiushiToday()
    {
        return GameDataManager.GetGameData<int>("buluo_liushiToday");
    }
    /// <summary>
    /// Every month is treated as 31 days long. Example: year 1, month 12, day 31 becomes day 1 of
    /// month 1 in year 2; the starting state of day 0 becomes day 1.
    /// </summary>
    void UpdateDate()
    {
        int year = GameDataManager.GetGameData<int>("year");
        int month = GameDataManager.GetGameData<int>("month");
        int day = GameDataManager.GetGameData<int>("day");
        day++;
        if (day > 31)
        {
            day = 1;
            month++;
            if (month > 12)
            {
                month = 1;
                year++;
            }
        }
        GameDataManager.SaveGameData(year, "year");
        GameDataManager.SaveGameData(month, "month");
        GameDataManager.SaveGameData(day, "day");
    }
    void Show_NextYear_Action_ZongJie()
    {
        // The summary panel is placed high, at y 184, and filled only after it is active and
        // positioned.
        GameObject zongJiePanel = UIRootManager.InstantiateUI(prefab_NextYear_Action_ZongJie, this.transform.parent.gameObject, this.transform.localPosition);
        zongJiePanel.SetActive(true);
        zongJiePanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        zongJiePanel.transform.localPosition = new Vector3(381.0f, 184.0f, 0.0f);
        zongJiePanel.GetComponent<NextYear_Action_ZongJie_Panel>().SetInfo();
    }
    void Show_NextYear_Action_Shijian(int eventIndex)
    {
        // The event panel receives the code from GetRandomEventIndex, which is 1 to 5 or one of
        // the override codes 101 to 103.
        GameObject shijianPanel = UIRootManager.InstantiateUI(prefab_NextYear_Action_Shijian, this.transform.parent.gameObject, this.transform.localPosition);
        shijianPanel.SetActive(true);
        shijianPanel.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        shijianPanel.transform.localPosition = new Vector3(381.0f, -129.0f, 0.0f);
        shijianPanel.GetComponent<NextYear_Action_Shijian_Panel>().SetInfo(eventIndex);
    }
    /// <summary>
    /// Refills all ten candidate slots of the recruit list, overwriting whatever was there, and
    /// sets the count back to 10.
    /// </summary>
    public void CreateNewPeople_list()
    {
        for (int i = 0; i < 10; i++)
        {
            GameDataManager.SaveGameData(GetRandomName(), "buluo_zhaoPin_list_name_" + i);
            // Each of the four skills is an independent random pick from abilityNum, so repeats
            // are possible.
            int skill_1 = GameTextManager.abilityNum[UnityEngine.Random.Range(0, GameTextManager.abilityNum.Length)];
            int skill_2 = GameTextManager.abilityNum[UnityEngine.Random.Range(0, GameTextManager.abilityNum.Length)];
            int skill_3 = GameTextManager.abilityNum[UnityEngine.Random.Range(0, GameTextManager.abilityNum.Length)];
            int skill_4 = GameTextManager.abilityNum[UnityEngine.Random.Range(0, GameTextManager.abilityNum.Length)];
            GameDataManager.SaveGameData(skill_1, "buluo_zhaoPin_list_skill_1_" + i);
            GameDataManager.SaveGameData(skill_2, "buluo_zhaoPin_list_skill_2_" + i);
            GameDataManager.SaveGameData(skill_3, "buluo_zhaoPin_list_skill_3_" + i);
            GameDataManager.SaveGameData(skill_4, "buluo_zhaoPin_list_skill_4_" + i);
            // Salary is the skill average, truncated by integer division before multiplying, times
            // a random integer from zhaopinSalary[0] up to but not including zhaopinSalary[1].
            // Skills 5, 6, 7 and 8 sum to 26, average 6, and a multiplier of 100 gives 600.
            GameDataManager.SaveGameData((skill_1 + skill_2 + skill_3 + skill_4) / 4 * UnityEngine.Random.Range(GameTextManager.zhaopinSalary[0], GameTextManager.zhaopinSalary[1]), "buluo_zhaoPin_list_salary_" + i);
            // Every new candidate starts with 730 days left; hired members' dayLeft keys are
            // counted down by one per simulated day in UpdateTodayInfo.
            GameDataManager.SaveGameData(730, "buluo_zhaoPin_list_dayLeft_" + i);
        }
        GameDataManager.SaveGameData(10, "buluo_zhaoPin_list_totalNum");//重新计数为10，人员列表清空
    }
    /// <summary>
    /// Removes one recruit entry and compacts the list so filled entries sit in slots 0 upward with
    /// no gaps. An entry counts as filled only when its name is not the empty string; all ten slots
    /// are read, cleared, then the filled ones rewritten in their old order. Example: removing
    /// index 2 from five entries moves the old 3 and 4 to 2 and 3, leaving totalNum at 4.
    /// </summary>
    public void RemovePeopleElement_list(int index)//删除指定位置的人员信息
    {
        // Clearing the target slot first makes the name check below skip it, which is what removes
        // it.
        GameDataManager.SaveGameData("", "buluo_zhaoPin_list_name_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_skill_1_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_skill_2_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_skill_3_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_skill_4_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_salary_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_dayLeft_" + index);
        string[] nameArr = new string[10];
        int[] skill_1 = new int[10];
        int[] skill_2 = new int[10];
        int[] skill_3 = new int[10];
        int[] skill_4 = new int[10];
        int[] salary = new int[10];
        int[] dayLeft = new int[10];
        for (int i = 0; i < 10; i++)
        {
            nameArr[i] = GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_" + i);
            skill_1[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_1_" + i);
            skill_2[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_2_" + i);
            skill_3[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_3_" + i);
            skill_4[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_4_" + i);
            salary[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_salary_" + i);
            dayLeft[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_dayLeft_" + i);

            // Each slot is cleared while reading, so no stale values remain beyond the new count
            // once the survivors are rewritten.
            GameDataManager.SaveGameData("", "buluo_zhaoPin_list_name_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_skill_1_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_skill_2_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_skill_3_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_skill_4_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_salary_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_dayLeft_" + i);
            // totalNum is reset here so it ends at 0 if no entry survives; the loop below raises
            // it as each survivor is written.
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_list_totalNum");
        }
        int newIndex = 0;
        for (int i = 0; i < 10; i++)
        {
            if (nameArr[i] != "")
            {
                GameDataManager.SaveGameData(nameArr[i], "buluo_zhaoPin_list_name_" + newIndex);
                GameDataManager.SaveGameData(skill_1[i], "buluo_zhaoPin_list_skill_1_" + newIndex);
                GameDataManager.SaveGameData(skill_2[i], "buluo_zhaoPin_list_skill_2_" + newIndex);
                GameDataManager.SaveGameData(skill_3[i], "buluo_zhaoPin_list_skill_3_" + newIndex);
                GameDataManager.SaveGameData(skill_4[i], "buluo_zhaoPin_list_skill_4_" + newIndex);
                GameDataManager.SaveGameData(salary[i], "buluo_zhaoPin_list_salary_" + newIndex);
                GameDataManager.SaveGameData(dayLeft[i], "buluo_zhaoPin_list_dayLeft_" + newIndex);
                newIndex++;
                GameDataManager.SaveGameData(newIndex, "buluo_zhaoPin_list_totalNum");
            }
        }
    }
    /// <summary>
    /// Appends a hired member at the slot equal to the current count and then increments the count.
    /// The removal method compacts only slots 0 to 9.
    /// </summary>
    public void AddPeopleElement_me(string name, int skill_1, int skill_2, int skill_3, int skill_4, int salary, int dayLeft)
    {
        int totalNum = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_totalNum");
        GameDataManager.SaveGameData(name, "buluo_zhaoPin_me_name_" + totalNum);
        GameDataManager.SaveGameData(skill_1, "buluo_zhaoPin_me_skill_1_" + totalNum);
        GameDataManager.SaveGameData(skill_2, "buluo_zhaoPin_me_skill_2_" + totalNum);
        GameDataManager.SaveGameData(skill_3, "buluo_zhaoPin_me_skill_3_" + totalNum);
        GameDataManager.SaveGameData(skill_4, "buluo_zhaoPin_me_skill_4_" + totalNum);
        GameDataManager.SaveGameData(salary, "buluo_zhaoPin_me_salary_" + totalNum);
        GameDataManager.SaveGameData(dayLeft, "buluo_zhaoPin_me_dayLeft_" + totalNum);
        GameDataManager.SaveGameData(GameDataManager.GetGameData<int>("buluo_zhaoPin_me_totalNum") + 1, "buluo_zhaoPin_me_totalNum");
    }
    /// <summary>
    /// Same compaction as RemovePeopleElement_list, applied to the hired roster; it returns early
    /// when the slot's name is already the empty string, so removing an already cleared slot
    /// changes nothing.
    /// </summary>
    public void RemovePeopleElement_me(int index)//删除指定位置的人员信息
    {
        if (GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_" + index) == "")//已经没有人了
        {
            return;
        }
        GameDataManager.SaveGameData("", "buluo_zhaoPin_me_name_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_skill_1_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_skill_2_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_skill_3_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_skill_4_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_salary_" + index);
        GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_dayLeft_" + index);
        string[] nameArr = new string[10];
        int[] skill_1 = new int[10];
        int[] skill_2 = new int[10];
        int[] skill_3 = new int[10];
        int[] skill_4 = new int[10];
        int[] salary = new int[10];
        int[] dayLeft = new int[10];
        for (int i = 0; i < 10; i++)
        {
            nameArr[i] = GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_" + i);
            skill_1[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_1_" + i);
            skill_2[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_2_" + i);
            skill_3[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_3_" + i);
            skill_4[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_4_" + i);
            salary[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_salary_" + i);
            dayLeft[i] = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_dayLeft_" + i);

            GameDataManager.SaveGameData("", "buluo_zhaoPin_me_name_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_skill_1_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_skill_2_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_skill_3_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_skill_4_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_salary_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_dayLeft_" + i);
            GameDataManager.SaveGameData(0, "buluo_zhaoPin_me_totalNum");
        }
        int newIndex = 0;
        for (int i = 0; i < 10; i++)
        {
            if (nameArr[i] != "")
            {
                GameDataManager.SaveGameData(nameArr[i], "buluo_zhaoPin_me_name_" + newIndex);
                GameDataManager.SaveGameData(skill_1[i], "buluo_zhaoPin_me_skill_1_" + newIndex);
                GameDataManager.SaveGameData(skill_2[i], "buluo_zhaoPin_me_skill_2_" + newIndex);
                GameDataManager.SaveGameData(skill_3[i], "buluo_zhaoPin_me_skill_3_" + newIndex);
                GameDataManager.SaveGameData(skill_4[i], "buluo_zhaoPin_me_skill_4_" + newIndex);
                GameDataManager.SaveGameData(salary[i], "buluo_zhaoPin_me_salary_" + newIndex);
                GameDataManager.SaveGameData(dayLeft[i], "buluo_zhaoPin_me_dayLeft_" + newIndex);
                newIndex++;
                GameDataManager.SaveGameData(newIndex, "buluo_zhaoPin_me_totalNum");
            }
        }
    }
    public void UpdateUI()
    {
        // Numbers use the custom format "####,####", which inserts the culture's group separator,
        // for example 12345 as 12,345; on year 1, month 1, day 1 the format is empty, which prints
        // plain digits.
        string formatter = "####,####";
        if (GameDataManager.GetGameData<int>("year") == 1 && GameDataManager.GetGameData<int>("month") == 1 && GameDataManager.GetGameData<int>("day") == 1)
        {
            formatter = "";
        }
        label_buluo_name.text = GameDataManager.GetGameData<string>("buluo_name") + "网咖";
        // Each zero is handled separately because the # placeholders print nothing for zero, so
        // 0.ToString("####,####") would leave the label empty.
        if (GameDataManager.GetGameData<int>("buluo_shengwang") == 0)
        {
            label_buluo_shengwangTotal.text = "0";
        }
        else
        {
            label_buluo_shengwangTotal.text = GameDataManager.GetGameData<int>("buluo_shengwang").ToString(formatter);
        }
        if (GameDataManager.GetGameData<int>("buluo_moneyToday") == 0)
        {
            label_buluo_moneyToday.text = "0元";
        }
        else
        {
            label_buluo_moneyToday.text = GameDataManager.GetGameData<int>("buluo_moneyToday").ToString(formatter) + "元";
        }
        if (GameDataManager.GetGameData<int>("buluo_waterMonth") == 0)
        {
            label_buluo_waterMonth.text = "0元";
        }
        else
        {
            label_buluo_waterMonth.text = GameDataManager.GetGameData<int>("buluo_waterMonth").ToString(formatter) + "元";
        }
        if (GameDataManager.GetGameData<int>("buluo_dianMonth") == 0)
        {
            label_buluo_dianMonth.text = "0元";
        }
        else
        {
            label_buluo_dianMonth.text = GameDataManager.GetGameData<int>("buluo_dianMonth").ToString(formatter) + "元";
        }
        if (GameDataManager.GetGameData<int>("buluo_zhaolanToday") == 0)
        {
            label_buluo_zhaolanToday.text = "0人";
        }
        else
        {
            label_buluo_zhaolanToday.text = GameDataManager.GetGameData<int>("buluo_zhaolanToday").ToString(formatter) + "人";
        }
        if (GameDataManager.GetGameData<int>("buluo_liushiToday") == 0)
        {
            label_buluo_liushiToday.text = "0人";
        }
        else
        {
            label_buluo_liushiToday.text = GameDataManager.GetGameData<int>("buluo_liushiToday").ToString(formatter) + "人";
        }
        if (GameDataManager.GetGameData<int>("buluo_moneyTotal") == 0)
        {
            label_buluo_moneyTotal.text = "0元";
        }
        else
        {
            label_buluo_moneyTotal.text = GameDataManager.GetGameData<int>("buluo_moneyTotal").ToString(formatter) + "元";
        }
        //×设备	
        for (int i = 0; i < GameTextManager.device_name.Count; i++)
        {
            label_buluo_device_name[i].text = GameDataManager.GetGameData<string>("buluo_device_name_" + i);
            label_buluo_device_num[i].text = GameDataManager.GetGameData<int>("buluo_device_num_" + i).ToString();//"buluo_device_num_0"
        }
        //×食物
        for (int i = 0; i < GameTextManager.food_name.Count; i++)
        {
            label_buluo_food_name[i].text = GameDataManager.GetGameData<string>("buluo_food_name_" + i);
            label_buluo_food_num[i].text = GameDataManager.GetGameData<int>("buluo_food_num_" + i).ToString();
        }
    }
}
