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
    protected Play()
    {
        Environment.SetEnvironmentVariable("CAFE_PREFS_FILE", Path.Combine(Path.GetTempPath(), "cafe-test-" + Guid.NewGuid() + ".prefs"));
        Host.Launch();
    }

    protected static void Press(string path)
    {
        Assert.Equal("", Host.Run("click " + path));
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

    protected static int Int(string key)
    {
        return GameDataManager.GetGameData<int>(key);
    }
}
