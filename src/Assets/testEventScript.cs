/*
 * Slides the object left at 20 units per second for five seconds after Start, then loads scene 1.
 */
using UnityEngine;

public class testEventScript : MonoBehaviour{
	public float startTime = Time.timeSinceLevelLoad;
	
	public void Start () {
		startTime = Time.timeSinceLevelLoad;
	}
	
	public void Update () {
		if (Time.timeSinceLevelLoad - startTime < 5) {
			float muuttuja = transform.position.x - Time.deltaTime*20;
			Vector3 paikka = transform.position;
			paikka.x = muuttuja;
			transform.position = paikka;
		} else {
			Application.LoadLevel(1);
		}
	}
}
