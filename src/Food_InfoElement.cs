/*
 * Shows one purchasable entry in a list panel and handles buying it. SetInfo picks a saved item
 * index from the panel's current menu. It fills the labels from saved counts and the
 * GameTextManager price tables. ClickBtn_buy spends saved money on one unit, saves the new count,
 * and refreshes both the main UI and the owning Food_Info_Panel. SetInfo must run before a
 * purchase, because mIndex starts at 0.
 */
using UnityEngine;

public class Food_InfoElement : MonoBehaviour
{
    /// <summary>
    /// Saved item index shared by SetInfo and ClickBtn_buy. In menu 4 it is the row index plus one;
    /// in menu 5 it is always 0.
    /// </summary>
    private int mIndex;

    public UILabel name;
    public UILabel num;
    public UILabel cost;
    public UILabel earn;
    public UILabel des;
    public UIButton btn_buy;
    // Start is called before the first frame update
    void Start()
    {
        // The NGUI handler is bound by the method-name string, so ClickBtn_buy must keep exactly
        // this name.
        EventDelegate buyDelegate = new EventDelegate(this, "ClickBtn_buy");
        btn_buy.onClick.Add(buyDelegate);
    }

    public void SetInfo(int i)
    {
        int menuCurrentIndex = GamePlay_Panel.currentIndex;

        if (menuCurrentIndex == 4) //购物
        {
            // Index 0 belongs to the menu-5 entry, so shop rows are shifted: row 0 reads key
            // buluo_food_num_1 and index 1 of the text tables.
            mIndex = i + 1;

            name.text = GameDataManager.GetGameData<string>("buluo_food_name_" + (mIndex));
            // The "####,####" custom format prints nothing for zero, so a zero count is written
            // out explicitly. A count of 12345 would format as 12,345.
            if (GameDataManager.GetGameData<int>("buluo_food_num_" + (mIndex)) == 0)
            {
                num.text = "库存：" +0 + GameTextManager.food_liang[mIndex];
            }
            else
            {
                num.text = "库存：" + GameDataManager.GetGameData<int>("buluo_food_num_" + (mIndex)).ToString("####,####") + GameTextManager.food_liang[mIndex];
            }
            cost.text = "进价：" + GameTextManager.food_cost[mIndex] + "元/" + GameTextManager.food_liang[mIndex];
            earn.text = "售价：" + GameTextManager.food_earn[mIndex] + "元/" + GameTextManager.food_liang[mIndex];
            des.text = GameTextManager.food_des[mIndex];
        }
        else if (menuCurrentIndex == 5) //游戏机
        {
            mIndex = 0;

            name.text = GameDataManager.GetGameData<string>("buluo_food_name_" + (mIndex));
            if (GameDataManager.GetGameData<int>("buluo_food_num_" + (mIndex)) == 0)
            {
                num.text = "运行中：" + 0 + GameTextManager.food_liang[mIndex];
            }
            else
            {
                num.text = "运行中：" + GameDataManager.GetGameData<int>("buluo_food_num_" + (mIndex)).ToString("####,####") + GameTextManager.food_liang[mIndex];
            }
            cost.text = "进价：" + GameTextManager.food_cost[mIndex] + "元/" + GameTextManager.food_liang[mIndex];
            // Here profit is shown per day rather than per unit, unlike the sale price in the shop
            // branch.
            earn.text = "盈利：" + GameTextManager.food_earn[mIndex] + "元/天";
            des.text = GameTextManager.food_des[mIndex];
        }
        
        
    }

    public void ClickBtn_buy()
    {
        int moneyTotal = GameDataManager.GetGameData<int>("buluo_moneyTotal");
        int foodPrice = GameTextManager.food_cost[mIndex];
        int foodCurrentNum = GameDataManager.GetGameData<int>("buluo_food_num_" + mIndex);
        // A price equal to the balance is allowed and leaves the balance at 0.
        if (moneyTotal >= foodPrice)
        {
            moneyTotal -= foodPrice;
            GameDataManager.SaveGameData(moneyTotal, "buluo_moneyTotal");
            foodCurrentNum += 1;
            GameDataManager.SaveGameData(foodCurrentNum, "buluo_food_num_" + mIndex);

            // The count is at least 1 here, so the custom format cannot come out empty.
            num.text = (mIndex == 0 ? "运行中：" : "库存：") + GameDataManager.GetGameData<int>("buluo_food_num_" + (mIndex)).ToString("####,####") + GameTextManager.food_liang[mIndex];
            GameDataManager.mainUI.UpdateUI();
            // Rows sit two levels below the panel, so the grandparent holds the Food_Info_Panel
            // whose money label needs refreshing.
            gameObject.transform.parent.parent.gameObject.GetComponent<Food_Info_Panel>().UpdateUI();

        }
        else
        {
            GamePlay_Panel.ShowPopInfo("资金不足，无法购买");
        }
    }

}
