using UnityEngine;

/// <summary>
/// Shows the stars earned on one level, read from the PlayerPrefs key named by its number.
/// </summary>
public class setStars : MonoBehaviour {
	//level pro jednotlive hvezdy
	public int level;
	//pole s ruznymi velikostmi hvezd
	public GameObject[] hvezdy;

	//vypnuti na zacatku
	void Start () {
		// Everything is hidden first so that only the stored count ends up visible.
		for (int i = 0; i < hvezdy.Length; i++) {
			hvezdy[i].SetActive(false);
		}
		//pokud level == X aktivujeme k-ty level
		if (level == 1) {
			aktivace("1");
		} else if (level == 2) {
			aktivace("2");
		} else if (level == 3) {
			aktivace("3");
		} else if (level == 4) {
			aktivace("4");
		} else if (level == 5) {
			aktivace("5");
		} else if (level == 6) {
			aktivace("6");
		} else if (level == 7) {
			aktivace("7");
		} else if (level == 8) {
			aktivace("8");
		} else if (level == 9) {
			aktivace("9");
		} else if (level == 10) {
			aktivace("10");
		} else if (level == 11) {
			aktivace("11");
		} else if (level == 12) {
			aktivace("12");
		}
	}
	//funkce, kterou aktivujeme hvezdy k leveluj
		void aktivace (string j) {
		// Shows the first N stars, where N is the stored count. N must not exceed hvezdy.Length.
		for (int i = 0; i < PlayerPrefs.GetInt(j); i++) {
			hvezdy[i].SetActive(true);
		}
	}
}
