// Stand-in for the Android plug-in's share intent and rate dialog: there is no device here,
// so each prints what it would show, and the host hands the player's choice to the open popup.
using System;
using UnityEngine;

public enum AndroidDialogResult { RATED, REMIND, DECLINED }

public static class AndroidSocialGate {
	public static void StartShareIntent (string caption, string message, Texture2D image, string package) {
		Console.WriteLine ("share to {0}: {1} | {2} | image {3}x{4}", package, caption, message, image.width, image.height);
	}
}

public class AndroidRateUsPopUp {
	//otevreny popup, dokud hrac nevybere
	public static AndroidRateUsPopUp open;
	public event Action<AndroidDialogResult> OnComplete;
	string url;

	public static AndroidRateUsPopUp Create (string title, string message, string url) {
		Console.WriteLine ("{0}\n{1}\n[RATED] [REMIND] [DECLINED]", title, message);
		return open = new AndroidRateUsPopUp { url = url };
	}

	//volba hrace; RATED nejdriv otevre odkaz do obchodu
	public void Choose (AndroidDialogResult result) {
		open = null;
		if (result == AndroidDialogResult.RATED) Application.OpenURL (url);
		OnComplete?.Invoke (result);
	}
}
