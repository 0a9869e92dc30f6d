// Stand-in for NGUI's UILabel: a label on screen; the scripts only set its text.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
