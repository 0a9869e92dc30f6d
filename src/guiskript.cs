using UnityEngine;
using System.Xml.Serialization;

public class guiskript : MonoBehaviour {
	//vektory na rozdeleni dotyku
	private Vector3 firstpoint;
	private Vector3 secondpoint;
	//dalsi promenne na rozdeleni dotyku
	private float xAngle = 0.0f;
	private float yAngle = 0.0f;
	private float xAngTemp = 0.0f;
	private float yAngTemp = 0.0f;

	//promenne pro tlacitka, ktere simuluji osy InputGetAxis
	private float axisH, axisV, axisH2, axisV2;

	//promenne pro tlacitka, ktere simuluji osy InputGetKey
	private bool climbE;

	//promenne pro bool jestli je tlacitko stisknuto nebo ne
	private bool rightB, rightB2, leftB, leftB2, forwardB, forwardB2, backwardB, backwardB2; 
	//promenna na jestli je hra pauza
	private bool gamepaused;

	//pole s tlacitky v pauzovaci nabidce
	public GameObject[] tlacitka;
		


	//promenne na Label
	private float cas;
	public UILabel casLabel;
	private float cass;
	private int sekundy;
	private int minuty;

	//pole s objekty, ktere se pri pauze vypnou
	public GameObject[] dalsiToasty;
	public bool pauza;

	//zvyseni pocitadla spusteni hry pro pripomenuti hodnoceni
	void Start () {
		// Counts each start of the gameplay scene; the main menu offers the rating popup once this
		// count passes 5.
		int remind = PlayerPrefs.GetInt ("remindValue");
		remind++;
		PlayerPrefs.SetInt ("remindValue", remind);
	}

	//Pauza Button
	public void pauseGame () {
		gamepaused = !gamepaused;
		if (gamepaused) {
			for(int i = 0; i < dalsiToasty.Length; i++) {
				dalsiToasty[i].SetActive(false);
			}
			// With timeScale at 0, Time.time stops advancing, so the timer in Update also stops
			// while paused.
			Time.timeScale = 0.0f;
			pauza = true;
			// tlacitka needs at least four entries: 0 to 2 are the in-play controls and 3 is the
			// pause menu.
			tlacitka[0].SetActive(false);
			tlacitka[1].SetActive(false);
			tlacitka[2].SetActive(false);
			tlacitka[3].SetActive(true);
		} else {
			Time.timeScale = 1;
			pauza = false;
			tlacitka[0].SetActive(true);
			tlacitka[1].SetActive(true);
			tlacitka[2].SetActive(true);
			tlacitka[3].SetActive(false);
		}
	}

	//Pauza Menu Button na hlavni menu
	public void toMainMenu () {
		Application.LoadLevel ("mainMenu");	
	}

	//Tlacitka, ktera simuluji osy
	public void forward () {
		// Each control has a press method and a release method (the one ending in 2). Update
		// rebuilds the axes from the flags every frame, so the flags decide the result.
		forwardB = true;
		axisV = 1;
	}
	public void forward2 () {
		forwardB = false;
		axisV = 0;
	}
	public void RRforward () {
		forwardB2 = true;
		axisV2 = 1;
	}
	public void RRforward2 () {
		forwardB2 = false;
		axisV2 = 0;
	}
	public void backward () {
		backwardB = true;
		axisV = -1f;
	}
	public void backward2 () {
		backwardB = false;
		axisV = 0;
	}
	public void RRbackward () {
		backwardB2 = true;
		axisV2 = -1f;
	}
	public void RRbackward2 () {
		backwardB2 = false;
		axisV2 = 0;
	}
	public void left () {
		axisH = -1;
		leftB = true;
	}
	public void left2 () {
		axisH = 0;
		leftB = false;
	}
	public void RRleft () {
		axisH2 = -1;
		leftB2 = true;
	}
	public void RRleft2 () {
		axisH2 = 0;
		leftB2 = false;
	}
	public void right () {
		axisH = 1;
		rightB = true;
	}
	public void right2 () {
		axisH = 0;
		rightB = false;
	}
	public void RRright () {
		axisH2 = 1;
		rightB2 = true;
	}
	public void RRright2 () {
		axisH2 = 0;
		rightB2 = false;
	}
	public void pull () {
		climbE = true;
	}
	public void pull2 () {
		climbE = false;
	}
	//vypocitani Time.time na Label
	void Update () {
		// Adds one second each time more than a second of Time.time has passed. For example, cass
		// 75 shows "1:15".
		if (Time.time - cas > 1) {
			cass++;
			sekundy = (int)(cass % 60);
			minuty = (int)(cass / 60);
			casLabel.text = string.Format("{0:0}:{1:00}", minuty, sekundy);
			cas = Time.time;
		}
		//simualce os
		if (rightB) { axisH = 1; } else if (leftB) { axisH = -1;} else { axisH = 0; }
		if (forwardB) { axisV = 1; } else if (backwardB) { axisV = -1;} else { axisV = 0; }

		if (rightB2) { axisH2 = 1; } else if (leftB2) { axisH2 = -1;} else { axisH2 = 0; }
		if (forwardB2) { axisV2 = 1; } else if (backwardB2) { axisV2 = -1;} else { axisV2 = 0; }
	}
	//funkce na ziskani osy
	public float InputGetAxis (string axis) {
		float a = Input.GetAxis (axis);
		// A real input axis overrides the buttons once its magnitude exceeds 0.005. Any axis name
		// other than "Horizontal" or "Vertical" falls back to 0.
		if (Mathf.Abs(a) > 0.005f) {
			return a;
		} else if (axis == "Horizontal") {
			return axisH;
		} else if (axis == "Vertical") {
			return axisV;
		} else return 0;
	}
	/// <summary>
	/// Same as InputGetAxis, but falls back to the second (RR) set of buttons.
	/// </summary>
	public float InputGetAxis2 (string axis) {
		float a = Input.GetAxis (axis);
		if (Mathf.Abs(a) > 0.005f) {
			return a;
		} else if (axis == "Horizontal") {
			return axisH2;
		} else if (axis == "Vertical") {
			return axisV2;
		} else return 0;
	}
	//funkce na ziskani tlacitka
	public bool key (string key) {
		if (key == "E") {
			return climbE;
		}
		return climbE;
	}

	void OnGUI () {

	}

}
