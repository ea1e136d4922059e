/*
 * Wires the story panel's "Skip_Button" to a handler that sends the player either to the sibling
 * name-entry label or straight to "GamePlay_Panel", based on saved data.
 */
using UnityEngine;

public class GameStartStoryPanelManager : MonoBehaviour
{
    private UIButton btn_Skip;

    // Start is called before the first frame update
    void Start()
    {
        btn_Skip = transform.Find("Skip_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate = new EventDelegate(this, "ClickBtn_Skip");
        btn_Skip.onClick.Add(eventDelegate);
    }

    public void ClickBtn_Skip()
    {
        // The name step is shown when no name is saved (empty string) or "isFirstTime" is false,
        // so only a saved name with "isFirstTime" true goes straight to gameplay.
        if (GameDataManager.GetGameData<string>("buluo_name") == "" || GameDataManager.GetGameData<bool>("isFirstTime") == false)
        {
            gameObject.SetActive(false);
            transform.parent.Find("Name_Label").gameObject.SetActive(true);
            return;
        }
        transform.parent.gameObject.SetActive(false);
        UIRootManager.GetInstance().openLabel("GamePlay_Panel");
    }
}
