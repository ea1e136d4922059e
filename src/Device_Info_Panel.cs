/*
 * Opens a shop list for one device category chosen by GamePlay_Panel.currentIndex, builds one
 * Device_InfoElement row per item in that category and shows the current money total. The category
 * is read once in SetScrollViewElements for the title and row count, and each row reads it again
 * in SetInfo to pick its device.
 */
using UnityEngine;

public class Device_Info_Panel : MonoBehaviour {
	
	public UIButton btn_Close;
	private Device_InfoElement[] elementScripts;
	private int totalElmentAmount;
	public GameObject scroll_prefab;
	public GameObject scroll_prefab_parent;
	public UILabel label_buluo_moneyTotal;
	public UILabel label_title;

	// Use this for initialization
	void Start () {
		
		SetScrollViewElements();		
		
		EventDelegate closeDelegate = new EventDelegate(this, "ClickBtn_Close");
		btn_Close.onClick.Add(closeDelegate);

		UpdateUI();
		
	}

	void OnEnable(){
		
		if(elementScripts != null){
			
			for(int i=0; i<elementScripts.Length; i++){
				elementScripts[i].SetInfo(i);
			}
		}
	}
	
	void SetScrollViewElements(){

		int currentInfoType = GamePlay_Panel.currentIndex;

		if(currentInfoType == 3){

			// Values other than 3, 6, 7, 8 and 9 leave the count at its prior value (zero on a new
			// component) and the title unchanged.
			totalElmentAmount = 1;

			label_title.text = "添置空调";

		}else if(currentInfoType == 6){
		
			totalElmentAmount = 1;
		
			label_title.text = "添置高配电脑";
		
		}else if(currentInfoType == 7)
		{
			totalElmentAmount = 1;
		
			label_title.text = "添置中配电脑";
		}else if(currentInfoType == 8){
		
			totalElmentAmount = 1;
			
			label_title.text = "添置低配电脑";

		}else if(currentInfoType == 9)
		{
			totalElmentAmount = 2;
			
			label_title.text = "添置清洁工具";
		}


		int prefabHeight = 230;
		
		GameObject[] elmentObjs = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab,scroll_prefab_parent,this.gameObject,totalElmentAmount,prefabHeight);
		
		elementScripts = new Device_InfoElement[totalElmentAmount];
		
		for(int i=0;i<totalElmentAmount; i++){
			
			elementScripts[i] = elmentObjs[i].GetComponent<Device_InfoElement>();
			
			elementScripts[i].SetInfo(i);
			
		}

		
	}
		
	public void ClickBtn_Close(){

		GamePlay_Panel.currentIndex = 0;
		Destroy(gameObject);

		
	}
	
	public void UpdateUI(){

		// Any total of 0 or less shows as 0元, which also avoids the empty output that ####,####
		// gives for 0.
		if(GameDataManager.GetGameData<int>("buluo_moneyTotal") > 0){

			label_buluo_moneyTotal.text = GameDataManager.GetGameData<int>("buluo_moneyTotal").ToString("####,####") + "元";

		}else{

			label_buluo_moneyTotal.text = "0元";
		}

	}
}
