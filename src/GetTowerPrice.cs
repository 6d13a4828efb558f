/*
 * Writes a tower's base cost into this object's UILabel once in Start, then each frame tints the
 * label green or red depending on whether GameControl's resource value covers that cost.
 */
using UnityEngine;

public class GetTowerPrice : MonoBehaviour {
	
	public UnitTower towerComponent;
	public float cost1;
	public GameObject ResourceManager1;
	public int money;
	public bool canAfford;
	// Use this for initialization
	void Start () {
		UILabel m_Text = GetComponent<UILabel>();
		// This class sets cost1 only here, so the price shown and compared is the base cost as it
		// was at Start.
		cost1 = towerComponent.baseStat.cost;
		m_Text.text = cost1.ToString();

	}
	
	// Update is called once per frame
	void Update () {
		money = GameControl.GetResourceVal();
		if (cost1 < money || cost1 == money){
			canAfford = true;
			UILabel m_Text = GetComponent<UILabel>();
			m_Text.color = Color.green;
		}
		if (cost1 > money){
			canAfford = false;
			UILabel m_Text = GetComponent<UILabel>();
			m_Text.color = Color.red;
		}
	}
}
