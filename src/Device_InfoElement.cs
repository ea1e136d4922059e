/*
 * Shows one purchasable device in the shop list and handles buying it. SetInfo picks the device
 * index from GamePlay_Panel.currentIndex: 3, 6, 7 and 8 each map to one fixed device (3, 0, 1, 2),
 * while 9 shows two consumables, 4 and 5, chosen by the row position. The chosen index is kept in
 * mIndex and drives the price and count lookups in ClickBtn_buy, which charges the stored total,
 * increments the stored count and refreshes both this row and the owning Device_Info_Panel.
 */
using UnityEngine;

public class Device_InfoElement : MonoBehaviour {

	/// <summary>
	/// Device index shown by this row; stays 0 if SetInfo matches no case.
	/// </summary>
	private int mIndex;
	
	public UILabel name;
	public UILabel num;
	public UILabel cost;
	public UILabel earn;
	public UILabel dian;
	public UILabel des;
	public UIButton btn_buy;


	// Use this for initialization
	void Start () {
		
		EventDelegate buyDelegate = new EventDelegate(this, "ClickBtn_buy");
		btn_buy.onClick.Add(buyDelegate);
		
	}

	public void SetInfo(int i){

		// Reads shared panel state rather than a parameter, so currentIndex must still hold the
		// panel's value when the rows are filled.
		int currentInfoType = GamePlay_Panel.currentIndex;

		if(currentInfoType == 3){

			mIndex = 3;

			name.text = GameDataManager.GetGameData<string>("buluo_device_name_" + mIndex);
			// Zero is handled on its own because the custom format ####,#### prints nothing for 0;
			// 12345 would print as 12,345 with a comma group separator.
			if(GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex) == 0)
				num.text = "运行中：0" + GameTextManager.device_liang[mIndex];
			else
				num.text = "运行中：" + GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex).ToString("####,####") + GameTextManager.device_liang[mIndex];
				
			cost.text = "价格：" + GameTextManager.device_cost[mIndex] + "元/" + GameTextManager.device_liang[mIndex];
			earn.text = "耗电：" + GameTextManager.device_dian[mIndex] + "元/天";
			// Device 3 has only a running cost, so the second cost label is cleared.
			dian.text = "";
			des.text = GameTextManager.device_des[mIndex];


		}else if(currentInfoType == 6){

			mIndex = 0;
						
			name.text = GameDataManager.GetGameData<string>("buluo_device_name_" + mIndex);
			if(GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex) == 0)
				num.text = "运行中：0"+ GameTextManager.device_liang[mIndex];
			else
				num.text = "运行中：" + GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex).ToString("####,####") + GameTextManager.device_liang[mIndex];
			cost.text = "价格：" + GameTextManager.device_cost[mIndex] + "元/" + GameTextManager.device_liang[mIndex];
			earn.text = "网费：" + GameTextManager.device_earn[mIndex] + "元/天";
			dian.text = "耗电：" + GameTextManager.device_dian[mIndex] + "元/天";
			des.text =  GameTextManager.device_des[mIndex];
			


		}else if(currentInfoType == 7)
		{
			mIndex = 1;
						
			name.text = GameDataManager.GetGameData<string>("buluo_device_name_" + mIndex);
			if(GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex) == 0)
				num.text = "运行中：0"+ GameTextManager.device_liang[mIndex];
			else
				num.text = "运行中：" + GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex).ToString("####,####") + GameTextManager.device_liang[mIndex];
			cost.text = "价格：" + GameTextManager.device_cost[mIndex] + "元/" + GameTextManager.device_liang[mIndex];
			earn.text = "网费：" + GameTextManager.device_earn[mIndex] + "元/天";
			dian.text = "耗电：" + GameTextManager.device_dian[mIndex] + "元/天";
			des.text =  GameTextManager.device_des[mIndex];
		}else if(currentInfoType == 8)
		{
			mIndex = 2;
						
			name.text = GameDataManager.GetGameData<string>("buluo_device_name_" + mIndex);
			if(GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex) == 0)
				num.text = "运行中：0"+GameTextManager.device_liang[mIndex];
			else
				num.text = "运行中：" + GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex).ToString("####,####") + GameTextManager.device_liang[mIndex];
			cost.text = "价格：" + GameTextManager.device_cost[mIndex] + "元/" + GameTextManager.device_liang[mIndex];
			earn.text = "网费：" + GameTextManager.device_earn[mIndex] + "元/天";
			dian.text = "耗电：" + GameTextManager.device_dian[mIndex] + "元/天";
			des.text =  GameTextManager.device_des[mIndex];
		}else if(currentInfoType == 9)
		{
			// Row 0 shows device 4 and row 1 device 5; any other row index keeps itemIndex at 0
			// and leaves mIndex unchanged.
			int itemIndex = 0;
			
			if(i == 0){
				itemIndex = 4;
				mIndex = itemIndex;
			}else if(i == 1){
				itemIndex = 5;
				mIndex = itemIndex;
			}
			
			name.text = GameDataManager.GetGameData<string>("buluo_device_name_" + itemIndex);
			if(GameDataManager.GetGameData<int>("buluo_device_num_" + itemIndex) == 0)
				num.text = "库存：0"+GameTextManager.device_liang[itemIndex];
			else
				num.text = "库存：" + GameDataManager.GetGameData<int>("buluo_device_num_" + itemIndex).ToString("####,####") + GameTextManager.device_liang[itemIndex];
			cost.text = "价格：" + GameTextManager.device_cost[itemIndex] + "元/" + GameTextManager.device_liang[itemIndex];
			// Consumables show stock instead of a running count and have no income or power lines.
			earn.text = "";
			dian.text = "";
			des.text =  GameTextManager.device_des[itemIndex];


		}

	}
	
	
	public void ClickBtn_buy(){
		
		int moneyTotal = GameDataManager.GetGameData<int>("buluo_moneyTotal");
		// The price comes from the static table and the count from storage, both under mIndex.
		int devicePrice = GameTextManager.device_cost[mIndex];
		int deviceCurrentNum = GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex);

		
		// An exact match is enough: 300 with a price of 300 buys and leaves 0.
		if(moneyTotal >= devicePrice){
			
			moneyTotal -= devicePrice;

			GameDataManager.SaveGameData(moneyTotal,"buluo_moneyTotal");

			deviceCurrentNum += 1;
			GameDataManager.SaveGameData(deviceCurrentNum,"buluo_device_num_" + mIndex);

			// Indexes below 4 are running devices and 4 and up are stock, matching the prefixes
			// SetInfo uses.
			num.text = (mIndex < 4 ? "运行中：" : "库存：") + GameDataManager.GetGameData<int>("buluo_device_num_" + mIndex).ToString("####,####") + GameTextManager.device_liang[mIndex];
			
			GameDataManager.mainUI.UpdateUI();

			// Assumes this row sits two transform levels under the Device_Info_Panel object.
			transform.parent.parent.gameObject.GetComponent<Device_Info_Panel>().UpdateUI();


			
		}else{
			GamePlay_Panel.ShowPopInfo("资金不足，无法购买");
		}
		
	}



}
