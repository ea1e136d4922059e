/*
 * Lists recruitable candidates in a scroll view and runs the hire and refresh flows. Start builds
 * one Department_people_InfoElement row per stored candidate and wires every button by method
 * name; OnEnable refills the existing rows when the panel is shown again. ShowHirePanel records
 * the chosen index and copies the candidate's values into fields, and ClickBtn_hire_yes uses those
 * copies to add the player, remove the candidate, close this panel and reopen the list. The
 * refresh button opens a confirmation whose yes handler only starts an advert, while
 * RefreshPeopleList is the public entry that regenerates the list and rebuilds the panel.
 */
using UnityEngine;

public class Department_people_Info_Panel : MonoBehaviour {



	public UILabel title;
	private Department_people_InfoElement[] elementScripts;
	private int totalElmentAmount;
	public GameObject scroll_prefab;
	public GameObject scroll_prefab_parent;
	public UIButton btn_close;
	public UIButton btn_goToMePanel;
	public UIButton btn_refresh;


	/// <summary>
	/// Candidate index set by ShowHirePanel and passed to RemovePeopleElement_list on confirmation.
	/// </summary>
	private int hire_index;
	public GameObject obj_hirePanel;
	public UIButton btn_hire_yes;
	public UIButton btn_hire_no;
	public UIButton btn_hire_close;
	
	public UILabel label_name;
	public UILabel label_salary;
	public UILabel label_skill_1;
	public UILabel label_skill_2;
	public UILabel label_skill_3;
	public UILabel label_skill_4;

	/// <summary>
	/// Snapshot of the candidate taken when the dialog opened, so confirmation uses these values
	/// rather than rereading storage.
	/// </summary>
	private string hire_name;
	private int hire_salary;
	private int hire_skill_1;
	private int hire_skill_2;
	private int hire_skill_3;
	private int hire_skill_4;
	
	public GameObject obj_refreshPanel;
	public UIButton btn_refresh_yes;
	public UIButton btn_refresh_no;
	public UIButton btn_refresh_close;



	// Use this for initialization
	void Start () {
		
		SetScrollViewElements();


		EventDelegate closeDelegate = new EventDelegate(this, "ClickBtn_close");
		btn_close.onClick.Add(closeDelegate);



		EventDelegate hireYesDelegate = new EventDelegate(this, "ClickBtn_hire_yes");
		btn_hire_yes.onClick.Add(hireYesDelegate);
		
		EventDelegate hireNoDelegate = new EventDelegate(this, "ClickBtn_hire_no");
		btn_hire_no.onClick.Add(hireNoDelegate);
		
		EventDelegate hireCloseDelegate = new EventDelegate(this, "ClickBtn_hire_close");
		btn_hire_close.onClick.Add(hireCloseDelegate);
		
		EventDelegate goToMeDelegate = new EventDelegate(this, "ClickBtn_goToMePanel");
		btn_goToMePanel.onClick.Add(goToMeDelegate);
		
		EventDelegate refreshDelegate = new EventDelegate(this, "ClickBtn_refresh");
		btn_refresh.onClick.Add(refreshDelegate);


		EventDelegate refreshYesDelegate = new EventDelegate(this, "ClickBtn_refresh_yes");
		btn_refresh_yes.onClick.Add(refreshYesDelegate);
		
		EventDelegate refreshNoDelegate = new EventDelegate(this, "ClickBtn_refresh_no");
		btn_refresh_no.onClick.Add(refreshNoDelegate);
		
		EventDelegate refreshCloseDelegate = new EventDelegate(this, "ClickBtn_refresh_close");
		btn_refresh_close.onClick.Add(refreshCloseDelegate);


	}


	void OnEnable(){
		
		// Skipped on the first activation, because Unity runs OnEnable before Start has created
		// the rows.
		if(elementScripts != null){
			
			for(int i=0; i<elementScripts.Length; i++){
				elementScripts[i].SetInfo(i);
			}
		}
	}

	void SetScrollViewElements(){
		
		totalElmentAmount = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_totalNum");

		//设置每个条目的间距（两个条目之间的间距）
		int prefabHeight = 90;
		
		// Row height 90 is passed to the layout helper; the returned array must hold at least
		// totalElmentAmount objects.
		GameObject[] elmentObjs = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab,scroll_prefab_parent,this.gameObject,totalElmentAmount,prefabHeight);
		
		elementScripts = new Department_people_InfoElement[totalElmentAmount];
		
		for(int i=0;i<totalElmentAmount; i++){
			
			elementScripts[i] = elmentObjs[i].GetComponent<Department_people_InfoElement>();
			
			elementScripts[i].SetInfo(i);
			
		}
		
	}



	public void ShowHirePanel(int index){
		
		hire_index = index;
		
		obj_hirePanel.SetActive(true);

		label_name.text = "姓名：" + GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_" + index);
		label_salary.text = "签约费：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_list_salary_" + index).ToString();
		label_skill_1.text = "英雄联盟：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_1_" + index).ToString();
		label_skill_2.text = "DOTA2：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_2_" + index).ToString();
		label_skill_3.text = "CSGO：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_3_" + index).ToString();
		label_skill_4.text = "星际争霸：" + GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_4_" + index).ToString();

		hire_name = GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_" + index);
		hire_salary = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_salary_" + index);
		hire_skill_1 = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_1_" + index);
		hire_skill_2 = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_2_" + index);
		hire_skill_3 = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_3_" + index);
		hire_skill_4 = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_4_" + index);
	}


	void ClickBtn_hire_yes(){

		// An exact match is enough: a total of 500 and a fee of 500 passes and leaves 0.
		if(GameDataManager.GetGameData<int>("buluo_moneyTotal") >= hire_salary){

		GameDataManager.mainUI.SetPopInfo("我网咖战队已经签约了职业选手" + hire_name);

		// The new member is added with the copied values and a 365-day term.
		GameDataManager.mainUI.AddPeopleElement_me(hire_name, hire_skill_1, hire_skill_2, hire_skill_3, hire_skill_4, hire_salary, 365);
		GameDataManager.mainUI.RemovePeopleElement_list(hire_index);

		GameDataManager.mainUI.UpdateUI();

		Destroy(transform.gameObject);

		GamePlay_Panel.currentIndex = -1;

		// Destroy is deferred to the end of the frame, so this and the following lines still run.
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().Show_Dianjing_list();
		
		// The fee is deducted from a fresh read of the stored total: 1200 with a fee of 500 stores
		// 700.
		GameDataManager.SaveGameData((GameDataManager.GetGameData<int>("buluo_moneyTotal") - hire_salary),"buluo_moneyTotal");
		

	
		}else{
			GameDataManager.mainUI.SetPopInfo("网咖资金不足，无法签约该职业选手");
		}

	}
	
	void ClickBtn_hire_no(){
		
		obj_hirePanel.SetActive(false);
		
	}
	
	void ClickBtn_hire_close(){
		
		obj_hirePanel.SetActive(false);
		
	}
	
	void ClickBtn_close(){
		
		GamePlay_Panel.currentIndex = -1;
		Destroy(transform.gameObject);
		
	}

	void ClickBtn_goToMePanel(){

		GamePlay_Panel.currentIndex = -1;
		Destroy(gameObject);
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().Show_Dianjing_me();
	}



	void ClickBtn_refresh(){
		
		obj_refreshPanel.SetActive(true);
		
	}

	void ClickBtn_refresh_yes(){

		// Selects which advert ShowAds plays; the GameAdsManager object is looked up by name under
		// the UI Root object on each click.
		GameAdsManager.adsIndex = 5;

		GameObject.Find("UI Root").transform.Find("GameAdsManager").GetComponent<GameAdsManager>().ShowAds();



	}
	
	void ClickBtn_refresh_no(){
		
		obj_refreshPanel.SetActive(false);
		
	}
	
	void ClickBtn_refresh_close(){
		
		obj_refreshPanel.SetActive(false);
		
	}

	public void RefreshPeopleList(){

		// Closing and reopening the list makes Start rebuild the rows from the regenerated
		// candidates instead of reusing the old rows.
		GameDataManager.mainUI.CreateNewPeople_list();

		GamePlay_Panel.currentIndex = -1;
		
		Destroy(gameObject);
		
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().Show_Dianjing_list();

	}



}
