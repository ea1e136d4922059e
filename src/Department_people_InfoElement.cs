/*
 * Shows one recruitable candidate's stored record in the hiring list and, on click, asks the
 * owning panel to open the hire dialog unless the team is already full. The row index passed to
 * SetInfo selects the storage keys and is reused for the dialog.
 */
using UnityEngine;

public class Department_people_InfoElement : MonoBehaviour {

	private int mIndex;

	public UILabel label_name;
	public UILabel label_skill_1;
	public UILabel label_skill_2;
	public UILabel label_skill_3;
	public UILabel label_skill_4;
	public UILabel label_salary;

	public UIButton btn_hire;

	// Use this for initialization
	void Start () {
		
		EventDelegate hireDelegate = new EventDelegate(this, "ClickBtn_hire");
		btn_hire.onClick.Add(hireDelegate);
		
	}

	public void SetInfo(int index){

		mIndex = index;

		label_name.text = GameDataManager.GetGameData<string>("buluo_zhaoPin_list_name_" + mIndex);
		label_salary.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_salary_" + mIndex).ToString();
		label_skill_1.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_1_" + mIndex).ToString();
		label_skill_2.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_2_" + mIndex).ToString();
		label_skill_3.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_3_" + mIndex).ToString();
		label_skill_4.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_list_skill_4_" + mIndex).ToString();
	}
	
	
	public void ClickBtn_hire(){
		
		// The team cap is seven: with six members the dialog still opens, and with seven the
		// pop-up message is shown instead.
		if(GameDataManager.GetGameData<int>("buluo_zhaoPin_me_totalNum") < 7){

			gameObject.transform.parent.parent.GetComponent<Department_people_Info_Panel>().ShowHirePanel(mIndex);

		}else{
			GameDataManager.mainUI.SetPopInfo("网咖战队最多只能拥有7名职业选手");
		}


	}







}
