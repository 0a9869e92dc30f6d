/*
 * Each time this component is enabled, it schedules its GameObject's destruction lifeTime seconds
 * later.
 */
using UnityEngine;

public class TimeKiller : MonoBehaviour
{
	public float lifeTime = 1f;
	void OnEnable () {
		Destroy (gameObject, lifeTime);
	}

}
