/*
 * Builds a scrollable list of Food_InfoElement rows for the current menu: 12 shop rows for menu 4,
 * or one row for menu 5. It also shows the saved money total. Closing resets the shared menu index
 * and destroys the panel. OnEnable refreshes existing rows when the panel is shown again.
 */
using UnityEngine;

public class Food_Info_Panel : MonoBehaviour
{
    public UIButton btn_Close;
    Food_InfoElement[] elementScripts;
    int totalElmentAmount;
    public GameObject scroll_prefab;
    public GameObject scroll_prefab_parent;
    public UILabel label_buluo_moneyTotal;

    public UILabel label_title;
    // Start is called before the first frame update
    void Start()
    {
        SetScrollViewElements();
        EventDelegate closeDelegate = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(closeDelegate);

        UpdateUI();
    }


    private void OnEnable()
    {
        // On the first enable Start has not run yet, so the array is still null. In that case the
        // rows get filled in SetScrollViewElements instead.
        if (elementScripts != null)
        {
            for (int i = 0; i < elementScripts.Length; i++)
            {
                elementScripts[i].SetInfo(i);
            }
        }
    }

    void SetScrollViewElements()
    {
        int menuCurrentIndex = GamePlay_Panel.currentIndex;

        // Any other menu value leaves the count at its previous value, which is 0 on a fresh
        // panel, so no rows are made.
        if (menuCurrentIndex == 4)
        {
            totalElmentAmount = 12;
            label_title.text = "购买餐饮";
        }
        else if (menuCurrentIndex == 5)
        {
            totalElmentAmount = 1;
            label_title.text = "添置游戏机";
        }

        int scrollItemInterval = 230;
        GameObject[] scrollItems = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab, scroll_prefab_parent, gameObject, totalElmentAmount, scrollItemInterval);
        elementScripts = new Food_InfoElement[totalElmentAmount];
        for (int i = 0; i < totalElmentAmount; i++)
        {
            elementScripts[i] = scrollItems[i].GetComponent<Food_InfoElement>();
            elementScripts[i].SetInfo(i);
        }
    }

    public void ClickBtn_Close()
    {
        // Clears the shared menu index that SetScrollViewElements and Food_InfoElement.SetInfo
        // read.
        GamePlay_Panel.currentIndex = 0;
        Destroy(gameObject);
    }

    public void UpdateUI()
    {
        // Zero and negative balances both show 0元, which also keeps the custom format from
        // printing nothing for 0.
        if (GameDataManager.GetGameData<int>("buluo_moneyTotal") > 0)
        {
            label_buluo_moneyTotal.text = GameDataManager.GetGameData<int>("buluo_moneyTotal").ToString("####,####") + "元";
        }
        else
        {
            label_buluo_moneyTotal.text = "0元";
        }
    }
}
