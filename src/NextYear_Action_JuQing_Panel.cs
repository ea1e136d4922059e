/*
 * The OK button hides this event panel and activates its sibling
 * "NextYear_Action_JuQingResult_Panel", which transform.Find locates even while it is inactive.
 */
using UnityEngine;

public class NextYear_Action_JuQing_Panel : MonoBehaviour
{
    private UIButton btn_OK;
    // Start is called before the first frame update
    void Start()
    {
        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(eventDelegate);
    }

    void ClickBtn_OK()
    {
        gameObject.SetActive(false);//关闭事件面板
        transform.parent.Find("NextYear_Action_JuQingResult_Panel").gameObject.SetActive(true);
    }
}
