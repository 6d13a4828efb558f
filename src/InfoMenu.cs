/*
 * Every physics step, copies a tower's stats into labels driven by SetText: base stats into the
 * first column, and upgradeStat[0] and upgradeStat[1] into the second and third. The tower's name
 * and description go to labels driven by SetText1. The level2 and level3 flags choose between real
 * upgrade values and zeros for their column. TowerInfoButton.TowerSwitch replaces towerComponent
 * and both flags, so the menu follows the newly selected tower on the next FixedUpdate.
 */
using UnityEngine;

public class InfoMenu : MonoBehaviour {

	public UnitTower towerComponent;
	public bool level2;
	public bool level3;

	/// <summary>
	/// These objects hold SetText labels, and the 1, 2 and 3 suffixes name the column fed by
	/// baseStat, upgradeStat[0] and upgradeStat[1].
	/// </summary>
	public GameObject cost1; //1s
	public GameObject cost2; //2s
	public GameObject cost3; //3s
	public GameObject Damage1;
	public GameObject Damage2;
	public GameObject Damage3;
	public GameObject range1;
	public GameObject range2;
	public GameObject range3;
	public GameObject clipSize1;
	public GameObject clipSize2;
	public GameObject clipSize3;
	public GameObject reload1;
	public GameObject reload2;
	public GameObject reload3;
	public GameObject Description;
	public GameObject TowerName;
	/// <summary>
	/// These keep the last values pushed to the labels; the labels themselves display SetText.cost,
	/// not these fields.
	/// </summary>
	public float cost_1;
	public float cost_2;
	public float cost_3;
	public float Damage_1;
	public float Damage_2;
	public float Damage_3;
	public float range_1;
	public float range_2;
	public float range_3;
	public float clipSize_1;
	public float clipSize_2;
	public float clipSize_3;
	public float reload_1;
	public float reload_2;
	public float reload_3;
	public string Description_1;
	public string TowerName_1;
	// Use this for initialization
	void Start () {
		// Both upgrade columns start filled until TowerSwitch writes a button's own flags here.
		level2 = true;
		level3 = true;
	}
	void FixedUpdate () {
		if (level2){
			// While level2 is true, upgradeStat must have at least one entry, and two while level3
			// is true, or this index access throws.
			cost_2 = towerComponent.upgradeStat[0].cost;
			Damage_2 = towerComponent.upgradeStat[0].damage;
			range_2 = towerComponent.upgradeStat[0].range;
			clipSize_2 = towerComponent.upgradeStat[0].clipSize;
			reload_2 = towerComponent.upgradeStat[0].reloadDuration;
			cost2.GetComponent<SetText>().cost = cost_2;
			Damage2.GetComponent<SetText>().cost = Damage_2;
			range2.GetComponent<SetText>().cost = range_2;
			clipSize2.GetComponent<SetText>().cost = clipSize_2;
			reload2.GetComponent<SetText>().cost = reload_2;
		}
		else {
			// The labels stay visible and show 0, so an unused column reads as zeros rather than
			// being blank.
			cost2.GetComponent<SetText>().cost = 0;
			Damage2.GetComponent<SetText>().cost = 0;
			range2.GetComponent<SetText>().cost = 0;
			clipSize2.GetComponent<SetText>().cost = 0;
			reload2.GetComponent<SetText>().cost = 0;
		}
		if (level3){
			cost_3 = towerComponent.upgradeStat[1].cost;
			Damage_3 = towerComponent.upgradeStat[1].damage;
			range_3 = towerComponent.upgradeStat[1].range;
			clipSize_3 = towerComponent.upgradeStat[1].clipSize;
			reload_3 = towerComponent.upgradeStat[1].reloadDuration;
			cost3.GetComponent<SetText>().cost = cost_3;
			Damage3.GetComponent<SetText>().cost = Damage_3;
			range3.GetComponent<SetText>().cost = range_3;
			clipSize3.GetComponent<SetText>().cost = clipSize_3;
			reload3.GetComponent<SetText>().cost = reload_3;
		}
		else {
			cost3.GetComponent<SetText>().cost = 0;
			Damage3.GetComponent<SetText>().cost = 0;
			range3.GetComponent<SetText>().cost = 0;
			clipSize3.GetComponent<SetText>().cost = 0;
			reload3.GetComponent<SetText>().cost = 0;
		}

		
		// Base stats are refreshed every step whatever the flags say, so the first column always
		// matches the current towerComponent.
		cost_1 = towerComponent.baseStat.cost;
		Damage_1 = towerComponent.baseStat.damage;
		range_1 = towerComponent.baseStat.range;
		clipSize_1 = towerComponent.baseStat.clipSize;
		reload_1 = towerComponent.baseStat.reloadDuration;
		Description_1 = towerComponent.description;
		TowerName_1 = towerComponent.unitName;
		cost1.GetComponent<SetText>().cost = cost_1;
		Damage1.GetComponent<SetText>().cost = Damage_1;
		range1.GetComponent<SetText>().cost = range_1;
		clipSize1.GetComponent<SetText>().cost = clipSize_1;
		reload1.GetComponent<SetText>().cost = reload_1;
		Description.GetComponent<SetText1>().cost = Description_1 ;
		TowerName.GetComponent<SetText1>().cost= TowerName_1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
