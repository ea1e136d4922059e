/*
 * Confirmation dialog for restarting. Cancel only destroys the dialog, while OK destroys it,
 * reopens the main menu under UI Root, clears the saved name and then creates, loads and restarts
 * the game data in that order, the same sequence the game-over confirm in the month summary uses.
 */
using UnityEngine;

public class RestartWarning : MonoBehaviour
{
    #region 声明获取组件的变量
    
    private UIButton btn_Cancel;
    private UIButton btn_OK;

    // Use this for initialization
    void Start()
    {
        //获取组件==========================================================================
        btn_Cancel = transform.Find("Cancel_Button").GetComponent<UIButton>();
        EventDelegate ed = new EventDelegate(this, "Clickbtn_Cancel");
        btn_Cancel.onClick.Add(ed);

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        ed = new EventDelegate(this, "Clickbtn_OK");
        btn_OK.onClick.Add(ed);
    }
    #endregion

    #region 按钮事件回调函数
    void Clickbtn_Cancel()
    {
        Destroy(this.gameObject);
    }
    void Clickbtn_OK()
    {
        // Destroy is deferred to the end of the frame, so the menu and save calls below still run.
        Destroy(this.gameObject);
        UIRootManager.GetInstance().openLabel("GameMenu_Panel");//恢复主菜单并开启菜单按钮

        GameDataManager.SaveGameData("", "buluo_name");


        GameDataManager.CreateNewGameData();
        GameDataManager.LoadGameData();
        GameDataManager.ReStart();
    }
    #endregion
}
