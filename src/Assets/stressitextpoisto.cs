using UnityEngine;

public class stressitextpoisto : MonoBehaviour {
	public object startTime;
	public int lisaysmaara = 5; //(ei aina viitsi muokata tätä inspectorissa luo_stressi gameobjektien kaikkia)
	public void Start () {
		startTime = Time.time;
		GetComponent<TextMesh>().text = "Stressi + " + lisaysmaara;
	}
	
	
	public void Update () {
		// startTime holds a boxed float, so this cast must stay float.
		if (Time.time - (float)startTime > 1.4f)
			Destroy(this.gameObject);
	}
}
