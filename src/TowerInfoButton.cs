/*
 * Manages a row of nine tower buttons. The static active1 to active9 flags, shared by every
 * instance, mark the selected button. Each FixedUpdate paints that button's Background sprite
 * green and the others buttCol. Each ActiveN method sets its own flag and clears the other eight,
 * so one button stays selected. TowerSwitch points the InfoMenu at this button's tower and upgrade
 * flags.
 */
using UnityEngine;

public class TowerInfoButton : MonoBehaviour {

	public UnitTower tower1;
	public GameObject InfoMenu1;
	/// <summary>
	/// Because these are static, every button's script reads and writes one shared selection, and
	/// the first button starts out highlighted before any click.
	/// </summary>
	public static bool active1 = true;
	public static bool active2 = false;
	public static bool active3 = false;
	public static bool active4 = false;
	public static bool active5 = false;
	public static bool active6 = false;
	public static bool active7 = false;
	public static bool active8 = false;
	public static bool active9 = false;
	/// <summary>
	/// TowerSwitch copies these into InfoMenu.level2 and level3. A false value makes that upgrade
	/// column show 0 instead of reading upgradeStat.
	/// </summary>
	public bool levelb2 = true;
	public bool levelb3 = true;
	public GameObject Background1;
	public GameObject Background2;
	public GameObject Background3;
	public GameObject Background4;
	public GameObject Background5;
	public GameObject Background6;
	public GameObject Background7;
	public GameObject Background8;
	public GameObject Background9;
	public Color32 buttCol;
	
	
	// Use this for initialization
	void Start () {
		// These are looked up by hierarchy path, and GameObject.Find returns null for a missing
		// path, after which FixedUpdate throws on that button.
		Background1 = GameObject.Find ("Button1/Background");
		Background2 = GameObject.Find ("Button2/Background");
		Background3 = GameObject.Find ("Button3/Background");
		Background4 = GameObject.Find ("Button4/Background");
		Background5 = GameObject.Find ("Button5/Background");
		Background6 = GameObject.Find ("Button6/Background");
		Background7 = GameObject.Find ("Button7/Background");
		Background8 = GameObject.Find ("Button8/Background");
		Background9 = GameObject.Find ("Button9/Background");
		// The ninth button's colour at Start becomes the unselected colour for all nine, captured
		// before any FixedUpdate turns it green.
		buttCol = Background9.GetComponent<UISprite>().color;
	}

	/// <summary>
	/// Every instance repaints all nine backgrounds with the same colours, since they all read the
	/// same static flags.
	/// </summary>
	void FixedUpdate() {
		if (active1){
			Background1.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background1.GetComponent<UISprite>().color = buttCol;
		}
		if (active2){
			Background2.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background2.GetComponent<UISprite>().color = buttCol;
		}
		if (active3){
			Background3.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background3.GetComponent<UISprite>().color = buttCol;
		}
		if (active4){
			Background4.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background4.GetComponent<UISprite>().color = buttCol;
		}
		if (active5){
			Background5.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background5.GetComponent<UISprite>().color = buttCol;
		}
		if (active6){
			Background6.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background6.GetComponent<UISprite>().color = buttCol;
		}
		if (active7){
			Background7.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background7.GetComponent<UISprite>().color = buttCol;
		}
		if (active8){
			Background8.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background8.GetComponent<UISprite>().color = buttCol;
		}
		if (active9){
			Background9.GetComponent<UISprite>().color = Color.green;
		}
		else {
			Background9.GetComponent<UISprite>().color = buttCol;
		}
	}
	
	/// <summary>
	/// InfoMenu picks up these three values on its next FixedUpdate.
	/// </summary>
	void TowerSwitch () {
	InfoMenu1.GetComponent<InfoMenu>().towerComponent = tower1;
	InfoMenu1.GetComponent<InfoMenu>().level2 = levelb2;
	InfoMenu1.GetComponent<InfoMenu>().level3 = levelb3;
	}
	/// <summary>
	/// Selects button 1 and clears the rest; Active2 to Active9 do the same for their own index.
	/// </summary>
	void Active1(){
		active1 = true;
		active2 = false;
		active3 = false;
		active4 = false;
		active5 = false;
		active6 = false;
		active7 = false;
		active8 = false;
		active9 = false;
	}
	void Active2(){
		active1 = false;
		active2 = true;
		active3 = false;
		active4 = false;
		active5 = false;
		active6 = false;
		active7 = false;
		active8 = false;
		active9 = false;
	}
	void Active3(){
		active1 = false;
		active2 = false;
		active3 = true;
		active4 = false;
		active5 = false;
		active6 = false;
		active7 = false;
		active8 = false;
		active9 = false;
	}
	void Active4(){
		active1 = false;
		active2 = false;
		active3 = false;
		active4 = true;
		active5 = false;
		active6 = false;
		active7 = false;
		active8 = false;
		active9 = false;
	}
	void Active5(){
		active1 = false;
		active2 = false;
		active3 = false;
		active4 = false;
		active5 = true;
		active6 = false;
		active7 = false;
		active8 = false;
		active9 = false;
	}
	void Active6(){
		active1 = false;
		active2 = false;
		active3 = false;
		active4 = false;
		active5 = false;
		active6 = true;
		active7 = false;
		active8 = false;
		active9 = false;
	}
	void Active7(){
		active1 = false;
		active2 = false;
		active3 = false;
		active4 = false;
		active5 = false;
		active6 = false;
		active7 = true;
		active8 = false;
		active9 = false;
	}
	void Active8(){
		active1 = false;
		active2 = false;
		active3 = false;
		active4 = false;
		active5 = false;
		active6 = false;
		active7 = false;
		active8 = true;
		active9 = false;
	}
	void Active9(){
		active1 = false;
		active2 = false;
		active3 = false;
		active4 = false;
		active5 = false;
		active6 = false;
		active7 = false;
		active8 = false;
		active9 = true;
	}
}
