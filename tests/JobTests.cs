/*
 * Each test builds a scene, drives it through Run as the example's host would, and asserts on
 * labels, sprite colours, the camera angle, the tutorial and the saved integers.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs, through the scenes the example builds and the messages its commands send. The scripts
/// and stand-ins keep static state, so every test unloads the last scene and clears the saved values.
/// </summary>
public class JobTests {
	public JobTests() {
		GameObject.UnloadScene();
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// A command error fails the test at once, and every command is followed by one frame, so
	/// whatever the components do in FixedUpdate or Update has run before the asserts.
	/// </summary>
	static Scene Run(Scene scene, params string[] commands) {
		foreach (string command in commands) {
			Assert.Null(scene.Command(command));
			scene.Frame();
		}
		return scene;
	}

	static UILabel Label(string name) {
		return GameObject.Find(name).GetComponent<UILabel>();
	}

	/// <summary>
	/// Reached by path, since every button's child is named Background.
	/// </summary>
	static Color Background(int button) {
		return GameObject.Find("Button" + button + "/Background").GetComponent<UISprite>().color;
	}

	[Fact]
	public void TowerPrice_ShowsBaseCost_GreenFromEqualResources_RedOneBelow() {
		// 10 equals the base cost of the Cannon, the tower TowerPrice is given; one below that
		// turns the label red.
		Scene scene = Run(Scene.Level(1), "resources 10");
		Assert.Equal("10", Label("TowerPrice").text);
		Assert.Equal(Color.green, Label("TowerPrice").color);
		Run(scene, "resources 9");
		Assert.Equal(Color.red, Label("TowerPrice").color);
	}

	[Fact]
	public void AbilityPrice_CostsFifteen_GreenFromEqualResources_RedOneBelow() {
		// The AbilityPrice label starts at 15 in Scene.Level.
		Scene scene = Run(Scene.Level(1), "resources 15");
		Assert.Equal(Color.green, Label("AbilityPrice").color);
		Run(scene, "resources 14");
		Assert.Equal(Color.red, Label("AbilityPrice").color);
	}

	[Fact]
	public void InfoPanel_ShowsTheTowersNameDescriptionBaseAndUpgradeStats() {
		// Button2 holds towers[1], the Archer; the three columns are its base stat and its two
		// upgrades.
		Run(Scene.Level(1), "Button2 TowerSwitch");
		UnitTower archer = GameObject.Find("Archer").GetComponent<UnitTower>();
		Assert.Equal("Archer", Label("TowerName").text);
		Assert.Equal(archer.description, Label("Description").text);
		TowerStat[] columns = { archer.baseStat, archer.upgradeStat[0], archer.upgradeStat[1] };
		for (int column = 1; column <= 3; column++) {
			TowerStat stat = columns[column - 1];
			Assert.Equal(stat.cost.ToString(), Label("cost" + column).text);
			Assert.Equal(stat.damage.ToString(), Label("Damage" + column).text);
			Assert.Equal(stat.range.ToString(), Label("range" + column).text);
			Assert.Equal(stat.clipSize.ToString(), Label("clipSize" + column).text);
			Assert.Equal(stat.reloadDuration.ToString(), Label("reload" + column).text);
		}
	}

	[Fact]
	public void InfoPanel_LevelThreeSwitchedOff_ShowsZeroThere_AndTheOtherColumns() {
		// Button3 is the only button built with levelb3 false, and it holds the Frost; 15, 25 and
		// 2.5 are the Frost's base cost, first upgrade cost and first upgrade reload.
		Run(Scene.Level(1), "Button1 TowerSwitch", "Button3 TowerSwitch");
		Assert.Equal("Frost", Label("TowerName").text);
		foreach (string stat in new[] { "cost", "Damage", "range", "clipSize", "reload" }) {
			Assert.Equal("0", Label(stat + "3").text);
		}
		Assert.Equal("15", Label("cost1").text);
		Assert.Equal("25", Label("cost2").text);
		Assert.Equal("2.5", Label("reload2").text);
	}

	[Fact]
	public void InfoButtons_SelectOneGreen_OthersBackToButtonNinesStartingColour() {
		Scene scene = Scene.Level(1);
		// Read after Start but before any click; Button9 is never clicked here.
		Color start = Background(9);
		Run(scene, "Button3 Active3");
		Assert.Equal(Color.green, Background(3));
		Run(scene, "Button5 Active5");
		Assert.Equal(Color.green, Background(5));
		for (int i = 1; i <= 9; i++) {
			if (i != 5) {
				// Button3, green before, must be back at the start colour too.
				Assert.Equal(start, Background(i));
			}
		}
	}

	[Fact]
	public void Camera_TurnsNinetyDegreesAboutUp_AndBack() {
		Scene scene = Run(Scene.Level(1), "CameraControl RotateLeft");
		Transform camera = GameObject.Find("TDTK/Camera").transform;
		// Vector3 equality is field by field, and Rotate wraps each angle into 0 up to 360.
		Assert.Equal(new Vector3(45, 90, 0), camera.eulerAngles);
		Run(scene, "CameraControl RotateRight");
		Assert.Equal(new Vector3(45, 0, 0), camera.eulerAngles);
	}

	[Fact]
	public void HighScore_LostGame_SavesTheWave() {
		Scene scene = Run(Scene.Level(1), "wave 4", "lost");
		Assert.Equal(4, PlayerPrefs.GetInt(scene.HighScoreName));
	}

	[Fact]
	public void HighScore_WonGameOrLowerWave_SavesNothing() {
		Scene scene = Run(Scene.Level(1), "wave 4", "won");
		Assert.Equal(0, PlayerPrefs.GetInt(scene.HighScoreName));
		// The first scene's HighScoreName still works below, since the name depends only on the
		// level number.
		PlayerPrefs.SetInt(scene.HighScoreName, 6);
		// Unloading first keeps the first level's objects out of the second one's lookups.
		GameObject.UnloadScene();
		Run(Scene.Level(1), "wave 5", "lost");
		Assert.Equal(6, PlayerPrefs.GetInt(scene.HighScoreName));
	}

	[Fact]
	public void Unlock_WonGame_SavesTheLevel() {
		Run(Scene.Level(2), "won");
		Assert.Equal(2, PlayerPrefs.GetInt("LevelsUnlocked"));
	}

	[Fact]
	public void Unlock_LostGameOrLowerLevel_SavesNothing() {
		Run(Scene.Level(2), "lost");
		Assert.Equal(0, PlayerPrefs.GetInt("LevelsUnlocked"));
		PlayerPrefs.SetInt("LevelsUnlocked", 3);
		GameObject.UnloadScene();
		Run(Scene.Level(2), "won");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));
	}

	[Fact]
	public void LevelSelect_EnablesUpToTheUnlockedLevel() {
		PlayerPrefs.SetInt("LevelsUnlocked", 1);
		Scene.Menu();
		// Each button is forced enabled, then disabled, before Start is resent, so the result
		// can't come from its starting value; with LevelsUnlocked 1 only Level1 and Level2 stay
		// enabled.
		foreach (bool wasEnabled in new[] { true, false }) {
			for (int level = 1; level <= 3; level++) {
				GameObject button = GameObject.Find("Level" + level);
				button.GetComponent<UIButton>().isEnabled = wasEnabled;
				button.SendMessage("Start");
				Assert.Equal(level <= 2, button.GetComponent<UIButton>().isEnabled);
			}
		}
	}

	[Fact]
	public void Tutorial_ShowsStepsOneToFour_DestroysThePanelAtTheEnd() {
		Scene scene = Scene.Level(1);
		Tutorial tutorial = GameObject.Find("Tutorial").GetComponent<Tutorial>();
		string[] texts = { tutorial.text1, tutorial.text2, tutorial.text3, tutorial.text4 };
		string[] images = { tutorial.image1, tutorial.image2, tutorial.image3, tutorial.image4 };
		for (int step = 0; step < 4; step++) {
			Run(scene, "Tutorial Next");
			Assert.Equal(texts[step], tutorial.tutLabel.text);
			Assert.Equal(images[step], tutorial.tutPic.spriteName);
		}
		Assert.NotNull(GameObject.Find("Tutorial"));
		Run(scene, "Tutorial Next");
		// On the fifth Next, Destroy removed it from the list Find searches.
		Assert.Null(GameObject.Find("Tutorial"));
	}
}
