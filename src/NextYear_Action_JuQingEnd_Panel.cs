/*
 * Shows a fixed bankruptcy message; its "Return_Button" hides this panel and "GamePlay_Panel",
 * opens "GameMenu_Panel", then creates, loads and restarts fresh game data in that sequence.
 */
using UnityEngine;

public class NextYear_Action_JuQingEnd_Panel : MonoBehaviour
{
    private UIButton btn_Return;
    public UILabel infoLabel;
    

    // Start is called before the first frame update
    void Start()
    {
        btn_Return = transform.Find("Return_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate = new EventDelegate(this, "ClickBtn_Return");
        btn_Return.onClick.Add(eventDelegate);
        SetInfo(0);
    }

    public void SetInfo(int num)
    {
        infoLabel.text = "非常不幸，因为经营不善，只能宣布破产。请重新来过～";
        
    }



    void ClickBtn_Return()
    {
        gameObject.SetActive(false);
        // GameObject.Find only returns active objects, so this depends on "GamePlay_Panel" still
        // being active when the button is pressed.
        GameObject.Find("GamePlay_Panel").SetActive(false);
        UIRootManager.GetInstance().openLabel("GameMenu_Panel");
        GameDataManager.CreateNewGameData();
        GameDataManager.LoadGameData();
        GameDataManager.ReStart();
    }
}
