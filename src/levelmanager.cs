using UnityEngine;

public class levelmanager : MonoBehaviour {
	//gameobject s nasim muzem
	public GameObject hrac;
	//pole s vypnutymi levely
	public GameObject[] levely;
	//pole se spawnpointama
	public Transform[] spawnpointy;
	//materialy s ruznyma sky
	public Material[] materialy;
	//GameObject na spusteni nove mapy
	public GameObject zacatek;

	//daj muzeho na nahodny spawnpoint, zapni vybrany level, zapni zacatek a po Invoku 3 sec. ho vypni, nastav nahodne sky
	void Start () {
		// Random.Range with ints excludes the maximum, so the index is 0 to 3. spawnpointy and
		// materialy need at least four entries.
		hrac.transform.position = spawnpointy [Random.Range (0, 4)].position;

		// "level" is stored 1-based by the main menu, so level 1 maps to levely[0]. Only the
		// direct children are switched on.
		foreach (Transform t in levely[PlayerPrefs.GetInt("level") - 1].transform) {
			t.gameObject.SetActive(true);
		}
		zacatek.SetActive (true);
		// The name must match the zacatek2 method below, which hides zacatek after 3 seconds.
		Invoke ("zacatek2", 3);

		RenderSettings.skybox = materialy [Random.Range (0, 4)];
	}
	void zacatek2 () {
		zacatek.SetActive (false);
	}

}
