/*
 * Shows one hired player's stored record in a list row and forwards a fire request to its owning
 * panel. SetInfo(i) reads every value under keys ending in the row index i, and keeps that index
 * in mIndex so the fire button opens the dismissal dialog for the same player.
 */
using UnityEngine;

public class Department_InfoElement : MonoBehaviour {

	public int mIndex;

	public UILabel label_name;
	public UILabel label_salary;
	public UILabel label_skill_1;
	public UILabel label_skill_2;
	public UILabel label_skill_3;
	public UILabel label_skill_4;
	public UILabel label_leftDay;
	
	public UIButton btn_fire;

	void Start () {
		
		EventDelegate fireDelegate = new EventDelegate(this, "ClickBtn_fire");
		btn_fire.onClick.Add(fireDelegate);
	}
	
	
	public void SetInfo(int i){
		
		mIndex = i;
		
		label_name.text = GameDataManager.GetGameData<string>("buluo_zhaoPin_me_name_" + i);
		label_salary.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_salary_" + i).ToString();
		label_skill_1.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_1_" + i).ToString();
		label_skill_2.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_2_" + i).ToString();
		label_skill_3.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_3_" + i).ToString();
		label_skill_4.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_skill_4_" + i).ToString();
		label_leftDay.text = GameDataManager.GetGameData<int>("buluo_zhaoPin_me_dayLeft_" + i).ToString();
	}
	
	
	public void ClickBtn_fire(){
		
		// Walks two transform levels up to reach the panel; if the row is placed at another depth,
		// GetComponent returns null and this call throws.
		gameObject.transform.parent.parent.GetComponent<Department_Info_Panel>().ShowFirePanel(mIndex);
	}
	
}
