/*
 * Builds the menu or a level as named GameObjects with components, setting their fields before one
 * Start is sent to all. Frame then sends one round of FixedUpdate and Update. Command turns a text
 * line into a message, a game-end event or a new static value, and Screen prints the labels, the
 * selected button, the camera, the tutorial and the saved integers. Objects also enter the
 * engine's static list that GameObject.Find searches, so Command and Screen see whatever was made
 * since the last unload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the objects a scene would hold, with the scripts of src/ on them,
/// runs their frames and delivers the buttons' messages.
/// </summary>
public class Scene {
	/// <summary>
	/// Every object this scene created, in creation order; destroyed ones stay here but have no
	/// components, so Send and Screen in effect skip them.
	/// </summary>
	public readonly List<GameObject> objects = new List<GameObject>();
	public int levelNumber;

	public GameObject Add(string name, GameObject parent = null) {
		GameObject obj = new GameObject(name);
		if (parent != null) {
			obj.transform.parent = parent.transform;
		}
		objects.Add(obj);
		return obj;
	}

	public void Send(string message) {
		foreach (GameObject obj in objects) {
			obj.SendMessage(message);
		}
	}

	/// <summary>
	/// Every object gets FixedUpdate before any object gets Update, as one frame.
	/// </summary>
	public void Frame() {
		Send("FixedUpdate");
		Send("Update");
	}

	/// <summary>The level-select menu: a LevelManager with Unlock and one button a level.</summary>
	public static Scene Menu() {
		Scene scene = new Scene();
		GameObject levelManager = scene.Add("LevelManager");
		levelManager.AddComponent<Unlock>();
		for (int level = 1; level <= 3; level++) {
			GameObject button = scene.Add("Level" + level);
			button.AddComponent<UIButton>();
			UnlockCanEnable canEnable = button.AddComponent<UnlockCanEnable>();
			canEnable.LevelManager = levelManager;
			canEnable.LvlBelowButtonLvl = level - 1;
		}
		// Start is sent only after every field is set, since AddComponent already ran Awake and
		// OnEnable while the fields were still unset.
		scene.Send("Start");
		return scene;
	}

	public static Scene Level(int levelNumber) {
		Scene scene = new Scene { levelNumber = levelNumber };
		scene.Add("LevelUnlock").AddComponent<Unlock>().levelNumber = levelNumber;
		scene.Add("HighScore").AddComponent<SurvivalHighScore>().saveName = scene.HighScoreName;

		// Stat takes cost, damage, range, clipSize and reloadDuration in that order; each tower
		// also gets its own object named after it, which the tests find by name.
		UnitTower[] towers = {
			scene.Tower("Cannon", "Slow, heavy shells.", Stat(10, 5, 8, 4, 2), Stat(20, 9, 9, 5, 1.8f), Stat(35, 15, 10, 6, 1.5f)),
			scene.Tower("Archer", "Quick arrows.", Stat(6, 2, 6, 10, 0.5f), Stat(12, 3, 7, 12, 0.4f), Stat(20, 5, 8, 15, 0.3f)),
			scene.Tower("Frost", "Chills what it hits.", Stat(15, 1, 5, 1, 3), Stat(25, 2, 6, 2, 2.5f), Stat(40, 3, 7, 3, 2)),
		};

		GameObject panel = scene.Add("InfoMenu");
		InfoMenu infoMenu = panel.AddComponent<InfoMenu>();
		infoMenu.towerComponent = towers[0];
		foreach (string field in new[] { "TowerName", "Description" }) {
			GameObject label = scene.Add(field, panel);
			label.AddComponent<UILabel>();
			label.AddComponent<SetText1>();
			// The field names must match InfoMenu's public fields exactly: otherwise GetField
			// returns null and SetValue then throws.
			typeof(InfoMenu).GetField(field).SetValue(infoMenu, label);
		}
		foreach (string stat in new[] { "cost", "Damage", "range", "clipSize", "reload" }) {
			for (int column = 1; column <= 3; column++) {
				GameObject label = scene.Add(stat + column, panel);
				label.AddComponent<UILabel>();
				label.AddComponent<SetText>();
				typeof(InfoMenu).GetField(stat + column).SetValue(infoMenu, label);
			}
		}

		for (int i = 1; i <= 9; i++) {
			GameObject button = scene.Add("Button" + i);
			// Every button's child is called Background, so it is reached by the path
			// ButtonN/Background; this dark grey is the starting colour the selection test
			// compares against.
			scene.Add("Background", button).AddComponent<UISprite>().color = new Color(0.2f, 0.2f, 0.2f, 1);
			TowerInfoButton infoButton = button.AddComponent<TowerInfoButton>();
			// Towers cycle by index: Button1, 4 and 7 get the Cannon, Button2, 5 and 8 the Archer,
			// and Button3, 6 and 9 the Frost.
			infoButton.tower1 = towers[(i - 1) % towers.Length];
			infoButton.InfoMenu1 = panel;
			// Only Button3 gets false here.
			infoButton.levelb3 = i != 3;
		}

		scene.Add("Camera", scene.Add("TDTK")).transform.eulerAngles = new Vector3(45, 0, 0);
		scene.Add("CameraControl").AddComponent<RotateCamera>();

		GameObject towerPrice = scene.Add("TowerPrice");
		towerPrice.AddComponent<UILabel>();
		towerPrice.AddComponent<GetTowerPrice>().towerComponent = towers[0];
		GameObject abilityPrice = scene.Add("AbilityPrice");
		abilityPrice.AddComponent<UILabel>().text = "15";
		abilityPrice.AddComponent<GetAbilityPrice1>();

		GameObject tutorialObject = scene.Add("Tutorial");
		Tutorial tutorial = tutorialObject.AddComponent<Tutorial>();
		tutorial.tutLabel = tutorialObject.AddComponent<UILabel>();
		tutorial.tutPic = tutorialObject.AddComponent<UISprite>();
		tutorial.tutPan = tutorialObject.AddComponent<UIPanel>();
		tutorial.tutCountEnd = 5;
		tutorial.text1 = "Enemies walk the path to your base.";
		tutorial.image1 = "tutPath";
		tutorial.text2 = "Build towers beside the path.";
		tutorial.image2 = "tutBuild";
		tutorial.text3 = "Upgrade a tower to raise its damage and range.";
		tutorial.image3 = "tutUpgrade";
		tutorial.text4 = "Survive every wave to win.";
		tutorial.image4 = "tutWaves";

		// Same order as in Menu: Start runs once the whole level is wired.
		scene.Send("Start");
		return scene;
	}

	static TowerStat Stat(float cost, float damage, float range, float clipSize, float reloadDuration) {
		return new TowerStat { cost = cost, damage = damage, range = range, clipSize = clipSize, reloadDuration = reloadDuration };
	}

	UnitTower Tower(string unitName, string description, TowerStat baseStat, params TowerStat[] upgradeStat) {
		UnitTower tower = Add(unitName).AddComponent<UnitTower>();
		tower.unitName = unitName;
		tower.description = description;
		tower.baseStat = baseStat;
		tower.upgradeStat = upgradeStat;
		return tower;
	}

	public string HighScoreName {
		// For level 1 this is Level1HighScore.
		get { return "Level" + levelNumber + "HighScore"; }
	}

	/// <summary>
	/// Carries out one command: "OBJECT MESSAGE" (a click), "resources N", "wave N", "won" or "lost".
	/// Returns what went wrong, or null.
	/// </summary>
	public string Command(string line) {
		// Empty entries are dropped, so repeated or trailing spaces don't change the word count.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int number;
		if (words.Length == 1 && (words[0] == "won" || words[0] == "lost")) {
			GameControl.GameOver(words[0] == "won");
		}
		else if (words.Length != 2) {
			return "Commands: OBJECT MESSAGE, resources N, wave N, won, lost";
		}
		else if (words[0] == "resources" && int.TryParse(words[1], out number)) {
			GameControl.resources = number;
		}
		else if (words[0] == "wave" && int.TryParse(words[1], out number)) {
			SpawnManager.currentWaveID = number;
		}
		else if (GameObject.Find(words[0]) != null) {
			// Calls the named method on each of that object's components, private ones included,
			// e.g. Button2 TowerSwitch.
			GameObject.Find(words[0]).SendMessage(words[1]);
		}
		else {
			return "No object named " + words[0];
		}
		return null;
	}

	public string Screen() {
		StringBuilder screen = new StringBuilder();
		foreach (GameObject obj in objects) {
			UILabel label = obj.GetComponent<UILabel>();
			if (label != null) {
				screen.AppendLine(obj.name + ": \"" + label.text + "\" " + label.color);
			}
		}
		for (int i = 1; i <= 9; i++) {
			// Assumes the nine level buttons exist; on the menu scene Find returns null and this
			// throws.
			if (GameObject.Find("Button" + i + "/Background").GetComponent<UISprite>().color.Equals(Color.green)) {
				screen.AppendLine("Selected: Button" + i);
			}
		}
		screen.AppendLine("Camera rotation: " + GameObject.Find("TDTK/Camera").transform.eulerAngles);
		// Find returns null once the tutorial object has been destroyed.
		GameObject tutorial = GameObject.Find("Tutorial");
		screen.AppendLine(tutorial == null ? "Tutorial: gone" : "Tutorial: step " + tutorial.GetComponent<Tutorial>().count
			+ ", picture " + tutorial.GetComponent<UISprite>().spriteName);
		screen.AppendLine("Saved: LevelsUnlocked " + PlayerPrefs.GetInt("LevelsUnlocked")
			+ ", " + HighScoreName + " " + PlayerPrefs.GetInt(HighScoreName));
		return screen.ToString();
	}
}
