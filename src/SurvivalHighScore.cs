/*
 * When a game-over event arrives with a false flag, saves the current wave ID under saveName if it
 * is at least HighScore.
 */
using UnityEngine;

public class SurvivalHighScore : MonoBehaviour {

	public string saveName;

	public int HighScore;
	public int currentScore;
	// Use this for initialization
	void Start () {
		HighScore = PlayerPrefs.GetInt (saveName);
	}

	void OnEnable() {
		GameControl.onGameOverE += OnGameOver;
	}
	
	void OnDisable() {
		GameControl.onGameOverE -= OnGameOver;
	}
	
	void OnGameOver(bool flag) {
		if (!flag){
			CheckScore();
		}
		
	}

	void CheckScore() {
		currentScore = SpawnManager.GetCurrentWaveID ();
		// A tie rewrites the same value, and HighScore is only read in Start, never updated after
		// a save.
		if (currentScore >= HighScore) {
			PlayerPrefs.SetInt (saveName, currentScore);
		}
	}
	
}
