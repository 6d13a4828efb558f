/*
 * On a game over with a true flag, saves levelNumber as LevelsUnlocked in PlayerPrefs unless it is
 * below the value read in Awake.
 */
using UnityEngine;

public class Unlock : MonoBehaviour {
	public int levelNumber;
	public int Unlocks;
	void OnEnable() {
		GameControl.onGameOverE += OnGameOver;
	}
	
	void OnDisable() {
		GameControl.onGameOverE -= OnGameOver;
	}

	void Unlock1() {
		if (levelNumber >= Unlocks) {
			PlayerPrefs.SetInt ("LevelsUnlocked", levelNumber);
		}
	}

	void OnGameOver(bool flag) {
		if (flag){
			Unlock1();
		}
	}

	void Awake() {
		Unlocks = PlayerPrefs.GetInt ("LevelsUnlocked");
	}
}
