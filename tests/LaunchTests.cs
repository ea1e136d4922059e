using Xunit;

public class LaunchTests : Play
{
    [Fact]
    public void FirstLaunchCreatesTheSaveAndShowsTheMenu()
    {
        Assert.Equal(1, Int("year"));
        Assert.Equal(1, Int("month"));
        Assert.Equal(0, Int("day"));
        Assert.Equal(10, Int("buluo_shengwang"));
        Assert.Equal(10, Int("buluo_zhaoPin_list_totalNum"));
        Assert.True(Shown("GameMenu_Panel/Button_GamePlay"));
    }
}
