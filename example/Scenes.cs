// The two scenes of the game, built in code as Unity would load them from the editor's scene files.
using UnityEngine;

public static class Scenes {
	public static void Register (bool amazon) {
		// The menu builder captures the amazon flag. Engine.Load runs these builders with OnEnable
		// held back, so each script's fields are filled in before any of its methods run.
		Engine.scenes["mainMenu"] = () => Menu (amazon);
		Engine.scenes["1"] = Game;
	}

	/// <summary>
	/// Objects are active unless asked otherwise, and each joins the current scene's object list
	/// through the GameObject constructor.
	/// </summary>
	static GameObject Make (string name, Transform parent = null, bool active = true) {
		GameObject o = new GameObject (name);
		o.transform.parent = parent;
		o.SetActive (active);
		return o;
	}

	static void Menu (bool amazon) {
		mainMenu menu = Make ("mainMenu").AddComponent<mainMenu> ();
		menu.amazon = amazon;
		menu.tlacitka = new[] { Make ("Play"), Make ("More games"), Make ("Leaderboards"), Make ("Exit") };
		// The levels panel starts hidden, so its twelve setStars scripts get no OnEnable and no
		// Start until the menu shows it.
		GameObject panel = Make ("levels", null, false);
		menu.levely = new[] { panel };
		for (int i = 1; i <= 12; i++) {
			// Level i gets three star children named by level and star, so the third star of level
			// 2 is "star 2.3".
			setStars stars = Make ("level " + i, panel.transform).AddComponent<setStars> ();
			stars.level = i;
			stars.hvezdy = new GameObject[3];
			for (int s = 0; s < 3; s++) {
				stars.hvezdy[s] = Make ("star " + i + "." + (s + 1), stars.transform);
			}
		}
		menu.soc = new[] { Make ("social") };
		//prazdny obrazek misto screenshotu
		menu.ImageToShare = new Texture2D (512, 512);
	}

	static void Game () {
		levelmanager manager = Make ("levelmanager").AddComponent<levelmanager> ();
		manager.hrac = Make ("player");
		manager.spawnpointy = new Transform[4];
		manager.materialy = new Material[4];
		for (int i = 0; i < 4; i++) {
			manager.spawnpointy[i] = Make ("spawnpoint " + (i + 1)).transform;
			// Spawnpoint positions step by 10 in x and 5 in z, so spawnpoint 3 stands at (20, 0,
			// 10).
			manager.spawnpointy[i].position = new Vector3 (i * 10, 0, i * 5);
			manager.materialy[i] = new Material { name = "sky " + (i + 1) };
		}
		manager.levely = new GameObject[12];
		for (int i = 1; i <= 12; i++) {
			// levely is zero-based while level names start at 1, so levely[2] is "level 3". Each
			// level's ground, enemies and effect start hidden.
			Transform level = (manager.levely[i - 1] = Make ("level " + i)).transform;
			Make ("ground " + i, level, false);
			Make ("enemies " + i, level, false);
			// Each effect carries a TimeKiller with a lifeTime of 2.
			Make ("effect " + i, level, false).AddComponent<TimeKiller> ().lifeTime = 2;
		}
		manager.zacatek = Make ("intro", null, false);

		guiskript gui = Make ("gui").AddComponent<guiskript> ();
		// The pause menu is the fourth button and the only one that starts hidden.
		gui.tlacitka = new[] { Make ("pause button"), Make ("left pad"), Make ("right pad"), Make ("pause menu", null, false) };
		gui.casLabel = Make ("clock").AddComponent<UILabel> ();
		gui.casLabel.text = "0:00";
		gui.dalsiToasty = new[] { Make ("toast 1"), Make ("toast 2") };
	}
}
