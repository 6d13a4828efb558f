// Stand-in for the tower-defence toolkit: only what the scripts in src/ read, plus what the
// host (example/, tests/) needs to set the resources and the wave and to end the game.
using System;
using UnityEngine;

public class TowerStat {
	public float cost;
	public float damage;
	public float range;
	public float clipSize;
	public float reloadDuration;
}

public class UnitTower : MonoBehaviour {
	public string unitName;
	public string description;
	public TowerStat baseStat;
	public TowerStat[] upgradeStat;
}

public class Ability {
}

public class Stun {
}

public class Slow {
}

public class Dot {
}

public static class GameControl {
	/// <summary>Raised when the game ends; true when it was won.</summary>
	public static event Action<bool> onGameOverE;
	/// <summary>Set by the host.</summary>
	public static int resources;

	public static int GetResourceVal() {
		return resources;
	}

	/// <summary>Host only: ends the game.</summary>
	public static void GameOver(bool won) {
		if (onGameOverE != null) {
			onGameOverE(won);
		}
	}
}

public static class SpawnManager {
	/// <summary>Set by the host.</summary>
	public static int currentWaveID;

	public static int GetCurrentWaveID() {
		return currentWaveID;
	}
}
