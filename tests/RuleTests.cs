/*
 * Each test drives one rule of the game through the helpers of Play. The constructor moves every
 * test past the menu and story into a running game. A test then writes game data with Save,
 * presses the next-day button or a panel button, and checks stored keys, labels and popups. The
 * order matters: values are saved before the press so that the press reads them. Tests share one
 * host and run one at a time, so each test first moves the game into the state it needs.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The rules the jobs rest on, grouped by job.
/// </summary>
public class RuleTests : Play
{
    public RuleTests()
    {
        // Every test starts in play under this name, which TheGameOverAdContinuesTheGame expects
        // to find again after the ad.
        Begin("夏日");
    }

    // Next day

    [Fact]
    public void VisitorsBeyondTheComputerStockAreLost()
    {
        // With reputation 100 and a single type-2 computer, the asserts below expect ten visitors
        // for the day.
        Save(100, "buluo_shengwang");
        Save(1, "buluo_device_num_2");
        Press(NextDayButton);
        // The number served is found from the month's computer income divided by that device's
        // earning. For example, income equal to one earning gives served = 1, so 9 visitors are
        // lost, water counts 1 and money goes from 2000 to 2020.
        int served = Int("buluo_dianNaoMonth") / GameTextManager.device_earn[2];
        Assert.InRange(served, 0, 1);
        Assert.Equal(10 - served, Int("buluo_liushiToday"));
        Assert.Equal(served, Int("buluo_waterMonth"));
        Assert.Equal(2000 + served * 20, Int("buluo_moneyTotal"));
        Assert.NotNull(Popup());
    }

    [Fact]
    public void FoodStockNeverDropsBelowZero()
    {
        // High reputation and 100 of devices 0 to 2 bring enough visitors to use up single units
        // of food.
        Save(1000, "buluo_shengwang");
        for (int i = 0; i < 3; i++)
        {
            Save(100, "buluo_device_num_" + i);
        }
        for (int i = 0; i < 13; i++)
        {
            Save(1, "buluo_food_num_" + i);
        }
        Press(NextDayButton);
        Assert.All(Enumerable.Range(1, 12), i => Assert.InRange(Int("buluo_food_num_" + i), 0, 1));
        // Food 0 is expected to stay at 1, unlike foods 1 to 12.
        Assert.Equal(1, Int("buluo_food_num_0"));
    }

    [Fact]
    public void AnExpiredContractRemovesThePlayerAndPacksTheList()
    {
        Sign("甲", 50, 10);
        // The middle player has one day left, so the next day ends this contract.
        Sign("乙", 50, 1);
        Sign("丙", 50, 10);
        Press(NextDayButton);
        Assert.Equal(2, Int("buluo_zhaoPin_me_totalNum"));
        // The third player moves from slot 2 into slot 1, leaving no gap in the list.
        Assert.Equal("丙", GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_1"));
        Assert.Equal(new[] { 9, 10 }, new[] { Int("buluo_zhaoPin_me_dayLeft_0"), Int("buluo_zhaoPin_me_dayLeft_1") });
        // The freed last slot is expected to read as an empty name.
        Assert.Equal("", GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_2"));
    }

    // Buying

    [Fact]
    public void ThePriceExactlyBuysOneShortIsRefused()
    {
        Press("GamePlay_Panel/Gate_Button");
        Save(999, "buluo_moneyTotal");
        // The first device on the Gate panel is device 3, priced at 1000: money 1000 buys it and
        // leaves 0.
        Press("Device_Info_Panel(Clone)/Grid/Device_InfoElement(Clone)/Buy_Button");
        Assert.Equal("资金不足，无法购买", Popup());
        // A refused purchase changes neither money nor stock.
        Assert.Equal(new[] { 999, 0 }, new[] { Int("buluo_moneyTotal"), Int("buluo_device_num_3") });
        Save(1000, "buluo_moneyTotal");
        Press("Device_Info_Panel(Clone)/Grid/Device_InfoElement(Clone)/Buy_Button");
        Assert.Equal(new[] { 0, 1 }, new[] { Int("buluo_moneyTotal"), Int("buluo_device_num_3") });
        Assert.Equal("0元", Text("Device_Info_Panel(Clone)/MoneyTotal_Label"));
    }

    // Recruit and fire

    [Fact]
    public void NoEighthPlayer()
    {
        for (int i = 0; i < 7; i++)
        {
            Sign("选手" + i, 50, 100);
        }
        Press("GamePlay_Panel/DianJing_Button");
        Press("Department_Info_Panel(Clone)/GoToZhaoPin_Button");
        // With seven players signed, Hire is refused at once and the hire panel never opens.
        Press("Department_people_Info_Panel(Clone)/Grid/Department_people_InfoElement(Clone)[0]/Hire_Button");
        Assert.Equal("网咖战队最多只能拥有7名职业选手", Popup());
        Assert.False(Shown("Department_people_Info_Panel(Clone)/Hire_Panel"));
    }

    [Fact]
    public void TheFeeExactlySignsOneShortIsRefused()
    {
        Press("GamePlay_Panel/DianJing_Button");
        Press("Department_Info_Panel(Clone)/GoToZhaoPin_Button");
        // The fee is read from the first candidate, so the test does not depend on the generated
        // list.
        int fee = Int("buluo_zhaoPin_list_salary_0");
        Save(fee - 1, "buluo_moneyTotal");
        Press("Department_people_Info_Panel(Clone)/Grid/Department_people_InfoElement(Clone)[0]/Hire_Button");
        Press("Department_people_Info_Panel(Clone)/Hire_Panel/Yes_Button");
        // After a refusal the hire panel stays open, which is why Yes can be pressed again without
        // pressing Hire.
        Assert.Equal("网咖资金不足，无法签约该职业选手", Popup());
        // A refusal leaves money, team size and the 10 candidates unchanged.
        Assert.Equal(new[] { fee - 1, 0, 10 }, new[] { Int("buluo_moneyTotal"), Int("buluo_zhaoPin_me_totalNum"), Int("buluo_zhaoPin_list_totalNum") });
        Save(fee, "buluo_moneyTotal");
        Press("Department_people_Info_Panel(Clone)/Hire_Panel/Yes_Button");
        // Signing moves a candidate from the list (10 to 9) to the team (0 to 1).
        Assert.Equal(new[] { 0, 1, 9 }, new[] { Int("buluo_moneyTotal"), Int("buluo_zhaoPin_me_totalNum"), Int("buluo_zhaoPin_list_totalNum") });
    }

    [Fact]
    public void RemovingAnEmptySlotChangesNothing()
    {
        Sign("甲", 50, 10);
        Sign("乙", 60, 10);
        // Slot 4 is past the two signed players; count, names and skills must stay as they were.
        GameDataManager.mainUI.RemovePeopleElement_me(4);
        Assert.Equal(2, Int("buluo_zhaoPin_me_totalNum"));
        Assert.Equal("乙", GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_1"));
        Assert.Equal(60, Int("buluo_zhaoPin_me_skill_1_1"));
    }

    // Events

    [Fact]
    public void AMissingMopOrAirConditionerCostsReputation()
    {
        // Each case pairs a device index with the start of the expected message.
        foreach (var (missing, text) in new[] { (5, "因为没有拖把"), (3, "因为没有空调") })
        {
            for (int i = 3; i <= 5; i++)
            {
                // Only the device under test is set to 0; the other two of devices 3 to 5 are set
                // to 1.
                Save(i == missing ? 0 : 1, "buluo_device_num_" + i);
            }
            // Two thefts already count as this month's limit, so the event that opens is the
            // reputation check and not a theft.
            Save(2, "stealTimesMonth");
            Save(500, "buluo_shengwang");
            NextDayUntilEvent();
            Assert.StartsWith(text, Text(Event + "/Info_Label"));
            // A missing item costs 100 of the 500 reputation.
            Assert.Equal(400, Int("buluo_shengwang"));
            // The panel is closed before the next case looks for a new event.
            Press(Event + "/Btn_1_Button");
        }
    }

    [Fact]
    public void EverythingStockedGainsReputation()
    {
        // Every device (0 to 6) and every food (0 to 12) is stocked, and thefts are blocked as
        // above.
        for (int i = 0; i < 7; i++)
        {
            Save(100, "buluo_device_num_" + i);
        }
        for (int i = 0; i < 13; i++)
        {
            Save(100, "buluo_food_num_" + i);
        }
        Save(2, "stealTimesMonth");
        NextDayUntilEvent();
        Assert.Equal("网咖拥有了全部的设备和饮食，完全满足玩家的所有需求，口碑增加了100点。", Text(Event + "/Info_Label"));
        Assert.Equal(110, Int("buluo_shengwang"));
    }

    [Fact]
    public void TheftsStopAtTwoAMonthAndAnAdReturnsTheStock()
    {
        for (int i = 3; i <= 5; i++)
        {
            Save(10, "buluo_device_num_" + i);
        }
        NextDayUntilEvent();
        Assert.Equal("小偷行窃", Text(Event + "/Title_Label"));
        int stock = Enumerable.Range(3, 3).Sum(i => Int("buluo_device_num_" + i));
        // Devices 3 to 5 start at 30 together, and a theft is expected to take between 1 and 3 of
        // them.
        Assert.InRange(stock, 27, 29);
        Wait(2.6f);
        Press(Event + "/Btn_2_Button");
        Assert.Equal(30, Enumerable.Range(3, 3).Sum(i => Int("buluo_device_num_" + i)));
        // The popup states how many items the ad returned, 30 minus the stock after the theft.
        Assert.StartsWith("通过观看广告，返还失窃的" + (30 - stock), Popup());
        NextDayUntilEvent();
        Press(Event + "/Btn_1_Button");
        // The second theft brings the monthly counter to its limit of 2.
        Assert.Equal(2, Int("stealTimesMonth"));
        for (int day = 0; day < 100; day++)
        {
            // Holding the day at 1 keeps the month from ending and resetting the counter, so no
            // further theft event may open.
            Save(1, "day");
            Press(NextDayButton);
            Assert.Null(Host.Find(Event));
        }
    }

    [Fact]
    public void NoReputationForcesTheAdEvent()
    {
        // On day 1 with reputation 0, the next day must open the no-reputation event.
        Save(0, "buluo_shengwang");
        Save(1, "day");
        Press(NextDayButton);
        Assert.Equal("口碑全无", Text(Event + "/Title_Label"));
        Press(Event + "/Btn_1_Button");
        // The ad button sets reputation to 10 and closes the panel.
        Assert.Equal(10, Int("buluo_shengwang"));
        Assert.Equal("通过观看广告，网咖口碑恢复至10点", Popup());
        Assert.Null(Host.Find(Event));
    }

    [Fact]
    public void Day15OfYearOneAnnouncesTheTournamentEvenWithoutReputation()
    {
        // A fresh game is in year 1, and moving from day 14 to 15 opens the tournament notice.
        Save(14, "day");
        Save(0, "buluo_shengwang");
        Press(NextDayButton);
        Assert.Equal("电竞大赛", Text(Event + "/Title_Label"));
        Assert.StartsWith("全国网咖电竞大赛，将在12月后正式展开。", Text(Event + "/Info_Label"));
        // The notice can only be closed; it has no second button.
        Assert.False(Shown(Event + "/Btn_2_Button"));
        Press(Event + "/Btn_1_Button");
        Assert.Null(Host.Find(Event));
    }

    // Tournament

    [Fact]
    public void EachGameIsWonOnThatGamesSkill()
    {
        for (int i = 0; i < 5; i++)
        {
            // Skill 0 for every game means only the values written in the loop decide a match.
            Sign("选手" + i, 0, 300);
        }
        var seen = new System.Collections.Generic.HashSet<int>();
        // Matches repeat until each of the four games has come up, giving up after 300 tries.
        for (int tries = 0; tries < 300 && seen.Count < 4; tries++)
        {
            Match(100);
            // The game of the day is found by looking for its name in the event text.
            int game = Enumerable.Range(0, 4).First(g => Text(Event + "/Info_Label").Contains("今日比赛的项目是：" + GameTextManager.gameName[g]));
            for (int i = 0; i < 5; i++)
            {
                for (int skill = 1; skill <= 4; skill++)
                {
                    // Skill key 1 to 4 belongs to game index 0 to 3, so only the skill of today's
                    // game is set to 99.
                    Save(skill == game + 1 ? 99 : 0, "buluo_zhaoPin_me_skill_" + skill + "_" + i);
                }
            }
            Press(Event + "/Btn_1_Button");
            Assert.Contains("恭喜我方获得胜利", Text(Event + "/Info_Label"));
            Press(Event + "/Btn_1_Button");
            seen.Add(game);
        }
        Assert.Equal(4, seen.Count);
    }

    [Fact]
    public void ALossTakesAFifthOrAllUnderTen()
    {
        // No players are signed here, so the match is lost.
        Match(100);
        Press(Event + "/Btn_1_Button");
        Assert.EndsWith("很不幸我方失败，口碑因此降低了20点。", Text(Event + "/Info_Label"));
        // A loss at 100 takes a fifth: 100 − 20 = 80.
        Assert.Equal(80, Int("buluo_shengwang"));
        Press(Event + "/Btn_1_Button");
        Match(9);
        Press(Event + "/Btn_1_Button");
        Assert.EndsWith("口碑因此降低了9点。", Text(Event + "/Info_Label"));
        // Below ten the whole reputation goes: 9 − 9 = 0.
        Assert.Equal(0, Int("buluo_shengwang"));
    }

    [Fact]
    public void AvoidingTakesATenthAndShowsAtLeastOne()
    {
        Match(100);
        Press(Event + "/Btn_2_Button");
        Assert.Equal("由于我方选择了避战弃权，因此被判比赛负，口碑因此降低了10点。", Text(Event + "/Info_Label"));
        // Avoiding takes a tenth: 100 − 10 = 90.
        Assert.Equal(90, Int("buluo_shengwang"));
        Assert.False(Shown(Event + "/Btn_2_Button"));
        Press(Event + "/Btn_1_Button");
        Match(0);
        Press(Event + "/Btn_2_Button");
        Assert.EndsWith("口碑因此降低了1点。", Text(Event + "/Info_Label"));
        // At 0 the shown loss is 1 and the stored value drops to −1.
        Assert.Equal(-1, Int("buluo_shengwang"));
    }

    // Month end

    static void MonthEnd(int money)
    {
        // Day 30 makes the next press close the month, and water 100 plus electricity 200 make a
        // bill of 300.
        Save(0, "buluo_shengwang");
        Save(30, "day");
        Save(100, "buluo_waterMonth");
        Save(200, "buluo_dianMonth");
        Save(money, "buluo_moneyTotal");
        Press(NextDayButton);
    }

    [Fact]
    public void ExactlyNoMoneyLeftIsNotGameOverAndTheCountersReset()
    {
        // Money 300 pays the bill of 300 and leaves exactly 0.
        MonthEnd(300);
        Assert.Equal(0, Int("buluo_moneyTotal"));
        Assert.True(Shown(Summary + "/GameNotOver"));
        Assert.False(Shown(Summary + "/GameOver"));
        Assert.All(new[] { "buluo_moneyMonth", "buluo_waterMonth", "buluo_dianMonth", "buluo_zhaolanMonth", "buluo_liushiMonth", "stealTimesMonth" }, key => Assert.Equal(0, Int(key)));
        Press(Summary + "/GameNotOver/OK_Button");
        Assert.Null(Host.Find(Summary));
        Press(NextDayButton);
        // Closing the summary lets the game go on into the next month.
        Assert.Equal("1年2月1日", Text("GamePlay_Panel/Date_Label"));
        Assert.Equal(0, Int("buluo_moneyTotal"));
    }

    [Fact]
    public void BelowZeroIsGameOverAndOkStartsANewGame()
    {
        // Money 299 leaves −1 after the bill of 300, which means game over.
        MonthEnd(299);
        Assert.True(Shown(Summary + "/GameOver"));
        Assert.Equal("-1元", Text(Summary + "/MoneyTotal_Label"));
        Press(Summary + "/GameOver/OK_Button");
        // OK on game over wipes the save: empty name and the starting 2000.
        Assert.Equal("", GameDataManager.GetGameData<string>("buluo_name"));
        Assert.Equal(2000, Int("buluo_moneyTotal"));
        // The menu is checked only after a short wait.
        Wait(0.1f);
        Assert.True(Shown("GameMenu_Panel/Button_GamePlay"));
    }

    [Fact]
    public void TheGameOverAdContinuesTheGame()
    {
        // Money 0 leaves −300 after the bill, so the game-over view opens.
        MonthEnd(0);
        Press(Summary + "/GameOver/Ads_Button");
        // The ad restores 2000 money and reputation 10, and then hides its own button.
        Assert.Equal(new[] { 2000, 10 }, new[] { Int("buluo_moneyTotal"), Int("buluo_shengwang") });
        Assert.True(Shown(Summary + "/GameOver/WatchedAds"));
        Assert.False(Shown(Summary + "/GameOver/Ads_Button"));
        // The main label shows the money with a thousands separator.
        Assert.Equal("2,000元", Text("GamePlay_Panel/MoneyTotal_Label"));
        Press(Summary + "/GameOver/WatchedAds/Close_Button");
        Assert.Null(Host.Find(Summary));
        Assert.Equal("夏日", GameDataManager.GetGameData<string>("buluo_name"));
        Assert.True(Shown("GamePlay_Panel/NextYear_Button"));
    }

    // Begin a game

    [Fact]
    public void AnEmptyNameIsKept()
    {
        // Restart goes through its warning before the menu comes back.
        Press("GamePlay_Panel/Restart_Button");
        Press("GamePlay_Panel/RestartWarning(Clone)/OK_Button");
        Wait(0.1f);
        Begin("");
        // An empty name is stored as given, and the label shows "网咖" in its place.
        Assert.Equal("网咖", Text("GamePlay_Panel/BuLuoName_Label"));
    }
}
