/*
 * Both buttons of this result panel act the same way: they destroy the panel and activate the
 * "NextYear_Action_JuQingEnd_Panel" child of "BuLuoEvents".
 */
using UnityEngine;

public class NextYear_Action_JuQingResult_Panel : MonoBehaviour
{
    private UIButton btn_OK;
    private UIButton btn_Share;
    // Start is called before the first frame update
    void Start()
    {
        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(eventDelegate);

        btn_Share = transform.Find("Share_Button").GetComponent<UIButton>();
        eventDelegate = new EventDelegate(this, "ClickBtn_Share");
        btn_Share.onClick.Add(eventDelegate);
    }

    void ClickBtn_OK()
    {
        Destroy(transform.gameObject);
        // Destroy takes effect at the end of the frame, so this lookup still runs; transform.Find
        // also reaches inactive children, which is how the hidden end panel is found.
        GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject.SetActive(true);
    }
    void ClickBtn_Share()
    {
        Destroy(transform.gameObject);
        GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject.SetActive(true);
    }
}
