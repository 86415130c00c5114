/*
 * Resets the shared stress value to zero and switches growth off.
 */
using UnityEngine;

public class stressiMaara : MonoBehaviour {
	public static float stressi;
 	public void Start () {
 		stressi = 0;
 		global::stressi.IsGrowing = false; //järjestelmä muuttuu stressitason perusteella
 	}

}
