/*
 * Start menu that starts the intro story when its button is pressed. If a save already has a
 * buluo_name and the isFirstTime flag, it instead hides itself and shows GamePlay_Panel directly.
 */
using UnityEngine;

public class GameMenuManager : MonoBehaviour
{
    UIButton btn_GamePlay;

    // Start is called before the first frame update
    void Start()
    {
        btn_GamePlay = transform.Find("Button_GamePlay").GetComponent<UIButton>();

        EventDelegate btn_GamePlayDlg = new EventDelegate(this, "ClickBtn_GamePlay");
        btn_GamePlay.onClick.Add(btn_GamePlayDlg);

        // Both checks together require a stored name of at least one character. The isFirstTime
        // flag is set by GameDataManager on its first run.
        if (GameDataManager.GetGameData<string>("buluo_name") != "" && GameDataManager.GetGameData<string>("buluo_name").Length > 0)
        {
            if (GameDataManager.GetGameData<bool>("isFirstTime") == true)
            {
                gameObject.SetActive(false);
                transform.parent.Find("GamePlay_Panel").gameObject.SetActive(true);
            }
        }



    }


    public void ClickBtn_GamePlay()
    {
        // The menu hides itself rather than being destroyed.
        gameObject.SetActive(false);
        UIRootManager.GetInstance().openLabel("GameStartStory_Panel");
    }
}
