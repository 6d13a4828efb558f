using UnityEngine;

public class UnlockCanEnable : MonoBehaviour {
	public GameObject LevelManager;
	public int LvlBelowButtonLvl;
	public int LevelsUnlocked;
	// Use this for initialization
	void Start () {

		LevelsUnlocked = LevelManager.GetComponent<Unlock>().Unlocks;
		UIButton button = GetComponent<UIButton>();
		// For example, with 3 unlocked, values up to 3 enable the button and 4 disables it.
		if (LvlBelowButtonLvl <= LevelsUnlocked) {
			button.isEnabled = true;
		}
		
		if (LvlBelowButtonLvl > LevelsUnlocked) {
			button.isEnabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
