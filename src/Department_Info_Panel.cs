/*
 * Lists the team's hired members in a scroll view and runs the dismissal flow. Start builds one
 * Department_InfoElement row per stored member, wires the buttons by method name, then shows the
 * money total; OnEnable refills the existing rows from storage when the panel is shown again. A
 * row's fire button calls ShowFirePanel, which records fire_index and fills the confirmation
 * dialog, and the yes handler dismisses that member, closes this panel and reopens the team view.
 * Each exit path resets GamePlay_Panel.currentIndex to -1 before destroying the panel.
 */
using UnityEngine;

public class Department_Info_Panel : MonoBehaviour {
	
	public UIButton btn_Question;
	public UIButton btn_Close;
	public UIButton btn_goToZhaopin;
	
	/// <summary>
	/// Rows in display order; position i holds the row showing the member stored under index i.
	/// </summary>
	private Department_InfoElement[] elementScripts;
	private int totalElmentAmount;

	public GameObject questionPanel;

	public GameObject scroll_prefab;
	public GameObject scroll_prefab_parent;
	public UILabel label_buluo_moneyTotal;


	/// <summary>
	/// Member index chosen by the last ShowFirePanel call and read by ClickBtn_fire_yes.
	/// </summary>
	private int fire_index;
	public GameObject obj_firePanel;
	public UIButton btn_fire_yes;
	public UIButton btn_fire_no;
	public UIButton btn_fire_close;

	public UILabel label_fire_name;
	public UILabel label_fire_salary;
	public UILabel label_fire_skill_1;
	public UILabel label_fire_skill_2;
	public UILabel label_fire_skill_3;
	public UILabel label_fire_skill_4;
	public UILabel label_fire_dayLeft;
	
	
	// Use this for initialization
	void Start () {
		
		SetScrollViewElements();
		
		EventDelegate questionDelegate = new EventDelegate(this, "ClickBtn_Question");
		btn_Question.onClick.Add(questionDelegate);
		
		EventDelegate closeDelegate = new EventDelegate(this, "ClickBtn_Close");
		btn_Close.onClick.Add(closeDelegate);

		EventDelegate goToZhaopinDelegate = new EventDelegate(this, "ClickBtn_goToZhaopin");
		btn_goToZhaopin.onClick.Add(goToZhaopinDelegate);

		EventDelegate fireYesDelegate = new EventDelegate(this, "ClickBtn_fire_yes");
		btn_fire_yes.onClick.Add(fireYesDelegate);

		EventDelegate fireNoDelegate = new EventDelegate(this, "ClickBtn_fire_no");
		btn_fire_no.onClick.Add(fireNoDelegate);

		EventDelegate fireCloseDelegate = new EventDelegate(this, "ClickBtn_fire_close");
		btn_fire_close.onClick.Add(fireCloseDelegate);


		UpdateUI();

	
	}

	void OnEnable(){

		// Unity calls OnEnable before Start, so on the first activation the rows are not built yet
		// and this is skipped.
		if(elementScripts != null){
						
			for(int i=0; i<elementScripts.Length; i++){
				elementScripts[i].SetInfo(i);
			}
		}
	}
	
	void SetScrollViewElements(){
		
		totalElmentAmount = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_totalNum");
		
		int prefabHeight = 250;
		
		// The row count comes from the stored member total, and 250 is the row height passed to
		// the layout helper; the returned array must hold at least totalElmentAmount objects or
		// the loop below fails.
		GameObject[] elmentObjs = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab,scroll_prefab_parent,this.gameObject,totalElmentAmount,prefabHeight);
		
		elementScripts = new Department_InfoElement[totalElmentAmount];

		
		for(int i=0;i<totalElmentAmount; i++){
			
			elementScripts[i] = elmentObjs[i].GetComponent<Department_InfoElement>();
			
			elementScripts[i].SetInfo(i);
			
		}
		
		
	}
	
	
	void ClickBtn_Question(){
		
		questionPanel.SetActive(true);

	}
	
	void ClickBtn_Close(){

		GamePlay_Panel.currentIndex = -1;

		Destroy(gameObject);
	}

	void ClickBtn_goToZhaopin(){

		GamePlay_Panel.currentIndex = -1;

		// Destroy takes effect at the end of the frame, so the lookup and call after it still run.
		Destroy(gameObject);

		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().Show_Dianjing_list();

	}


	public void ShowFirePanel(int index){

		fire_index = index;

		obj_firePanel.SetActive(true);




		label_fire_name.text = "姓名：" + GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_" + index);
		label_fire_salary.text = "签约费：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_me_salary_" + index).ToString();
		label_fire_skill_1.text = "英雄联盟：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_1_" + index).ToString();
		label_fire_skill_2.text = "DOTA2：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_2_" + index).ToString();
		label_fire_skill_3.text = "CSGO：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_3_" + index).ToString();
		label_fire_skill_4.text = "星际争霸：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_4_" + index).ToString();
		label_fire_dayLeft.text = "剩余天数：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_me_dayLeft_" + index).ToString();


	}

	void ClickBtn_fire_yes(){

		GameDataManager.mainUI.SetPopInfo("已经和选手" + GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_" + fire_index) + "完成解约");



		GameDataManager.mainUI.RemovePeopleElement_me(fire_index);

		GameDataManager.mainUI.UpdateUI();

		GamePlay_Panel.currentIndex = -1;

		Destroy(transform.gameObject);

		// Reopens the team view so it is built again from the updated data.
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().Show_Dianjing_me();

	}
	
	void ClickBtn_fire_no(){
		
		obj_firePanel.SetActive(false);
		
	}
	
	void ClickBtn_fire_close(){
		
		obj_firePanel.SetActive(false);
		
	}

	
	public void UpdateUI(){

		label_buluo_moneyTotal.text = GameDataManager.GetGameData<int>("buluo_moneyTotal").ToString();

	}
}
