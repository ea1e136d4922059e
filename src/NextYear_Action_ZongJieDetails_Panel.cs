/*
 * Detail view of the month summary whose only working action is OK: it hides itself, marks the
 * sibling summary panel active, then hides their common parent. Start binds the three buttons to
 * handlers by method name string.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextYear_Action_ZongJieDetails_Panel : MonoBehaviour
{
    private UIButton btn_OK;
    private UIButton btn_Left;
    private UIButton btn_Right;

    // Use this for initialization
    void Start()
    {
        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate ed = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(ed);

        btn_Left = transform.Find("Left_Button").GetComponent<UIButton>();
        ed = new EventDelegate(this, "ClickBtn_Left");
        btn_Left.onClick.Add(ed);

        btn_Right = transform.Find("Right_Button").GetComponent<UIButton>();
        ed = new EventDelegate(this, "ClickBtn_Right");
        btn_Right.onClick.Add(ed);
    }


    /// <summary>
    /// 单击"确定"按钮。
    /// </summary>
    void ClickBtn_OK()
    {
        gameObject.SetActive(false);
        // The sibling stays marked active even though its parent is hidden next, so it is what
        // appears when the parent is shown again.
        transform.parent.Find("NextYear_Action_ZongJie_Panel").gameObject.SetActive(true);
        transform.parent.gameObject.SetActive(false);
    }
    /// <summary>
    /// 单击"Left"按钮。
    /// </summary>
    void ClickBtn_Left()
    {

    }
    /// <summary>
    /// 单击"Right"按钮。
    /// </summary>
    void ClickBtn_Right()
    {
    }
}
