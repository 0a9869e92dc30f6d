/*
 * Plays the example scenes through Program.Do and the stub engine, and checks what the player
 * would see or what gets saved. The constructor wipes PlayerPrefs, restores timeScale, and clears
 * quit and any open rating popup. It also sends console output into a StringWriter, so printed
 * links and share lines can be searched. Start registers the scenes, loads the main menu and runs
 * one frame so its scripts start; longer waits go through Engine.Run at 64 frames per game second.
 * Game time is never reset between tests, so each timing check counts from its own Start.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// each test follows one thing the player does, through the scenes of example/ and the engine's frames
public class GameTests {
	readonly StringWriter output = new StringWriter ();

	public GameTests () {
		// DeleteAll also rewrites PlayerPrefs.txt in the working directory, so no saved value
		// survives from an earlier test or run.
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Engine.quit = false;
		AndroidRateUsPopUp.open = null;
		System.Console.SetOut (output);
	}

	static T Find<T> () {
		// Single fails the test unless exactly one active script of that type exists.
		return Object.FindObjectsOfType<T> ().Single ();
	}

	static void Start (bool amazon = false) {
		Scenes.Register (amazon);
		Engine.Load ("mainMenu");
		Engine.Frame ();
	}

	string[] Opened () {
		// Only the lines the stub prints for Application.OpenURL count, in the order they were
		// opened.
		return output.ToString ().Split ('\n').Where (l => l.StartsWith ("open URL ")).ToArray ();
	}

	[Fact]
	public void FirstStartStoresDefaultsAndLaterStartKeepsThem () {
		// Starting with a frozen timeScale checks that the menu sets it back to 1.
		Time.timeScale = 0;
		Start ();
		for (int i = 1; i <= 12; i++) {
			Assert.True (PlayerPrefs.HasKey (i.ToString ()));
			Assert.Equal (0, PlayerPrefs.GetInt (i.ToString ()));
		}
		Assert.Equal (1, PlayerPrefs.GetInt ("level"));
		Assert.True (PlayerPrefs.HasKey ("showToast") && PlayerPrefs.HasKey ("remindValue"));
		Assert.Equal (0, PlayerPrefs.GetInt ("showToast") + PlayerPrefs.GetInt ("remindValue"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		GameObject social = Find<mainMenu> ().soc[0];
		// The start frame plus Run (4.9f), which steps 314 frames, reach 315/64 ≈ 4.92 s with the
		// social object still shown. Thirteen more frames reach 328/64 ≈ 5.13 s, when it must be
		// hidden.
		Engine.Run (4.9f);
		Assert.True (social.activeSelf);
		Engine.Run (0.2f);
		Assert.False (social.activeSelf);

		PlayerPrefs.SetInt ("4", 2);
		PlayerPrefs.SetInt ("level", 7);
		PlayerPrefs.SetInt ("remindValue", 3);
		// A second Start stands for a later launch: values already stored must not be reset to
		// defaults.
		Start ();
		Assert.Equal (2, PlayerPrefs.GetInt ("4"));
		Assert.Equal (7, PlayerPrefs.GetInt ("level"));
		Assert.Equal (3, PlayerPrefs.GetInt ("remindValue"));
	}

	[Fact]
	public void PlayShowsLevelsWithTheirStarsAndBackUndoesIt () {
		Start ();
		PlayerPrefs.SetInt ("2", 3);
		PlayerPrefs.SetInt ("12", 1);
		mainMenu menu = Find<mainMenu> ();
		// Button commands are the menu script's method names, here in lower case.
		Assert.True (Program.Do ("play"));
		Assert.True (menu.levely[0].activeSelf);
		Assert.All (menu.tlacitka, b => Assert.False (b.activeSelf));
		setStars[] levels = Object.FindObjectsOfType<setStars> ();
		Assert.Equal (12, levels.Length);
		Assert.All (levels, s => Assert.Equal (PlayerPrefs.GetInt (s.level.ToString ()), s.hvezdy.Count (h => h.activeSelf)));

		Assert.True (Program.Do ("back"));
		Assert.False (menu.levely[0].activeSelf);
		Assert.All (menu.tlacitka, b => Assert.True (b.activeSelf));
	}

	[Fact]
	public void ChoosingALevelLoadsTheGameWithThatLevel () {
		Start ();
		Program.Do ("a3");
		// The first 26 frames (about 0.41 s) are too few for the game scene to load; the 13 after
		// them cross the moment it does.
		Engine.Run (0.4f);
		Assert.Equal ("mainMenu", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("1", Application.loadedLevelName);
		levelmanager manager = Find<levelmanager> ();
		for (int i = 0; i < 12; i++) {
			// Only the children of levely[2], the chosen level 3, are active.
			Assert.All (manager.levely[i].transform, t => Assert.Equal (i == 2, t.gameObject.activeSelf));
		}
		Assert.Contains (manager.hrac.transform.position, manager.spawnpointy.Select (s => s.position));
		Assert.Contains (RenderSettings.skybox, manager.materialy);
		Assert.True (manager.zacatek.activeSelf);
		// remindValue is 1 after this first game.
		Assert.Equal (1, PlayerPrefs.GetInt ("remindValue"));

		// The hidden effect is still a child after 1.8 s more and gone after 2.0 s, while the
		// intro lasts up to a second longer.
		Engine.Run (1.8f);
		Assert.Contains (manager.levely[2].transform, t => t.gameObject.name == "effect 3");
		Engine.Run (0.2f);
		Assert.DoesNotContain (manager.levely[2].transform, t => t.gameObject.name == "effect 3");
		Assert.True (manager.zacatek.activeSelf);
		Engine.Run (1);
		Assert.False (manager.zacatek.activeSelf);
	}

	[Fact]
	public void StoreAndSocialLinksFollowTheStore () {
		string[] buttons = { "b1", "b2", "b3", "b4", "b5", "b6", "moregames" };
		Start ();
		foreach (string b in buttons.Append ("facebook").Append ("youtube")) Program.Do (b);
		string[] opened = Opened ();
		// Seven store buttons and two social links open nine different addresses; the amazon start
		// then opens seven more, all different from the first nine.
		Assert.Equal (9, opened.Distinct ().Count ());
		Assert.All (opened.Take (7), u => Assert.StartsWith ("open URL market://", u));
		Assert.StartsWith ("open URL https://www.facebook.com/", opened[7]);
		Assert.StartsWith ("open URL https://www.youtube.com/", opened[8]);

		Start (true);
		foreach (string b in buttons) Program.Do (b);
		Assert.Equal (16, Opened ().Distinct ().Count ());
		Assert.All (Opened ().Skip (9), u => Assert.StartsWith ("open URL http://www.amazon.com/", u));
	}

	[Fact]
	public void GoogleSharesTheMenuImage () {
		Start ();
		Program.Do ("google");
		Assert.Contains ("share to com.google.android.apps.plus: Hello Share Intent | Check this super game", output.ToString ());
		Assert.Contains ("| image 512x512", output.ToString ());
	}

	//prvni spusteni, sest her a menu: popup asi 2 s po startu menu
	static AndroidRateUsPopUp PromptAfterSixGames (bool amazon = false) {
		Start (amazon);
		for (int i = 0; i < 6; i++) {
			// Each load of scene "1" with one frame stands for a played game. The menu afterwards
			// should raise the popup between 1.9 s and 2.1 s after it starts.
			Engine.Load ("1");
			Engine.Frame ();
		}
		Start (amazon);
		Engine.Run (1.9f);
		Assert.Null (AndroidRateUsPopUp.open);
		Engine.Run (0.2f);
		return AndroidRateUsPopUp.open;
	}

	static void AssertNoPromptAtMenuStart () {
		Start ();
		Engine.Run (3);
		Assert.Null (AndroidRateUsPopUp.open);
	}

	[Fact]
	public void RatingPromptRatedDeclinedAndRemind () {
		// With fresh prefs, a menu start alone must not raise the popup.
		AssertNoPromptAtMenuStart ();

		Assert.NotNull (PromptAfterSixGames ());
		Assert.True (Program.Do ("RATED"));
		// RATED opens exactly one store link, and the next menu start stays silent.
		Assert.StartsWith ("open URL market://", Opened ().Single ());
		AssertNoPromptAtMenuStart ();

		PlayerPrefs.DeleteAll ();
		Assert.NotNull (PromptAfterSixGames ());
		Program.Do ("DECLINED");
		AssertNoPromptAtMenuStart ();

		PlayerPrefs.DeleteAll ();
		Assert.NotNull (PromptAfterSixGames ());
		Program.Do ("REMIND");
		// After REMIND the next menu start prompts again, and a second REMIND ends the prompts.
		Start ();
		Engine.Run (2.1f);
		Assert.NotNull (AndroidRateUsPopUp.open);
		Program.Do ("REMIND");
		AssertNoPromptAtMenuStart ();

		PlayerPrefs.DeleteAll ();
		// Choosing on the returned popup directly, without Program.Do, checks that the amazon
		// build rates through its own store link.
		PromptAfterSixGames (true).Choose (AndroidDialogResult.RATED);
		Assert.StartsWith ("open URL http://www.amazon.com/", Opened ().Last ());
	}

	[Fact]
	public void ClockPauseAndBackToMenu () {
		Start ();
		Program.Do ("a1");
		// 61 s of game time must show on the clock as 1:00 to 1:09.
		Engine.Run (61);
		guiskript gui = Find<guiskript> ();
		Assert.Matches ("^1:0[0-9]$", gui.casLabel.text);

		Program.Do ("pauseGame");
		string shown = gui.casLabel.text;
		// Pausing sets timeScale to 0, so frames add no game time and the clock holds still.
		Assert.Equal (0, Time.timeScale);
		// While paused, only the fourth button, the pause menu, is shown, and every toast is
		// hidden.
		Assert.Equal (new[] { false, false, false, true }, gui.tlacitka.Select (t => t.activeSelf));
		Assert.All (gui.dalsiToasty, t => Assert.False (t.activeSelf));
		Engine.Run (5);
		Assert.Equal (shown, gui.casLabel.text);

		Program.Do ("pauseGame");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (new[] { true, true, true, false }, gui.tlacitka.Select (t => t.activeSelf));
		Engine.Run (2);
		Assert.NotEqual (shown, gui.casLabel.text);

		Program.Do ("pauseGame");
		// toMainMenu is pressed while paused. By the end of Program.Do's frame the menu is loaded,
		// and after one more frame timeScale must be back to 1.
		Program.Do ("toMainMenu");
		Assert.Equal ("mainMenu", Application.loadedLevelName);
		Engine.Frame ();
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ExitGameQuits () {
		Start ();
		// exitgame must set Engine.quit, which ends the host's command loop.
		Assert.True (Program.Do ("exitgame"));
		Assert.True (Engine.quit);
	}
}
