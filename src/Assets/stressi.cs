/*
 * Keeps a shared stress value that climbs over time while IsGrowing is set, shows it on screen,
 * and loads scene 1 once it reaches 100. Start reads the value from stressiMaara.stressi. Update
 * writes it back there each growing frame, so the level carries across scenes through that static
 * field. A coroutine keeps spawning copies of the kavelija prefab.
 */
using UnityEngine;
using System.Collections;

public class stressi : MonoBehaviour
{	
	public static float kerroin = .5f; //stressin kasvamisnopeuden kerroinarvo
	public static float StressLevel;
	public static float StressAccumulator;
	public static int pisteet;
	
	public static bool IsGrowing; //muuttuja stressin kasvulle
	
	public GameObject kavelija;
	public int kavelijaPaikkaX = -1500;
	public float alaraja = 2;
	public float ylaraja = 6;
	public bool ShowResetButton;

    public void Start () 
    {
    	StressLevel = stressiMaara.stressi;
    	StressAccumulator = StressLevel;
    	ShowResetButton = false;
    }
	
	
    public void Update ()
    {
		if (IsGrowing) {
			if (StressLevel < 100) {
				// At the default kerroin of .5, the accumulator rises half a unit per second, so
				// going from 0 to 100 takes 200 seconds.
				StressAccumulator += kerroin * Time.deltaTime;
			} else {
				Application.LoadLevel(1);
			}
			StressLevel = UnityScript.Lang.UnityBuiltins.parseInt(StressAccumulator);
			stressiMaara.stressi = StressLevel;
		}
		// F8 must be pressed while right Shift and Tab are both held.
		if (Input.GetKey(KeyCode.RightShift) && Input.GetKey(KeyCode.Tab) && Input.GetKeyDown(KeyCode.F8)) {
			ShowResetButton = true;
		}
	
	}

	
	

	public IEnumerator luoKavelija()
	{
		while(true)
		{
			GameObject Kavelija = (GameObject)Instantiate(kavelija, new Vector3(kavelijaPaikkaX, 0, 3), Quaternion.Euler (90, 0,0));
			Kavelija.GetComponent<kavelijaliike>().nopeus = Random.Range(70, 300);
			yield return new WaitForSeconds(Random.Range(alaraja, ylaraja));
			GameObject Kavelija2 = (GameObject)Instantiate(kavelija, new Vector3(kavelijaPaikkaX, -95, 30), Quaternion.Euler (90, 0,0));
			Kavelija2.GetComponent<kavelijaliike>().nopeus = Random.Range(70, 400);
			yield return new WaitForSeconds(Random.Range(alaraja, ylaraja));
		}
	}
	public void OnGUI()
	{
        GUI.Box (new Rect(10,10,200,40), "stressi: " + StressLevel);
       if (ShowResetButton) {
        	if (GUI.Button (new Rect(300,0,80,20), "kuseta")) {
        		// This drops the accumulator far below zero, so at .5 per second it needs 2200
        		// seconds to climb back to 100.
        		StressAccumulator = -1000;
        	}
        }
	}
	public IEnumerator Main()
	{
		yield return StartCoroutine("luoKavelija");
	}
}
