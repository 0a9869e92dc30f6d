using UnityEngine;

/// <summary>
/// Main menu: level selection, store and social links, and the rating prompt.
/// </summary>
public class mainMenu : MonoBehaviour {
	//pole s levelem
	public GameObject[] levely;
	//pole s tlacitky
	public GameObject[] tlacitka;
	//pole s socialnimi tlacitkama
	public GameObject[] soc;

	//promena na vypnuti tlacitek pro amazon
	public bool amazon;

	//Screenshot na Sdileni naseho skore
	public Texture2D ImageToShare;

	//Na startu se vypne socialni pantel do 5 sec, nastavi se element v GameObjectech pokud neni inicializovan
	void Start () {
		Invoke ("poutacVypnuto", 5);

		// The pause menu sets timeScale to 0 and toMainMenu loads this scene without restoring it.
		// timeScale carries across scene loads, so it is reset here.
		Time.timeScale = 1;

		// Keeps the screen from dimming while in the menu.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// A missing "ad" key marks a first run. This sets the star counts of levels "1" to "12" to
		// 0 and selects level 1.
		if (!PlayerPrefs.HasKey ("ad")) {
			PlayerPrefs.SetInt ("ad", 0);
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("level", 1);
		}
		// showToast 1 stops all further rating prompts. remindValue counts starts of the gameplay
		// scene.
		if (!PlayerPrefs.HasKey ("showToast")) {
			PlayerPrefs.SetInt ("showToast", 0);
			PlayerPrefs.SetInt ("remindValue", 0);
		}
		// googleConnect chains into googleConnect2, so the rating check runs about 2 seconds after
		// the menu opens.
		Invoke ("googleConnect", 0.5f);
	}


	//vypnuti Panelu
	public void poutacVypnuto () {
		soc [0].SetActive (false);
	}

	//Prvni Invoke, po 1.5 sec. zavola kontrolu hodnoceni
	private void googleConnect () {
		Invoke ("googleConnect2", 1.5f);
	}
	//druhy Invoke, kontrola jestli ulozena data je vetsi nez 5 a pokud ano, otevreme nam rate panel.
	private void googleConnect2 () {
		// The popup first appears on the menu start after the sixth gameplay start, and only while
		// showToast is 0.
		if (PlayerPrefs.GetInt ("remindValue") > 5 && PlayerPrefs.GetInt ("showToast") == 0) {
			rate ();
		}
	}
	

	//Google Button (na sdileni s google plus)
	public void google () {
		AndroidSocialGate.StartShareIntent("Hello Share Intent", "Check this super game  https://play.google.com/store/apps/details?id=com.BravoVio.ninjasamurai",
		                                   ImageToShare, "com.google.android.apps.plus");
	}

	//Facebook Button (na zobrazeni naseho fb profilu)
	public void facebook () {
		Application.OpenURL ("https://www.facebook.com/welnetra/?fref=ts");
	}

	//Youtube Button (na zobrazeni nami videa)
	public void youtube () {
		Application.OpenURL ("https://www.youtube.com/channel/CHANNEL_ID/feed");
	}

	//Buttony More Games
	public void b1 () {
		// The amazon flag decides which store link opens. Exactly one of the two ifs runs.
		if (!amazon) 
			Application.OpenURL ("market://details?id=com.BravoVio.RGHero");
		if (amazon)
			Application.OpenURL ("http://www.amazon.com/gp/product/B00RIAUQQ8");
	}

	public void b2 () {
		if (!amazon) 
			Application.OpenURL ("market://details?id=com.BravoVio.GrandCrime");
		if (amazon)
			Application.OpenURL ("http://www.amazon.com/gp/product/B015LCMKOU");
	}

	public void b3 () {
		if (!amazon) 
			Application.OpenURL ("market://details?id=com.BravoVio.FPSpyro");
		if (amazon)
			Application.OpenURL ("http://www.amazon.com/gp/product/B00WXFN214");
	}

	public void b4 () {
		if (!amazon) 
			Application.OpenURL ("market://details?id=com.welnetra.nc");
		if (amazon)
			Application.OpenURL ("http://www.amazon.com/gp/product/B0127JML26");
	}

	public void b5 () {
		if (!amazon) 
			Application.OpenURL ("market://details?id=com.BravoVio.CraftBuilder");
		if (amazon)
			Application.OpenURL ("http://www.amazon.com/gp/product/B014GGPJHC");
	}

	public void b6 () {
		if (!amazon) 
			Application.OpenURL ("market://details?id=com.BravoVio.survivalcraft");
		if (amazon)
			Application.OpenURL ("http://www.amazon.com/gp/product/B013MGHTTS");
	}

	//Buttons A pro vyber jednotlivych mapek (vypisani na kterou mapku chceme ve hre)
	public void a1 () {
		// The level is stored 1-based for levelmanager. The scene loads after 0.5 s through
		// Invoke, which finds the hra method by its name.
		PlayerPrefs.SetInt ("level", 1);
		Invoke ("hra", 0.5f);
	}
	public void a2 () {
		PlayerPrefs.SetInt ("level", 2);
		Invoke ("hra", 0.5f);
	}
	public void a3 () {
		PlayerPrefs.SetInt ("level", 3);
		Invoke ("hra", 0.5f);
	}
	public void a4 () {
		PlayerPrefs.SetInt ("level", 4);
		Invoke ("hra", 0.5f);
	}
	public void a5 () {
		PlayerPrefs.SetInt ("level", 5);
		Invoke ("hra", 0.5f);
	}
	public void a6 () {
		PlayerPrefs.SetInt ("level", 6);
		Invoke ("hra", 0.5f);
	}
	public void a7 () {
		PlayerPrefs.SetInt ("level", 7);
		Invoke ("hra", 0.5f);
	}
	public void a8 () {
		PlayerPrefs.SetInt ("level", 8);
		Invoke ("hra", 0.5f);
	}
	public void a9 () {
		PlayerPrefs.SetInt ("level", 9);
		Invoke ("hra", 0.5f);
	}
	public void a10 () {
		PlayerPrefs.SetInt ("level", 10);
		Invoke ("hra", 0.5f);
	}
	public void a11 () {
		PlayerPrefs.SetInt ("level", 11);
		Invoke ("hra", 0.5f);
	}
	public void a12 () {
		PlayerPrefs.SetInt ("level", 12);
		Invoke ("hra", 0.5f);
	}

	//moregames tlacitko, jesli je na Amazonu
	public void moregames () {
		if (!amazon) 
			Application.OpenURL ("market://search?q=pub:WelneTra");
		if (amazon)
			Application.OpenURL ("http://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=BravoVio&node=2350149011");
	}

	//Tlacitko play, vypnuti tlacitek a zapnuti panelu s mapkyma
	public void play () {
		for (int i = 0; i < levely.Length; i++) {
			levely [i].SetActive (true);
		}
		for (int i = 0; i < tlacitka.Length; i++) {
			tlacitka [i].SetActive (false);
		}
	}
	//Tlacitko back, vypnuti panelu s mapkyma a zapnuti tlacitek
	public void back () {
		for (int i = 0; i < levely.Length; i++) {
			levely [i].SetActive (false);
		}
		for (int i = 0; i < tlacitka.Length; i++) {
			tlacitka [i].SetActive (true);
		}
	}
	//Nacteni hry
	public void hra () {
		// Scene "1" hosts every level; levelmanager switches on the one stored in "level".
		Application.LoadLevel ("1");
	}
	//Leaderboards tlacitko
	public void leaderboards () {

	}
	//Exitgame tlacitko, hra se zavre
	public void exitgame () {
		Application.Quit ();
	}
	//Popup Panel pro rating naseho app
	public void rate() {

		if (!amazon) {
			AndroidRateUsPopUp popup = AndroidRateUsPopUp.Create ("Rate Us", "Do you like the game? Please support us and add 5 star rating in the store. THX!\n\n PT: Você gosta do jogo? Por favor, apoiem-nos e adicione classificação de 5 estrelas na loja. Obrigado!\n\n ID: Apakah Anda menyukai permainan? Kami mohon dukungan dan menambahkan rating bintang 5 di toko. Terima kasih!\n\n ES: Si te gusta nuestro juego se puede disfrutar de nuestros otros juegos. Por favor, intente nuestros otros juegos. GRACIAS\n\n FR: Si vous aimez notre jeu, vous pouvez profiter de nos autres jeux. S'il vous plaît essayer nos autres jeux. MERCI", "market://details?id=com.BravoVio.ninjasamurai");
			// The choice made in the popup is handled in OnRatePopUpClose.
			popup.OnComplete += OnRatePopUpClose;
		}

		if (amazon) {
			AndroidRateUsPopUp popup = AndroidRateUsPopUp.Create ("Rate Us", "Do you like the game? Please support us and add 5 star rating in the store. THX!\n\n PT: Você gosta do jogo? Por favor, apoiem-nos e adicione classificação de 5 estrelas na loja. Obrigado!\n\n ID: Apakah Anda menyukai permainan? Kami mohon dukungan dan menambahkan rating bintang 5 di toko. Terima kasih!\n\n ES: Si te gusta nuestro juego se puede disfrutar de nuestros otros juegos. Por favor, intente nuestros otros juegos. GRACIAS\n\n FR: Si vous aimez notre jeu, vous pouvez profiter de nos autres jeux. S'il vous plaît essayer nos autres jeux. MERCI", "http://www.amazon.com/gp/product/B013MGHTTS");
			popup.OnComplete += OnRatePopUpClose;
		}
	}
	//Rate Close boolean, kdyz zmackneme RATE, REMIND nebo DECLINE
	private void OnRatePopUpClose(AndroidDialogResult result) {
		// RATED and DECLINED end the prompts for good.
		switch(result) {
		case AndroidDialogResult.RATED:
			PlayerPrefs.SetInt("showToast", 1);
			break;
		// REMIND sets remindValue to 10, so the popup returns on the next menu start, since 10 is
		// more than 5. If REMIND comes again while the value is still exactly 10, meaning no game
		// was started in between, prompts stop.
		case AndroidDialogResult.REMIND:
			PlayerPrefs.SetInt ("showToast", 0);
			if (PlayerPrefs.GetInt("remindValue") == 10) {
				PlayerPrefs.SetInt("showToast", 1);
			}
				PlayerPrefs.SetInt ("remindValue", 10);
			break;
		case AndroidDialogResult.DECLINED:
			PlayerPrefs.SetInt ("showToast", 1);
			break;
		}
	}

}
