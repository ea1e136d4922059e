using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, in its order.
/// </summary>
public class JobTests : Play
{
    /// <summary>
    /// A fresh save: day 0 of month 1 in year 1, with 2000 money and 10 reputation, all 7 device
    /// counts and 13 food counts at zero, and 10 generated candidates.
    /// </summary>
    [Fact]
    public void FirstLaunch()
    {
        Assert.Equal(new[] { 1, 1, 0, 2000, 10 }, new[] { Int("year"), Int("month"), Int("day"), Int("buluo_moneyTotal"), Int("buluo_shengwang") });
        Assert.All(Enumerable.Range(0, 7), i => Assert.Equal(0, Int("buluo_device_num_" + i)));
        Assert.All(Enumerable.Range(0, 13), i => Assert.Equal(0, Int("buluo_food_num_" + i)));
        Assert.Equal(10, Int("buluo_zhaoPin_list_totalNum"));
        for (int i = 0; i < 10; i++)
        {
            string name = GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_" + i);
            // Each name must be a value of name_1 followed directly by a value of name_2, with
            // nothing in between.
            Assert.Contains(GameTextManager.name_1.Values, first => name.StartsWith(first) && GameTextManager.name_2.ContainsValue(name.Substring(first.Length)));
            int[] skills = Enumerable.Range(1, 4).Select(k => Int("buluo_zhaoPin_list_skill_" + k + "_" + i)).ToArray();
            Assert.All(skills, skill => Assert.Contains(skill, GameTextManager.abilityNum));
            // The integer division comes before the factor. Skills of 60, 70, 80 and 90 sum to
            // 300, and 300 / 4 = 75, so the salary must lie between 3750 and 7425.
            Assert.InRange(Int("buluo_zhaoPin_list_salary_" + i), skills.Sum() / 4 * 50, skills.Sum() / 4 * 99);
            Assert.Equal(730, Int("buluo_zhaoPin_list_dayLeft_" + i));
        }
        Assert.True(Shown("GameMenu_Panel/Button_GamePlay"));
        Assert.False(Shown("GamePlay_Panel"));
        // The last line of the show output must report one of the six menu tracks as playing.
        Assert.Matches("^music: Music_[0-5], playing", Host.Run("show").Split('\n').Last());
    }

    /// <summary>
    /// The café label appends 网咖 to the stored name, and the money label uses a thousands separator
    /// with 元.
    /// </summary>
    [Fact]
    public void BeginAGame()
    {
        Begin("夏日");
        Assert.Equal("夏日", GameDataManager.GetGameData<string>("buluo_name"));
        Assert.Equal("夏日网咖", Text("GamePlay_Panel/BuLuoName_Label"));
        UIRootManager.GetInstance().Set_playerName("夏日");
        Assert.Equal("夏日", UIRootManager.GetInstance().Get_playerName());
        Assert.Equal("2,000元", Text("GamePlay_Panel/MoneyTotal_Label"));
        Assert.Equal("10", Text("GamePlay_Panel/ShengWang_Label"));
        Assert.False(Shown("GameMenu_Panel"));
        Assert.False(Shown("GameStartStory_Panel"));
    }

    [Fact]
    public void ContinueAGame()
    {
        Begin("夏日");
        Press(NextDayButton);
        string money = Text("GamePlay_Panel/MoneyTotal_Label");

        // Runs the host assembly again as a separate dotnet process. It sends one show command and
        // closes stdin so the process ends and ReadToEnd returns. The name, date and money saved
        // by this run must reappear on the new process's screen, with no menu.
        var start = new ProcessStartInfo("dotnet", typeof(Host).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true };
        using (Process game = Process.Start(start))
        {
            game.StandardInput.WriteLine("show");
            game.StandardInput.Close();
            string screen = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            Assert.Contains("GamePlay_Panel/BuLuoName_Label: 夏日网咖", screen);
            Assert.Contains("GamePlay_Panel/Date_Label: 1年1月1日", screen);
            Assert.Contains("GamePlay_Panel/MoneyTotal_Label: " + money, screen);
            Assert.DoesNotContain("GameMenu_Panel", screen);
        }
    }

    /// <summary>
    /// Sets up 100 of each of the first three devices and of every food, plus one player whose
    /// contract has one day left, then advances one day with 12000 money.
    /// </summary>
    [Fact]
    public void NextDay()
    {
        Begin("夏日");
        Save(100, "buluo_shengwang");
        Save(12000, "buluo_moneyTotal");
        for (int i = 0; i < 3; i++)
        {
            Save(100, "buluo_device_num_" + i);
        }
        for (int i = 0; i < 13; i++)
        {
            Save(100, "buluo_food_num_" + i);
        }
        Sign("张三", 50, 1);

        Press(NextDayButton);

        Assert.Equal("1年1月1日", Text("GamePlay_Panel/Date_Label"));
        Assert.Equal("10人", Text("GamePlay_Panel/ZhaoLanToday_Label"));
        Assert.Equal(0, Int("buluo_liushiToday"));
        int today = Int("buluo_moneyToday");
        Assert.Equal(today, Int("buluo_dianNaoMonth") + Int("buluo_foodMonth"));
        // With 10 visitors the computer income must lie between 200 and 1000, that is, 20 to 100
        // per visitor.
        Assert.InRange(Int("buluo_dianNaoMonth"), 10 * 20, 10 * 100);
        Assert.Equal(12000 + today, Int("buluo_moneyTotal"));
        Assert.Equal(10, Int("buluo_waterMonth"));
        // 100*3 + 100*2 + 100*1 + 100*3 = 900 is the electricity expected from these counts.
        Assert.Equal(100 * 3 + 100 * 2 + 100 * 1 + 100 * 3, Int("buluo_dianMonth"));
        int snacksSold = Enumerable.Range(1, 12).Sum(i => 100 - Int("buluo_food_num_" + i));
        int snackIncome = Enumerable.Range(1, 12).Sum(i => (100 - Int("buluo_food_num_" + i)) * GameTextManager.food_earn[i]);
        // Foods 1 to 12 count sales by the stock they lost. Food 0 keeps its 100 (next assertion),
        // so its sales are found from the food income left over, divided by its earn. All sales
        // together must equal the 10 visitors.
        Assert.Equal(10, snacksSold + (Int("buluo_foodMonth") - snackIncome) / GameTextManager.food_earn[0]);
        Assert.Equal(100, Int("buluo_food_num_0"));
        Assert.Equal(0, Int("buluo_zhaoPin_me_totalNum"));
        // Sign's last argument sets the days left. The one-day contract ends on this day, so the
        // team drops back to zero players.
        Assert.Equal("职业选手张三的合同已经到期，已离开我们的网咖战队", Popup());
    }

    /// <summary>
    /// Each device button opens a panel whose first element has the expected name. Close removes
    /// the clone entirely, so Find returns null.
    /// </summary>
    [Fact]
    public void BuyDevices()
    {
        Begin("夏日");
        var rows = new[] { ("Gate_Button", "空调"), ("DianNao_1_Button", "高配置电脑"), ("DianNao_2_Button", "中配置电脑"), ("DianNao_3_Button", "低配置电脑"), ("Toilet_Button", "扫帚") };
        foreach (var (button, name) in rows)
        {
            Press("GamePlay_Panel/" + button);
            Assert.Equal(name, Text("Device_Info_Panel(Clone)/Grid/Device_InfoElement(Clone)[0]/Name_Label"));
            Press("Device_Info_Panel(Clone)/Close_Button");
            Assert.Null(Host.Find("Device_Info_Panel(Clone)"));
        }
        Press("GamePlay_Panel/Gate_Button");
        Press("GamePlay_Panel/DianNao_1_Button");
        // While a device panel is open, a second device button must not stack another panel.
        // Panel_1_Button must close the open one.
        Assert.Null(Host.Find("Device_Info_Panel(Clone)[1]"));
        Press("GamePlay_Panel/Panel_1_Button");
        Assert.Null(Host.Find("Device_Info_Panel(Clone)"));
        Press("GamePlay_Panel/Toilet_Button");
        Assert.Equal("拖把", Text("Device_Info_Panel(Clone)/Grid/Device_InfoElement(Clone)[1]/Name_Label"));
        Press("Device_Info_Panel(Clone)/Grid/Device_InfoElement(Clone)[1]/Buy_Button");
        // 2000 - 1970 shows that the Toilet panel's second item (拖把) costs 30 and is counted under
        // device 5. Both money labels and the counter update at once.
        Assert.Equal(1970, Int("buluo_moneyTotal"));
        Assert.Equal(1, Int("buluo_device_num_5"));
        Assert.Equal("1,970元", Text("Device_Info_Panel(Clone)/MoneyTotal_Label"));
        Assert.Equal("1,970元", Text("GamePlay_Panel/MoneyTotal_Label"));
        Assert.Equal("1", Text("GamePlay_Panel/Devices/Num_5"));

        // With only 10 money left the same purchase is refused, and the money stays as it was.
        Save(10, "buluo_moneyTotal");
        Press("Device_Info_Panel(Clone)/Grid/Device_InfoElement(Clone)[1]/Buy_Button");
        Assert.Equal("资金不足，无法购买", Popup());
        Assert.Equal(10, Int("buluo_moneyTotal"));
    }

    [Fact]
    public void BuyFoodAndMachines()
    {
        Begin("夏日");
        Press("GamePlay_Panel/QianTai_Button");
        Assert.Equal("购买餐饮", Text("Food_Info_Panel(Clone)/Title_Label"));
        // The food panel lists 12 elements. An unindexed path picks the first element, and [11]
        // picks the last.
        Assert.Equal(12, Host.Find("Food_Info_Panel(Clone)/Grid").childCount);
        Assert.Equal("统一方便面", Text("Food_Info_Panel(Clone)/Grid/Food_InfoElement(Clone)[11]/Name_Label"));
        Assert.Equal("王老吉", Text("Food_Info_Panel(Clone)/Grid/Food_InfoElement(Clone)/Name_Label"));
        Assert.Equal("怕上火，喝王老吉", Text("Food_Info_Panel(Clone)/Grid/Food_InfoElement(Clone)/Des_Label"));
        Press("Food_Info_Panel(Clone)/Grid/Food_InfoElement(Clone)[1]/Buy_Button");
        // 2000 - 1996 gives a cost of 4. Row [1] is counted under food_num_2, one index above its
        // row.
        Assert.Equal(1996, Int("buluo_moneyTotal"));
        Assert.Equal(1, Int("buluo_food_num_2"));
        Assert.Equal("1,996元", Text("Food_Info_Panel(Clone)/MoneyTotal_Label"));

        Press("GamePlay_Panel/YuLe_Button");
        // The YuLe button replaces the open food panel rather than adding a second one. Its first
        // item is counted under food_num_0.
        Assert.Null(Host.Find("Food_Info_Panel(Clone)[1]"));
        Assert.Equal("水果机", Text("Food_Info_Panel(Clone)/Grid/Food_InfoElement(Clone)/Name_Label"));
        // At 199 the purchase fails; at exactly 200 it succeeds and leaves 0, so the check lets
        // money reach zero.
        Save(199, "buluo_moneyTotal");
        Press("Food_Info_Panel(Clone)/Grid/Food_InfoElement(Clone)/Buy_Button");
        Assert.Equal("资金不足，无法购买", Popup());
        Save(200, "buluo_moneyTotal");
        Press("Food_Info_Panel(Clone)/Grid/Food_InfoElement(Clone)/Buy_Button");
        Assert.Equal(0, Int("buluo_moneyTotal"));
        Assert.Equal(1, Int("buluo_food_num_0"));
        Press("Food_Info_Panel(Clone)/Close_Button");
        Assert.Null(Host.Find("Food_Info_Panel(Clone)"));
    }

    [Fact]
    public void RecruitPlayers()
    {
        Begin("夏日");
        Save(100000, "buluo_moneyTotal");
        Press("GamePlay_Panel/DianJing_Button");
        Press("Department_Info_Panel(Clone)/GoToZhaoPin_Button");
        string third = GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_2");
        string fourth = GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_3");
        int fee = Int("buluo_zhaoPin_list_salary_2");
        Assert.Equal(10, Host.Find("Department_people_Info_Panel(Clone)/Grid").childCount);
        // Hires the third candidate, whose listed salary is charged as the fee.
        Press("Department_people_Info_Panel(Clone)/Grid/Department_people_InfoElement(Clone)[2]/Hire_Button");
        Assert.Equal("姓名：" + third, Text("Department_people_Info_Panel(Clone)/Hire_Panel/Name_Label"));
        Press("Department_people_Info_Panel(Clone)/Hire_Panel/Yes_Button");

        Assert.Equal(100000 - fee, Int("buluo_moneyTotal"));
        Assert.Equal(1, Int("buluo_zhaoPin_me_totalNum"));
        Assert.Equal(third, GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_0"));
        // A signed player starts with 365 days, half the 730 shown on the candidate list.
        Assert.Equal(365, Int("buluo_zhaoPin_me_dayLeft_0"));
        // The list closes up: the fourth candidate moves into slot 2, and both the count and the
        // grid drop to 9.
        Assert.Equal(9, Int("buluo_zhaoPin_list_totalNum"));
        Assert.Equal(fourth, GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_2"));
        Assert.Equal("我网咖战队已经签约了职业选手" + third, Popup());
        Assert.Equal(9, Host.Find("Department_people_Info_Panel(Clone)/Grid").childCount);
        Press("Department_people_Info_Panel(Clone)/Close_Button");
        Assert.Equal(-1, GamePlay_Panel.currentIndex);
    }

    [Fact]
    public void RefreshCandidates()
    {
        Begin("夏日");
        Press("GamePlay_Panel/DianJing_Button");
        Press("Department_Info_Panel(Clone)/GoToZhaoPin_Button");
        // Removes the last candidate and renames the first, so a refresh can be seen to refill the
        // list to 10 and replace the names.
        GameDataManager.mainUI.RemovePeopleElement_list(9);
        GameDataManager.SaveGameData("旧人", "buluo_zhaoPin_list_name_0");
        Press("Department_people_Info_Panel(Clone)/Refresh_Button");
        Press("Department_people_Info_Panel(Clone)/Refresh_Panel/Yes_Button");

        Assert.Equal(10, Int("buluo_zhaoPin_list_totalNum"));
        Assert.NotEqual("旧人", GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_0"));
        Assert.Equal(10, Host.Find("Department_people_Info_Panel(Clone)/Grid").childCount);
        Assert.NotEqual("旧人", Text("Department_people_Info_Panel(Clone)/Grid/Department_people_InfoElement(Clone)[0]/Name_Label"));
    }

    [Fact]
    public void ManageSignedPlayers()
    {
        Begin("夏日");
        Sign("张三", 60, 100);
        Sign("李四", 70, 200);
        Press("GamePlay_Panel/DianJing_Button");
        const string second = "Department_Info_Panel(Clone)/Grid/Department_InfoElement(Clone)[1]/";
        Assert.Equal("李四", Text(second + "Name_Label"));
        // Sign's second argument appears as the fourth skill, and its third as the days left.
        Assert.Equal("70", Text(second + "Skill_4_Label"));
        Assert.Equal("200", Text(second + "LeftDay_Label"));

        // No and Close both hide the firing panel without firing anyone. Only Yes releases 张三,
        // after which 李四 moves into slot 0 of both the save and the grid.
        Press("Department_Info_Panel(Clone)/Grid/Department_InfoElement(Clone)[0]/Fire_Button");
        Assert.Equal("姓名：张三", Text("Department_Info_Panel(Clone)/Fire_Panel/Name_Label"));
        Press("Department_Info_Panel(Clone)/Fire_Panel/No_Button");
        Assert.False(Shown("Department_Info_Panel(Clone)/Fire_Panel"));
        Press("Department_Info_Panel(Clone)/Grid/Department_InfoElement(Clone)[0]/Fire_Button");
        Press("Department_Info_Panel(Clone)/Fire_Panel/Close_Button");
        Assert.False(Shown("Department_Info_Panel(Clone)/Fire_Panel"));
        Press("Department_Info_Panel(Clone)/Grid/Department_InfoElement(Clone)[0]/Fire_Button");
        Press("Department_Info_Panel(Clone)/Fire_Panel/Yes_Button");
        Assert.Equal("已经和选手张三完成解约", Popup());
        Assert.Equal(1, Int("buluo_zhaoPin_me_totalNum"));
        Assert.Equal("李四", GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_0"));
        Assert.Equal("李四", Text("Department_Info_Panel(Clone)/Grid/Department_InfoElement(Clone)/Name_Label"));

        Press("Department_Info_Panel(Clone)/Question_Button");
        Assert.True(Shown("Department_Info_Panel(Clone)/Question_Panel"));
        Press("Department_Info_Panel(Clone)/Question_Panel/OK_Button");
        Assert.False(Shown("Department_Info_Panel(Clone)/Question_Panel"));
    }

    [Fact]
    public void RandomEvents()
    {
        Begin("夏日");
        // After NextDayUntilEvent, the event must be the one whose text starts with 因为没有扫帚, and it
        // costs 100 reputation (500 to 400). Its single button removes the panel.
        Save(500, "buluo_shengwang");
        Save(1, "buluo_device_num_3");
        Save(1, "buluo_device_num_5");
        Save(2, "stealTimesMonth");
        NextDayUntilEvent();
        Assert.Equal("事件", Text(Event + "/Title_Label"));
        Assert.StartsWith("因为没有扫帚", Text(Event + "/Info_Label"));
        Assert.Equal(400, Int("buluo_shengwang"));
        Press(Event + "/Btn_1_Button");
        Assert.Null(Host.Find(Event));
    }

    [Fact]
    public void Tournament()
    {
        Begin("夏日");
        for (int i = 0; i < 5; i++)
        {
            // Five players with 99 skill and 300 days each. After Match(200), the tournament's
            // first button must report a win that adds 20 reputation, ending at 220.
            Sign("选手" + i, 99, 300);
        }
        Match(200);
        Assert.Equal("电竞大赛", Text(Event + "/Title_Label"));
        Press(Event + "/Btn_1_Button");
        Assert.Equal("比赛结果", Text(Event + "/Title_Label"));
        Assert.Contains("恭喜我方获得胜利，并获得20点的口碑增加！", Text(Event + "/Info_Label"));
        Assert.Equal(220, Int("buluo_shengwang"));
        Press(Event + "/Btn_1_Button");
        Assert.Null(Host.Find(Event));
    }

    [Fact]
    public void MonthEnd()
    {
        Begin("夏日");
        // Day 30 rolls over to the 31st and the month closes.
        Save(30, "day");
        Save(1, "buluo_device_num_3");
        Save(70, "buluo_dianMonth");
        Save(30, "buluo_waterMonth");
        Save(5000, "buluo_dianNaoMonth");
        Save(1000, "buluo_moneyTotal");
        Save(0, "buluo_shengwang");
        Press(NextDayButton);

        Assert.Equal("1年1月31日", Text("GamePlay_Panel/Date_Label"));
        // The electricity shows 75 although 70 was saved. Then 75 + 30 water = 105 is taken from
        // 1000, leaving 895, and the game continues.
        Assert.Equal("75元", Text(Summary + "/DianMonth_Label"));
        Assert.Equal("30元", Text(Summary + "/WaterMonth_Label"));
        Assert.Equal("5,000元", Text(Summary + "/DianNaoMonth_Label"));
        Assert.Equal(1000 - 105, Int("buluo_moneyTotal"));
        Assert.Equal("895元", Text(Summary + "/MoneyTotal_Label"));
        Assert.True(Shown(Summary + "/GameNotOver"));
        Assert.False(Shown(Summary + "/GameOver"));
        // The ad returns the month's 105, bringing money back to exactly 1000. The Ads button is
        // swapped for the WatchedAds view, whose Close removes the summary.
        Press(Summary + "/GameNotOver/Ads_Button");
        Assert.Equal(1000, Int("buluo_moneyTotal"));
        Assert.Equal("通过观看广告，退还了本月的水电费", Popup());
        Assert.True(Shown(Summary + "/GameNotOver/WatchedAds"));
        Assert.False(Shown(Summary + "/GameNotOver/Ads_Button"));
        Press(Summary + "/GameNotOver/WatchedAds/Close_Button");
        Assert.Null(Host.Find(Summary));
    }

    [Fact]
    public void Restart()
    {
        Begin("夏日");
        Press(NextDayButton);
        Press("GamePlay_Panel/Restart_Button");
        // Cancel only removes the warning.
        Press("GamePlay_Panel/RestartWarning(Clone)/Cancel_Button");
        Assert.Null(Host.Find("GamePlay_Panel/RestartWarning(Clone)"));
        Press("GamePlay_Panel/Restart_Button");
        Press("GamePlay_Panel/RestartWarning(Clone)/OK_Button");
        // OK clears the save at once: an empty name and day 0. The menu appears only after a 0.1 s
        // wait, because a requested scene is built at the start of a later frame.
        Assert.Equal("", GameDataManager.GetGameData<string>("buluo_name"));
        Assert.Equal(0, Int("day"));
        Wait(0.1f);
        Assert.True(Shown("GameMenu_Panel/Button_GamePlay"));
        Assert.False(Shown("GamePlay_Panel"));
    }

    [Fact]
    public void Settings()
    {
        Begin("夏日");
        const string panel = "GamePlay_Panel/BuLuoZhanLi_Button/XiTong_Button/XiTong_Info_Panel";
        Press("GamePlay_Panel/BuLuoZhanLi_Button/XiTong_Button");
        AudioSource music = GameObject.Find("GameMusicManager").GetComponent<AudioSource>();
        // Toggling stores 1 for off: music 1 mutes the source, and sound 1 sets the NGUI volume to
        // 0. Toggling again stores 0 and restores 1.
        Host.Run("toggle " + panel + "/Music_Toggle");
        Assert.Equal(1, Int("setting_music"));
        Assert.True(music.mute);
        Host.Run("toggle " + panel + "/Music_Toggle");
        Assert.Equal(0, Int("setting_music"));
        Assert.False(music.mute);
        Host.Run("toggle " + panel + "/Sound_Toggle");
        Assert.Equal(1, Int("setting_soundEffect"));
        Assert.Equal(0, NGUITools.soundVolume);
        Host.Run("toggle " + panel + "/Sound_Toggle");
        Assert.Equal(0, Int("setting_soundEffect"));
        Assert.Equal(1, NGUITools.soundVolume);
        Press(panel + "/Close_Button");
        Assert.False(Shown(panel));
        Press("GamePlay_Panel/BuLuoZhanLi_Button/XiTong_Button");
        // The music is left off, and after Host.Launch the new scene's music source must start
        // muted.
        Host.Run("toggle " + panel + "/Music_Toggle");
        Host.Launch();
        Assert.True(GameObject.Find("GameMusicManager").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void Music()
    {
        GameObject manager = GameObject.Find("GameMusicManager");
        AudioSource source = manager.GetComponent<AudioSource>();
        GameMusicManager music = manager.GetComponent<GameMusicManager>();
        // The first clip must be one of the six menu tracks, at index 0 to 5.
        int track = Array.IndexOf(music.audios, source.clip);
        Assert.InRange(track, 0, 5);
        for (int i = 1; i <= 6; i++)
        {
            // Each time a track ends, the next one in order, modulo the six menu clips, must start
            // 2.9 to 3.1 s later, which is about 60 frames.
            float ended = FramesUntil(() => !source.isPlaying);
            Assert.InRange(FramesUntil(() => source.isPlaying) - ended, 2.9f, 3.1f);
            Assert.Equal(music.audios[(track + i) % 6], source.clip);
        }
        // Battle music (clip 8) plays at once. PlayOneMusicInSeconds must return to a menu clip 3
        // to 3.1 s after the call.
        music.PlayBattleMusic();
        Assert.Equal(music.audios[8], source.clip);
        Assert.True(source.isPlaying);
        float asked = Time.time;
        music.PlayOneMusicInSeconds();
        FramesUntil(() => source.clip != music.audios[8]);
        Assert.InRange(Time.time - asked, 3f, 3.1f);
        Assert.InRange(Array.IndexOf(music.audios, source.clip), 0, 5);
        // After the current clip ends, the game-over clip (7) must follow about 3 s later.
        music.PlayGameOverInSeconds();
        float gameOver = FramesUntil(() => !source.isPlaying);
        Assert.InRange(FramesUntil(() => source.isPlaying) - gameOver, 2.9f, 3.1f);
        Assert.Equal(music.audios[7], source.clip);
    }

    /// <summary>
    /// Runs frames until the condition holds, up to 2000 frames (100 s of game time). It fails if
    /// the condition never holds and returns the game time reached, so the difference between two
    /// calls is a duration in seconds.
    /// </summary>
    static float FramesUntil(Func<bool> condition)
    {
        for (int frames = 0; frames < 2000 && !condition(); frames++)
        {
            EngineLoop.RunFrame();
        }
        Assert.True(condition());
        return Time.time;
    }

    [Fact]
    public void Help()
    {
        Begin("夏日");
        // The help panel opens on the first tip, and OK hides it.
        Press("GamePlay_Panel/Question_Button");
        Assert.Equal(GameTextManager.gameTips[0], Text("GamePlay_Panel/Tips_Panel/Tips_Label"));
        Press("GamePlay_Panel/Tips_Panel/OK_Button");
        Assert.False(Shown("GamePlay_Panel/Tips_Panel"));
    }

    [Fact]
    public void Popups()
    {
        Begin("夏日");
        // Two messages sent at once are shown one at a time under PopUI. The first is still there
        // after 2.4 s, and Popup reports nothing by 2.6 s.
        GameDataManager.mainUI.SetPopInfo("第一条");
        GameDataManager.mainUI.SetPopInfo("第二条");
        Assert.Equal(1, Host.Find("PopUI").childCount);
        Assert.Equal("第一条", Popup());
        Wait(2.4f);
        Assert.Equal("第一条", Popup());
        Wait(0.2f);
        Assert.Null(Popup());
    }

    [Fact]
    public void MonthPlanClock()
    {
        Begin("夏日");
        Press(NextDayButton);
        const string marker = NextDayButton + "/NextYear_ZhanLueZhong";
        // After the day starts, the marker text gains a dot roughly every 0.85 s, up to three.
        Assert.True(Shown(marker));
        Assert.Equal("经营中.", Text(marker));
        Wait(0.85f);
        Assert.Equal("经营中..", Text(marker));
        Wait(0.85f);
        Assert.Equal("经营中...", Text(marker));
        // About 2.8 s into the day, a reputation written straight to the save shows on the label
        // without any press.
        Save(999, "buluo_shengwang");
        Wait(1.1f);
        Assert.Equal("999", Text("GamePlay_Panel/ShengWang_Label"));

        // Asking for action panel 3 clones BuLuoEvent_3 under BuLuoEvents with its notice panel
        // shown.
        NextYear_ActionManager.GetInstance().SetActionPanelActive(3);
        Assert.True(Shown("BuLuoEvents/BuLuoEvent_3(Clone)/GameEvenNotify_Panel"));
    }

    [Fact]
    public void EventNotice()
    {
        Begin("夏日");
        GameObject notice = NextYear_ActionManager.GetInstance().SetActionPanelActive(0);
        // SetUI fills the title and text of the cloned notice. OK destroys the whole BuLuoEvent_0
        // clone, not only the panel.
        notice.transform.Find("GameEvenNotify_Panel").GetComponent<GameEvenNotify_Panel>().SetUI("标题", "内容");
        Host.Run("");
        Assert.Equal("标题", Text("BuLuoEvents/BuLuoEvent_0(Clone)/GameEvenNotify_Panel/Title_Label"));
        Assert.Equal("内容", Text("BuLuoEvents/BuLuoEvent_0(Clone)/GameEvenNotify_Panel/Info_Label"));
        Press("BuLuoEvents/BuLuoEvent_0(Clone)/GameEvenNotify_Panel/OK_Button");
        Assert.Null(Host.Find("BuLuoEvents/BuLuoEvent_0(Clone)"));
    }

    [Fact]
    public void StoryEnding()
    {
        Begin("夏日");
        Host.Find("BuLuoEvents/NextYear_Action_JuQing_Panel").gameObject.SetActive(true);
        Host.Run("");
        Press("BuLuoEvents/NextYear_Action_JuQing_Panel/OK_Button");
        Press("BuLuoEvents/NextYear_Action_JuQingResult_Panel/Share_Button");
        // Going through the story panels in order ends on the bankruptcy text.
        Assert.Equal("非常不幸，因为经营不善，只能宣布破产。请重新来过～", Text("BuLuoEvents/NextYear_Action_JuQingEnd_Panel/Info_Label"));
        Press(NextDayButton);
        GameObject oldScene = GameObject.Find("UI Root");
        Host.Find("BuLuoEvents/NextYear_Action_JuQingEnd_Panel/Return_Button").GetComponent<UIButton>().Press();
        Assert.False(Shown("GamePlay_Panel"));
        Assert.True(Shown("GameMenu_Panel"));
        // The save is reset before the reload, so day reads 0 right after the press.
        Assert.Equal(0, Int("day"));
        Wait(0.1f);
        // The engine's == is used because a destroyed object compares equal to null. After the
        // wait, the scene load has destroyed the old UI Root, and the new scene's date label is
        // empty.
        Assert.True(oldScene == null);
        Assert.Equal("", Text("GamePlay_Panel/Date_Label"));
    }

    [Fact]
    public void SummaryDetails()
    {
        const string container = "BuLuoEvents/NextYear_Action_ZongJie";
        // Runs without Begin. Left and Right keep the details panel open. OK turns the details
        // panel off and the summary panel back on, while the container itself stays hidden.
        Host.Find(container + "/NextYear_Action_ZongJieDetails_Panel").gameObject.SetActive(true);
        Host.Run("");
        Press(container + "/NextYear_Action_ZongJieDetails_Panel/Left_Button");
        Press(container + "/NextYear_Action_ZongJieDetails_Panel/Right_Button");
        Assert.True(Shown(container + "/NextYear_Action_ZongJieDetails_Panel"));
        Press(container + "/NextYear_Action_ZongJieDetails_Panel/OK_Button");
        Assert.False(Host.Find(container + "/NextYear_Action_ZongJieDetails_Panel").gameObject.activeSelf);
        Assert.True(Host.Find(container + "/NextYear_Action_ZongJie_Panel").gameObject.activeSelf);
        Assert.False(Shown(container));
    }

    [Fact]
    public void Saves()
    {
        // The prefs file must contain neither the keys nor the values in readable form.
        GameDataManager.SaveGameData(7, "测试_int");
        GameDataManager.SaveGameData("夏日网咖", "测试_string");
        GameDataManager.SaveGameData(1.5f, "测试_float");
        GameDataManager.SaveGameData(true, "测试_bool");
        string file = Environment.GetEnvironmentVariable("CAFE_PREFS_FILE");
        string text = File.ReadAllText(file);
        Assert.DoesNotContain("测试", text);
        Assert.DoesNotContain("夏日网咖", text);

        string copy = file + ".copy";
        File.Copy(file, copy);
        // Reading through a copy of the file must return all four values. An absent key gives 0,
        // an empty string, 0f and false.
        Environment.SetEnvironmentVariable("CAFE_PREFS_FILE", copy);
        Assert.Equal(7, GameDataManager.GetGameData<int>("测试_int"));
        Assert.Equal("夏日网咖", GameDataManager.GetGameData<string>("测试_string"));
        Assert.Equal(1.5f, GameDataManager.GetGameData<float>("测试_float"));
        Assert.True(GameDataManager.GetGameData<bool>("测试_bool"));
        Assert.Equal(0, GameDataManager.GetGameData<int>("无"));
        Assert.Equal("", GameDataManager.GetGameData<string>("无"));
        Assert.Equal(0f, GameDataManager.GetGameData<float>("无"));
        Assert.False(GameDataManager.GetGameData<bool>("无"));

        // Under another crypto key the stored int reads as 0. Host.Launch must bring back the key
        // the data was written with, so 7 reads again.
        ObscuredPrefs.CryptoKey = "another key";
        Assert.Equal(0, GameDataManager.GetGameData<int>("测试_int"));
        Host.Launch();
        Assert.Equal(7, GameDataManager.GetGameData<int>("测试_int"));
    }
}
