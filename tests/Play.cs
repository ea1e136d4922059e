using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game on a fresh, empty save and plays it through the example host.
/// </summary>
public abstract class Play
{
    protected const string NextDayButton = "GamePlay_Panel/NextYear_Button";
    protected const string Event = "NextYear_Action_Shijian_Panel(Clone)";
    protected const string Summary = "NextYear_Action_ZongJie_Panel(Clone)";

    protected Play()
    {
        Environment.SetEnvironmentVariable("CAFE_PREFS_FILE", Path.Combine(Path.GetTempPath(), "cafe-test-" + Guid.NewGuid() + ".prefs"));
        Host.Launch();
    }

    protected static void Press(string path)
    {
        Assert.Equal("", Host.Run("click " + path));
    }

    protected static void Wait(float seconds)
    {
        Host.Run("wait " + seconds);
    }

    protected static string Text(string path)
    {
        return Host.Find(path).GetComponent<UILabel>().text;
    }

    protected static bool Shown(string path)
    {
        Transform found = Host.Find(path);
        return found != null && found.gameObject.activeInHierarchy;
    }

    protected static string Popup()
    {
        return Shown("PopUI/Panel_ui_popInfo(Clone)") ? Text("PopUI/Panel_ui_popInfo(Clone)/Info_Label") : null;
    }

    protected static int Int(string key)
    {
        return GameDataManager.GetGameData<int>(key);
    }

    protected static void Save(int value, string key)
    {
        GameDataManager.SaveGameData(value, key);
    }

    /// <summary>
    /// Menu, story and name panel, as a new player goes through them.
    /// </summary>
    protected static void Begin(string name)
    {
        Press("GameMenu_Panel/Button_GamePlay");
        Press("GameStartStory_Panel/Story_Label/Skip_Button");
        Assert.Equal("", Host.Run("type GameStartStory_Panel/Name_Label/Name_Input " + name));
        Press("GameStartStory_Panel/Name_Label/Skip_Button");
    }

    /// <summary>
    /// Signs a player as the recruit panel does.
    /// </summary>
    protected static void Sign(string name, int skill, int dayLeft)
    {
        GameDataManager.mainUI.AddPeopleElement_me(name, skill, skill, skill, skill, 1000, dayLeft);
    }

    /// <summary>
    /// Plays day 14 to 15 of year 2, the day of a match.
    /// </summary>
    protected static void Match(int reputation)
    {
        Save(2, "year");
        Save(14, "day");
        Save(reputation, "buluo_shengwang");
        Press(NextDayButton);
        Assert.Equal("迎战", Text(Event + "/Btn_1_Button/Label"));
    }

    /// <summary>
    /// Plays next days from day 1 of the month until an event panel opens.
    /// </summary>
    protected static void NextDayUntilEvent()
    {
        for (int tries = 0; tries < 300 && !Shown(Event); tries++)
        {
            Save(1, "day");
            Press(NextDayButton);
        }
        Assert.True(Shown(Event));
    }
}
