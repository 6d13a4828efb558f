/*
 * Each frame, colours this object's UILabel green when GameControl's resource value covers the
 * fixed cost of 15 set in Start, and red otherwise, storing the result in canAfford.
 */
using UnityEngine;

public class GetAbilityPrice1 : MonoBehaviour {

	public Ability ability;
	public float cost1;
	public GameObject ResourceManager1;
	public int money;
	public bool canAfford;
	
	// Use this for initialization
	void Start () {
		cost1 = 15;

	
	}

	// Update is called once per frame
	void Update () {
		money = GameControl.GetResourceVal();
		// Equality counts as affordable, so money 15 gives green and money 14 gives red.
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
