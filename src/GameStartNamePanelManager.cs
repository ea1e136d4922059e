/*
 * Runs the name-entry panel: its "Skip_Button" saves the typed text under "buluo_name", hides this
 * panel and its parent, then opens "GamePlay_Panel".
 */
using UnityEngine;

public class GameStartNamePanelManager : MonoBehaviour
{
    private UIButton btn_Enter;

    public UIInput name_Input;

    // Start is called before the first frame update
    void Start()
    {
        btn_Enter = transform.Find("Skip_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate = new EventDelegate(this, "ClickBtn_Enter");
        btn_Enter.onClick.Add(eventDelegate);
    }

    public void ClickBtn_Enter()
    {
        GameDataManager.SaveGameData(name_Input.value, "buluo_name");
        gameObject.SetActive(false);
        // The sibling "Story_Label" is switched back on before the parent is hidden, so it is the
        // one showing whenever the parent is next opened.
        transform.parent.Find("Story_Label").gameObject.SetActive(true);
        transform.parent.gameObject.SetActive(false);
        UIRootManager.GetInstance().openLabel("GamePlay_Panel");
    }

    public void OnInputVauleChanged()
    {
    }
}
