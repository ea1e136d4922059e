/*
 * Settings panel: Close hides it, and two toggle callbacks read the firing NGUI toggle through
 * UIToggle.current and store a 1 or 0 flag. The music toggle then asks the music manager to apply
 * the setting, while the sound toggle sets NGUI's sound volume directly.
 */
using UnityEngine;

public class SheZhi_Info_Panel : MonoBehaviour
{
    private UIButton btn_Close;

    //Shezhi Panel
    public GameMusicManager gameMusicManager;

    // Use this for initialization
    void Start()
    {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate ed = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(ed);
    }

    /// <summary>
    /// 单击“关闭”按钮。
    /// </summary>
    void ClickBtn_Close()
    {
        gameObject.SetActive(false);
    }

    public void OnToggle_Music()
    {
        if (UIToggle.current.value == true)
        {
            GameDataManager.SaveGameData(1, "setting_music");
        }
        else
        {
            GameDataManager.SaveGameData(0, "setting_music");
        }
        // Called after saving, so the new flag is already stored when the manager runs.
        gameMusicManager.SetGameMusic();
    }
    public void OnToggle_Sound()
    {
        // A checked sound toggle saves 1 and sets the volume to 0; an unchecked one saves 0 and
        // sets the volume to 1.
        if (UIToggle.current.value == true)
        {
            GameDataManager.SaveGameData(1, "setting_soundEffect");
            NGUITools.soundVolume = 0;
        }
        else
        {
            GameDataManager.SaveGameData(0, "setting_soundEffect");
            NGUITools.soundVolume = 1;
        }
    }
}
