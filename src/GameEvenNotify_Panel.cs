/*
 * Shows a notification whose title and text are set through SetUI. Pressing OK destroys the parent
 * object, which removes the whole popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameEvenNotify_Panel : MonoBehaviour
{
    UIButton btn_OK;
    public UILabel label_info;
    public UILabel label_title;

    // Start is called before the first frame update
    void Start()
    {
        // The OK button is looked up by the child name OK_Button.
        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();


        EventDelegate btn_OkDlg = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(btn_OkDlg);

    }


    public void SetUI(string title, string info)
    {
        label_title.text = title;
        label_info.text = info;
    }
    private void ClickBtn_OK()
    {
        Destroy(gameObject.transform.parent.gameObject);
    }
}
