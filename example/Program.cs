// The host: registers the scenes, loads "mainMenu" and turns each line of standard input into what a player does.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Main (string[] args) {
		Scenes.Register (args.Contains ("amazon"));
		Engine.Load ("mainMenu");
		Show ();
		string line;
		// The loop ends when a command sets Engine.quit or standard input runs out. The scene is
		// printed again after every command, whether it was known or not.
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			if (!Do (line.Trim ())) Console.WriteLine ("unknown command: " + line);
			Show ();
		}
		if (Engine.quit) Console.WriteLine ("the game quits");
	}

	//jeden prikaz; false, kdyz na nej nic neodpovi
	public static bool Do (string line) {
		// Commands are tried in a fixed order: a wait, then a choice for the open rating popup,
		// then a button method. So while the popup is open, a script method named like a dialog
		// result is never reached.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// Invariant culture makes "wait 0.5" parse the same on any system; Run then steps 0.5 /
		// (1/64) = 32 frames.
		if (words.Length == 2 && words[0] == "wait" && float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			Engine.Run (seconds);
			return true;
		}
		// Only exact upper-case names such as RATED match, and only while a popup is open; any
		// other word falls through to the button search.
		if (AndroidRateUsPopUp.open != null && Enum.IsDefined (typeof (AndroidDialogResult), line)) {
			AndroidRateUsPopUp.open.Choose (Enum.Parse<AndroidDialogResult> (line));
			return true;
		}
		//tlacitko: verejna metoda skriptu v aktualni scene, jako u NGUI
		foreach (MonoBehaviour b in UnityEngine.Object.FindObjectsOfType<MonoBehaviour> ()) {
			// Only public parameterless methods declared by the script's own class match, so
			// inherited ones such as Invoke are skipped. Names are case-sensitive, and the first
			// active script in object order wins.
			MethodInfo m = b.GetType ().GetMethod (line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (m != null) {
				m.Invoke (b, null);
				// One frame after the press lets new objects run Start, and lets a scene load
				// asked for by the button happen before the next Show.
				Engine.Frame ();
				return true;
			}
		}
		return false;
	}

	//co hrac vidi
	static void Show () {
		Console.WriteLine ("scene {0}: {1}", Application.loadedLevelName,
			string.Join (", ", Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.name)));
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel> ()) {
			Console.WriteLine ("clock " + label.text);
		}
		foreach (levelmanager manager in UnityEngine.Object.FindObjectsOfType<levelmanager> ()) {
			// With no skybox set, the sky prints as empty.
			Console.WriteLine ("player at {0}, sky {1}", manager.hrac.transform.position, RenderSettings.skybox?.name);
		}
		foreach (guiskript gui in UnityEngine.Object.FindObjectsOfType<guiskript> ()) {
			Console.WriteLine ("axes {0} {1}, RR axes {2} {3}, key E {4}", gui.InputGetAxis ("Horizontal"), gui.InputGetAxis ("Vertical"),
				gui.InputGetAxis2 ("Horizontal"), gui.InputGetAxis2 ("Vertical"), gui.key ("E"));
		}
	}
}
