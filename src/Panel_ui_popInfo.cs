/*
 * Transient popup that destroys itself 2.5 seconds after each enable and can size its background
 * to the text's line count.
 */
using UnityEngine;

public class Panel_ui_popInfo : MonoBehaviour
{
    public UILabel label_info;
    public GameObject obj_bg;

    void OnEnable()
    {
        Invoke("DestroyTheGameObject", 2.5f);
    }

    private void DestroyTheGameObject()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// 设置弹出框的显示信息
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(string info)
    {
        label_info.text = info;
    }
    public void SetInfo(string info, int lineNum)
    {
        label_info.text = info;
        // Background height grows one unit per two lines, rounded up by integer division: 1 or 2
        // lines give 1, and 3 or 4 give 2.
        int num = (lineNum + 1) / 2;
        obj_bg.transform.localScale = new Vector3(1, num, 1);
    }
}
