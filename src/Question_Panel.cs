/*
 * Help panel with a single OK button that deactivates it instead of destroying it, so the same
 * object can be shown again.
 */
using UnityEngine;

public class Question_Panel : MonoBehaviour
{
    private UIButton btn_OK;

    // Use this for initialization
    void Start()
    {
        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate ed = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(ed);
    }

    #region 按钮事件回调函数

    /// <summary>
    /// 单击"确定"按钮。
    /// </summary>
    void ClickBtn_OK()
    {
        gameObject.SetActive(false);
    }

    #endregion

}
