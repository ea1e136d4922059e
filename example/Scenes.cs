// The scenes of the game, built in code in place of Unity's scene files: every component of src/
// sits where the scripts look for it, its public fields wired as a scene author would wire them in
// the editor. Prefabs are templates under an inactive "Prefabs" object, outside "UI Root", so
// GameObject.Find never sees them. Missing art is left out: nothing is drawn.
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds each scene by hand, by name, when SceneManager asks for it. Every name and nesting level
/// set here is a path that Host's commands and the game's lookups depend on.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The GameRestart scene holds a single object that carries GameRestartSceneController.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register("GamePlay", BuildGamePlay);
        SceneManager.Register("GameRestart", () => new GameObject("GameRestart").AddComponent<GameRestartSceneController>());
    }

    /// <summary>
    /// The parent is set before SetActive. A child created inactive hides its whole subtree from
    /// Host's commands until it is activated, because those commands check activeInHierarchy.
    /// </summary>
    static GameObject Child(GameObject parent, string name, bool active = true)
    {
        var obj = new GameObject(name);
        obj.transform.parent = parent.transform;
        obj.SetActive(active);
        return obj;
    }

    /// <summary>
    /// Creates the child object and returns the component added to it. The active flag applies to
    /// the new object.
    /// </summary>
    static T Add<T>(GameObject parent, string name, bool active = true) where T : Component, new()
    {
        return Child(parent, name, active).AddComponent<T>();
    }

    static UILabel Label(GameObject parent, string name)
    {
        return Add<UILabel>(parent, name);
    }

    static UIButton Button(GameObject parent, string name)
    {
        return Add<UIButton>(parent, name);
    }

    /// <summary>
    /// The scroll view a list panel lays its rows out in, and the direct child that holds the rows.
    /// </summary>
    static GameObject ScrollView(GameObject panel)
    {
        GameObject view = Child(panel, "Scroll View");
        Child(view, "FirstElementPosition");
        // Grid is created as a sibling of Scroll View, and both are direct children of the panel.
        // The returned Grid is what callers store as scroll_prefab_parent.
        Add<BoxCollider>(view, "ScrollViewCollider_sprite").size = new Vector3(600, 500, 0);
        return Child(panel, "Grid");
    }

    /// <summary>
    /// Creates the Prefabs holder first and inactive, so every template later placed under it is
    /// inactive in the hierarchy. The template roots themselves are still created active by Child.
    /// </summary>
    static void BuildGamePlay()
    {
        GameObject prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        GameObject uiRoot = new GameObject("UI Root");

        // UIRootManager sits on UI Root itself, while every manager after it gets a child object
        // of its own, named after it.
        uiRoot.AddComponent<UIRootManager>();
        Child(uiRoot, "GameTextManager").AddComponent<GameTextManager>();
        Child(uiRoot, "GameAntiCheatManager").AddComponent<GameAntiCheatManager>();
        GameObject music = Child(uiRoot, "GameMusicManager");
        music.AddComponent<AudioSource>();
        GameMusicManager gameMusicManager = music.AddComponent<GameMusicManager>();
        // Builds nine clips, Music_0 to Music_8, each holding 30 * 8000 samples at 8000 per second
        // in one channel, which is 30 seconds of silence. The show command prints the clip name.
        gameMusicManager.audios = new AudioClip[9];
        for (int i = 0; i < gameMusicManager.audios.Length; i++)
        {
            gameMusicManager.audios[i] = AudioClip.Create("Music_" + i, 30 * 8000, 1, 8000, false);
        }
        // GameDataManager gets its mMainUI field only once the gameplay panel exists below.
        GameDataManager gameDataManager = Child(uiRoot, "GameDataManager").AddComponent<GameDataManager>();

        GameObject menu = Child(uiRoot, "GameMenu_Panel");
        menu.AddComponent<GameMenuManager>();
        menu.AddComponent<MainMenu_Info_Panel>();
        Button(menu, "Button_GamePlay");

        // The story panel starts inactive, and Name_Label inside it starts inactive too, so their
        // buttons and input are unreachable until the game activates them.
        GameObject story = Child(uiRoot, "GameStartStory_Panel", false);
        GameObject storyLabel = Child(story, "Story_Label");
        storyLabel.AddComponent<UILabel>();
        storyLabel.AddComponent<GameStartStoryPanelManager>();
        Button(storyLabel, "Skip_Button");
        GameObject nameLabel = Child(story, "Name_Label", false);
        nameLabel.AddComponent<UILabel>();
        GameStartNamePanelManager namePanel = nameLabel.AddComponent<GameStartNamePanelManager>();
        namePanel.name_Input = Add<UIInput>(nameLabel, "Name_Input");
        // Typing into GameStartStory_Panel/Name_Label/Name_Input calls OnInputVauleChanged by that
        // name on the name panel component.
        namePanel.name_Input.onChange.Add(new EventDelegate(namePanel, "OnInputVauleChanged"));
        Button(nameLabel, "Skip_Button");

        // GamePlay_Panel starts inactive and carries both GamePlay_Panel and, further down,
        // NextYear_ActionManager.
        GameObject gamePlay = Child(uiRoot, "GamePlay_Panel", false);
        GamePlay_Panel panel = gamePlay.AddComponent<GamePlay_Panel>();
        gameDataManager.mMainUI = panel;
        panel.label_buluo_date = Label(gamePlay, "Date_Label");
        panel.label_buluo_name = Label(gamePlay, "BuLuoName_Label");
        panel.label_buluo_moneyTotal = Label(gamePlay, "MoneyTotal_Label");
        panel.label_buluo_shengwangTotal = Label(gamePlay, "ShengWang_Label");
        panel.label_buluo_moneyToday = Label(gamePlay, "MoneyToday_Label");
        panel.label_buluo_waterMonth = Label(gamePlay, "WaterMonth_Label");
        panel.label_buluo_dianMonth = Label(gamePlay, "DianMonth_Label");
        panel.label_buluo_zhaolanToday = Label(gamePlay, "ZhaoLanToday_Label");
        panel.label_buluo_liushiToday = Label(gamePlay, "LiuShiToday_Label");
        GameObject devices = Child(gamePlay, "Devices");
        // Builds seven device rows and thirteen food rows of name and number labels. Because they
        // sit under separate Devices and Foods objects, paths such as GamePlay_Panel/Foods/Num_12
        // are unique and need no bracket.
        panel.label_buluo_device_name = new UILabel[7];
        panel.label_buluo_device_num = new UILabel[7];
        for (int i = 0; i < 7; i++)
        {
            panel.label_buluo_device_name[i] = Label(devices, "Name_" + i);
            panel.label_buluo_device_num[i] = Label(devices, "Num_" + i);
        }
        GameObject foods = Child(gamePlay, "Foods");
        panel.label_buluo_food_name = new UILabel[13];
        panel.label_buluo_food_num = new UILabel[13];
        for (int i = 0; i < 13; i++)
        {
            panel.label_buluo_food_name[i] = Label(foods, "Name_" + i);
            panel.label_buluo_food_num[i] = Label(foods, "Num_" + i);
        }

        // btn_NextDay is the object named NextYear_Button. It holds an inactive
        // NextYear_ZhanLueZhong child, whose info label sits on that same child.
        panel.btn_NextDay = Button(gamePlay, "NextYear_Button");
        NextYear_ZhanLueZhong marker = Add<NextYear_ZhanLueZhong>(panel.btn_NextDay.gameObject, "NextYear_ZhanLueZhong", false);
        marker.info = marker.gameObject.AddComponent<UILabel>();
        panel.btn_Restart = Button(gamePlay, "Restart_Button");
        panel.btn_Question = Button(gamePlay, "Question_Button");
        // Tips_Panel starts inactive, and its Tips_Label and OK_Button are wired to the panel's
        // question fields.
        panel.obj_queston = Child(gamePlay, "Tips_Panel", false);
        panel.label_QuestionTips = Label(panel.obj_queston, "Tips_Label");
        panel.btn_Question_ok = Button(panel.obj_queston, "OK_Button");
        panel.btn_panel_1 = Button(gamePlay, "Panel_1_Button");
        panel.btn_panel_2 = Button(gamePlay, "Panel_2_Button");
        panel.btn_panel_3 = Button(gamePlay, "Panel_3_Button");
        panel.btn_gate = Button(gamePlay, "Gate_Button");
        panel.btn_qiantai = Button(gamePlay, "QianTai_Button");
        panel.btn_yule = Button(gamePlay, "YuLe_Button");
        panel.btn_diannao_1 = Button(gamePlay, "DianNao_1_Button");
        panel.btn_diannao_2 = Button(gamePlay, "DianNao_2_Button");
        panel.btn_diannao_3 = Button(gamePlay, "DianNao_3_Button");
        panel.btn_toilet = Button(gamePlay, "Toilet_Button");
        panel.btn_dianjing = Button(gamePlay, "DianJing_Button");

        // BuLuoZhanLi_Button is a plain object with no UIButton. Only the nested XiTong_Button is
        // pressable, and its click calls ClickBtn_XiTong on the gameplay panel.
        GameObject xiTong = Child(Child(gamePlay, "BuLuoZhanLi_Button"), "XiTong_Button");
        xiTong.AddComponent<UIButton>().onClick.Add(new EventDelegate(panel, "ClickBtn_XiTong"));
        // The settings panel is an inactive child of the XiTong button and shares the game's
        // single GameMusicManager.
        GameObject settings = Child(xiTong, "XiTong_Info_Panel", false);
        SheZhi_Info_Panel sheZhi = settings.AddComponent<SheZhi_Info_Panel>();
        sheZhi.gameMusicManager = gameMusicManager;
        Button(settings, "Close_Button");
        // Toggling Music_Toggle or Sound_Toggle calls OnToggle_Music or OnToggle_Sound on the
        // settings component. UIToggle.current names the toggle during that call.
        Add<UIToggle>(settings, "Music_Toggle").onChange.Add(new EventDelegate(sheZhi, "OnToggle_Music"));
        Add<UIToggle>(settings, "Sound_Toggle").onChange.Add(new EventDelegate(sheZhi, "OnToggle_Sound"));

        // Pressing NextYear_Button calls StartMonthPlan on this action manager, which sits on the
        // same object as the gameplay panel.
        NextYear_ActionManager actionManager = gamePlay.AddComponent<NextYear_ActionManager>();
        panel.btn_NextDay.onClick.Add(new EventDelegate(actionManager, "StartMonthPlan"));
        // Makes five event templates under Prefabs. The array stores the outer BuLuoEvent_i
        // object, and the GameEvenNotify_Panel component is on its child.
        actionManager.buluoEvents_prefab = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            GameObject notice = Child(prefabs, "BuLuoEvent_" + i);
            GameEvenNotify_Panel notify = Add<GameEvenNotify_Panel>(notice, "GameEvenNotify_Panel");
            notify.label_title = Label(notify.gameObject, "Title_Label");
            notify.label_info = Label(notify.gameObject, "Info_Label");
            Button(notify.gameObject, "OK_Button");
            actionManager.buluoEvents_prefab[i] = notice;
        }

        Child(uiRoot, "PopUI");
        GameObject events = Child(uiRoot, "BuLuoEvents");
        // Creates each of the three panels inactive with an OK_Button, then finds each one again
        // by name as a direct child of BuLuoEvents to add its own component and extra parts.
        foreach (string ending in new[] { "NextYear_Action_JuQing_Panel", "NextYear_Action_JuQingResult_Panel", "NextYear_Action_JuQingEnd_Panel" })
        {
            Button(Child(events, ending, false), "OK_Button");
        }
        events.transform.Find("NextYear_Action_JuQing_Panel").gameObject.AddComponent<NextYear_Action_JuQing_Panel>();
        GameObject result = events.transform.Find("NextYear_Action_JuQingResult_Panel").gameObject;
        result.AddComponent<NextYear_Action_JuQingResult_Panel>();
        Button(result, "Share_Button");
        GameObject end = events.transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject;
        end.AddComponent<NextYear_Action_JuQingEnd_Panel>().infoLabel = Label(end, "Info_Label");
        Button(end, "Return_Button");
        // NextYear_Action_ZongJie starts active, but both of its children start inactive. The
        // NextYear_Action_ZongJie_Panel made here carries no component; the one with the component
        // and its labels is the template built in BuildPrefabs.
        GameObject summary = Child(events, "NextYear_Action_ZongJie");
        GameObject details = Child(summary, "NextYear_Action_ZongJieDetails_Panel", false);
        details.AddComponent<NextYear_Action_ZongJieDetails_Panel>();
        Button(details, "OK_Button");
        Button(details, "Left_Button");
        Button(details, "Right_Button");
        Child(summary, "NextYear_Action_ZongJie_Panel", false);

        // RewardedAd sits on an inactive child named GamePlayCSJManager below the ads manager.
        GameObject ads = Child(uiRoot, "GameAdsManager");
        ads.AddComponent<GameAdsManager>();
        Child(ads, "GamePlayCSJManager", false).AddComponent<RewardedAd>();

        // Built last, because BuildPrefabs writes its template references into the gameplay panel
        // created above.
        BuildPrefabs(prefabs, panel);
    }

    /// <summary>
    /// Each list panel is built from a row template and a panel template, both under Prefabs. The
    /// row goes into the panel's scroll_prefab and the panel's Grid into scroll_prefab_parent.
    /// </summary>
    static void BuildPrefabs(GameObject prefabs, GamePlay_Panel panel)
    {
        GameObject pop = Child(prefabs, "Panel_ui_popInfo");
        Panel_ui_popInfo popInfo = pop.AddComponent<Panel_ui_popInfo>();
        popInfo.obj_bg = Child(pop, "Bg");
        popInfo.label_info = Label(pop, "Info_Label");
        // The pop-up template holds a Bg object and an Info_Label, both wired to Panel_ui_popInfo.
        panel.popInfoPrefab = pop;

        // The OK and Cancel buttons of RestartWarning are created by name only and stored in no
        // field.
        panel.restartPrefab = Child(prefabs, "RestartWarning");
        panel.restartPrefab.AddComponent<RestartWarning>();
        Button(panel.restartPrefab, "OK_Button");
        Button(panel.restartPrefab, "Cancel_Button");

        GameObject deviceRow = Child(prefabs, "Device_InfoElement");
        Device_InfoElement device = deviceRow.AddComponent<Device_InfoElement>();
        device.name = Label(deviceRow, "Name_Label");
        device.num = Label(deviceRow, "Num_Label");
        device.cost = Label(deviceRow, "Cost_Label");
        device.earn = Label(deviceRow, "Earn_Label");
        device.dian = Label(deviceRow, "Dian_Label");
        device.des = Label(deviceRow, "Des_Label");
        device.btn_buy = Button(deviceRow, "Buy_Button");
        panel.prefab_Device_Info_Panel = Child(prefabs, "Device_Info_Panel");
        Device_Info_Panel devicePanel = panel.prefab_Device_Info_Panel.AddComponent<Device_Info_Panel>();
        devicePanel.label_title = Label(devicePanel.gameObject, "Title_Label");
        devicePanel.label_buluo_moneyTotal = Label(devicePanel.gameObject, "MoneyTotal_Label");
        devicePanel.btn_Close = Button(devicePanel.gameObject, "Close_Button");
        // The device panel template refers to the device row template, and both stay under the
        // inactive Prefabs holder.
        devicePanel.scroll_prefab = deviceRow;
        devicePanel.scroll_prefab_parent = ScrollView(devicePanel.gameObject);

        GameObject foodRow = Child(prefabs, "Food_InfoElement");
        Food_InfoElement food = foodRow.AddComponent<Food_InfoElement>();
        food.name = Label(foodRow, "Name_Label");
        food.num = Label(foodRow, "Num_Label");
        food.cost = Label(foodRow, "Cost_Label");
        food.earn = Label(foodRow, "Earn_Label");
        food.des = Label(foodRow, "Des_Label");
        food.btn_buy = Button(foodRow, "Buy_Button");
        panel.prefab_Food_Info_Panel = Child(prefabs, "Food_Info_Panel");
        Food_Info_Panel foodPanel = panel.prefab_Food_Info_Panel.AddComponent<Food_Info_Panel>();
        foodPanel.label_title = Label(foodPanel.gameObject, "Title_Label");
        foodPanel.label_buluo_moneyTotal = Label(foodPanel.gameObject, "MoneyTotal_Label");
        foodPanel.btn_Close = Button(foodPanel.gameObject, "Close_Button");
        foodPanel.scroll_prefab = foodRow;
        foodPanel.scroll_prefab_parent = ScrollView(foodPanel.gameObject);

        GameObject signedRow = Child(prefabs, "Department_InfoElement");
        Department_InfoElement signed = signedRow.AddComponent<Department_InfoElement>();
        signed.label_name = Label(signedRow, "Name_Label");
        signed.label_salary = Label(signedRow, "Salary_Label");
        signed.label_skill_1 = Label(signedRow, "Skill_1_Label");
        signed.label_skill_2 = Label(signedRow, "Skill_2_Label");
        signed.label_skill_3 = Label(signedRow, "Skill_3_Label");
        signed.label_skill_4 = Label(signedRow, "Skill_4_Label");
        signed.label_leftDay = Label(signedRow, "LeftDay_Label");
        signed.btn_fire = Button(signedRow, "Fire_Button");
        panel.prefab_Department_Info_Panel = Child(prefabs, "Department_Info_Panel");
        Department_Info_Panel signedPanel = panel.prefab_Department_Info_Panel.AddComponent<Department_Info_Panel>();
        signedPanel.label_buluo_moneyTotal = Label(signedPanel.gameObject, "MoneyTotal_Label");
        signedPanel.btn_Question = Button(signedPanel.gameObject, "Question_Button");
        signedPanel.btn_Close = Button(signedPanel.gameObject, "Close_Button");
        signedPanel.btn_goToZhaopin = Button(signedPanel.gameObject, "GoToZhaoPin_Button");
        // Question_Panel and Fire_Panel start inactive inside the department panel template.
        // Fire_Panel repeats the row's name, salary, skill and day fields, with Yes, No and Close
        // buttons.
        signedPanel.questionPanel = Child(signedPanel.gameObject, "Question_Panel", false);
        signedPanel.questionPanel.AddComponent<Question_Panel>();
        Button(signedPanel.questionPanel, "OK_Button");
        signedPanel.scroll_prefab = signedRow;
        signedPanel.scroll_prefab_parent = ScrollView(signedPanel.gameObject);
        signedPanel.obj_firePanel = Child(signedPanel.gameObject, "Fire_Panel", false);
        signedPanel.label_fire_name = Label(signedPanel.obj_firePanel, "Name_Label");
        signedPanel.label_fire_salary = Label(signedPanel.obj_firePanel, "Salary_Label");
        signedPanel.label_fire_skill_1 = Label(signedPanel.obj_firePanel, "Skill_1_Label");
        signedPanel.label_fire_skill_2 = Label(signedPanel.obj_firePanel, "Skill_2_Label");
        signedPanel.label_fire_skill_3 = Label(signedPanel.obj_firePanel, "Skill_3_Label");
        signedPanel.label_fire_skill_4 = Label(signedPanel.obj_firePanel, "Skill_4_Label");
        signedPanel.label_fire_dayLeft = Label(signedPanel.obj_firePanel, "DayLeft_Label");
        signedPanel.btn_fire_yes = Button(signedPanel.obj_firePanel, "Yes_Button");
        signedPanel.btn_fire_no = Button(signedPanel.obj_firePanel, "No_Button");
        signedPanel.btn_fire_close = Button(signedPanel.obj_firePanel, "Close_Button");

        // The candidate row matches the signed row's labels but has Hire_Button in place of
        // Fire_Button and no days label.
        GameObject candidateRow = Child(prefabs, "Department_people_InfoElement");
        Department_people_InfoElement candidate = candidateRow.AddComponent<Department_people_InfoElement>();
        candidate.label_name = Label(candidateRow, "Name_Label");
        candidate.label_salary = Label(candidateRow, "Salary_Label");
        candidate.label_skill_1 = Label(candidateRow, "Skill_1_Label");
        candidate.label_skill_2 = Label(candidateRow, "Skill_2_Label");
        candidate.label_skill_3 = Label(candidateRow, "Skill_3_Label");
        candidate.label_skill_4 = Label(candidateRow, "Skill_4_Label");
        candidate.btn_hire = Button(candidateRow, "Hire_Button");
        panel.prefab_Department_people_Info_Panel = Child(prefabs, "Department_people_Info_Panel");
        Department_people_Info_Panel candidatePanel = panel.prefab_Department_people_Info_Panel.AddComponent<Department_people_Info_Panel>();
        candidatePanel.title = Label(candidatePanel.gameObject, "Title_Label");
        candidatePanel.btn_close = Button(candidatePanel.gameObject, "Close_Button");
        candidatePanel.btn_goToMePanel = Button(candidatePanel.gameObject, "GoToMe_Button");
        candidatePanel.btn_refresh = Button(candidatePanel.gameObject, "Refresh_Button");
        candidatePanel.scroll_prefab = candidateRow;
        candidatePanel.scroll_prefab_parent = ScrollView(candidatePanel.gameObject);
        // Hire_Panel and Refresh_Panel both start inactive, and each has its own Yes, No and Close
        // buttons.
        candidatePanel.obj_hirePanel = Child(candidatePanel.gameObject, "Hire_Panel", false);
        candidatePanel.label_name = Label(candidatePanel.obj_hirePanel, "Name_Label");
        candidatePanel.label_salary = Label(candidatePanel.obj_hirePanel, "Salary_Label");
        candidatePanel.label_skill_1 = Label(candidatePanel.obj_hirePanel, "Skill_1_Label");
        candidatePanel.label_skill_2 = Label(candidatePanel.obj_hirePanel, "Skill_2_Label");
        candidatePanel.label_skill_3 = Label(candidatePanel.obj_hirePanel, "Skill_3_Label");
        candidatePanel.label_skill_4 = Label(candidatePanel.obj_hirePanel, "Skill_4_Label");
        candidatePanel.btn_hire_yes = Button(candidatePanel.obj_hirePanel, "Yes_Button");
        candidatePanel.btn_hire_no = Button(candidatePanel.obj_hirePanel, "No_Button");
        candidatePanel.btn_hire_close = Button(candidatePanel.obj_hirePanel, "Close_Button");
        candidatePanel.obj_refreshPanel = Child(candidatePanel.gameObject, "Refresh_Panel", false);
        candidatePanel.btn_refresh_yes = Button(candidatePanel.obj_refreshPanel, "Yes_Button");
        candidatePanel.btn_refresh_no = Button(candidatePanel.obj_refreshPanel, "No_Button");
        candidatePanel.btn_refresh_close = Button(candidatePanel.obj_refreshPanel, "Close_Button");

        // The summary template holds two inactive sections, GameOver and GameNotOver. Each has OK
        // and Ads buttons and an inactive WatchedAds part with a Close button and money and
        // ShengWang labels. The two sets of fields mirror each other.
        panel.prefab_NextYear_Action_ZongJie = Child(prefabs, "NextYear_Action_ZongJie_Panel");
        NextYear_Action_ZongJie_Panel summary = panel.prefab_NextYear_Action_ZongJie.AddComponent<NextYear_Action_ZongJie_Panel>();
        GameObject summaryObj = summary.gameObject;
        summary.label_buluo_dianMonth = Label(summaryObj, "DianMonth_Label");
        summary.label_buluo_waterMonth = Label(summaryObj, "WaterMonth_Label");
        summary.label_buluo_dianNaoMonth = Label(summaryObj, "DianNaoMonth_Label");
        summary.label_buluo_foodMonth = Label(summaryObj, "FoodMonth_Label");
        summary.label_buluo_zhaolanMonth = Label(summaryObj, "ZhaoLanMonth_Label");
        summary.label_buluo_liushiMonth = Label(summaryObj, "LiuShiMonth_Label");
        summary.label_buluo_eventMonth = Label(summaryObj, "EventMonth_Label");
        summary.label_buluo_moneyMonth = Label(summaryObj, "MoneyMonth_Label");
        summary.label_buluo_moneyTotal = Label(summaryObj, "MoneyTotal_Label");
        summary.obj_gameover = Child(summaryObj, "GameOver", false);
        summary.btn_OK_gameover = Button(summary.obj_gameover, "OK_Button");
        summary.btn_Ads_gameover = Button(summary.obj_gameover, "Ads_Button");
        summary.obj_watchedAds_gameover = Child(summary.obj_gameover, "WatchedAds", false);
        summary.btn_Ads_closeResult_gameover = Button(summary.obj_watchedAds_gameover, "Close_Button");
        summary.watchAdsNotify_money_gameover = Label(summary.obj_watchedAds_gameover, "Money_Label");
        summary.watchAdsNotify_shengwang_gameover = Label(summary.obj_watchedAds_gameover, "ShengWang_Label");
        summary.obj_gameNotOver = Child(summaryObj, "GameNotOver", false);
        summary.btn_OK_gameNotOver = Button(summary.obj_gameNotOver, "OK_Button");
        summary.btn_Ads_gameNotOver = Button(summary.obj_gameNotOver, "Ads_Button");
        summary.obj_watchedAds_gameNotOver = Child(summary.obj_gameNotOver, "WatchedAds", false);
        summary.btn_Ads_closeResult_gameNotOver = Button(summary.obj_watchedAds_gameNotOver, "Close_Button");
        summary.watchAdsNotify_money_gameNotOver = Label(summary.obj_watchedAds_gameNotOver, "Money_Label");
        summary.watchAdsNotify_shengwang_gameNotOver = Label(summary.obj_watchedAds_gameNotOver, "ShengWang_Label");

        // Each of the three option buttons carries a child named Label, which is stored as the
        // matching label_1 to label_3.
        panel.prefab_NextYear_Action_Shijian = Child(prefabs, "NextYear_Action_Shijian_Panel");
        NextYear_Action_Shijian_Panel shijian = panel.prefab_NextYear_Action_Shijian.AddComponent<NextYear_Action_Shijian_Panel>();
        shijian.label_title = Label(shijian.gameObject, "Title_Label");
        shijian.label_info = Label(shijian.gameObject, "Info_Label");
        shijian.btn_1 = Button(shijian.gameObject, "Btn_1_Button");
        shijian.label_1 = Label(shijian.btn_1.gameObject, "Label");
        shijian.btn_2 = Button(shijian.gameObject, "Btn_2_Button");
        shijian.label_2 = Label(shijian.btn_2.gameObject, "Label");
        shijian.btn_3 = Button(shijian.gameObject, "Btn_3_Button");
        shijian.label_3 = Label(shijian.btn_3.gameObject, "Label");
    }
}
