/*
 * Writes the static score `stressi.pisteet` into the TextMesh on its own object every frame.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class loppupisteet : MonoBehaviour
{
	public loppupisteet()
	{
	}

	public virtual void Update()
	{
		// A TextMesh component must be on the same object. Because the text is rebuilt each frame,
		// a score change appears on the next frame.
		this.GetComponent<UnityEngine.TextMesh>().text = "Pisteesi: " + stressi.pisteet;
	}
}
