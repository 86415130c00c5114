/*
 * Draws a text box styled as a copy of the skin's button style, with a button that only prints a
 * message.
 */
using UnityEngine;

public class styletest : MonoBehaviour {
	public GUISkin GuiSkin;
	public bool nayta = true;
	public string teksti = "tähän kirjoitusta";
	
	public GUIStyle BoxStyle;
	
	public void Start () {
		BoxStyle = new GUIStyle(GuiSkin.GetStyle("button"));

	}
	
	public void Update () {
		
	}
	public void OnGUI() {
		if (nayta) {
			GUI.Box(new Rect(5,5,305,155), teksti, BoxStyle);
			if (GUI.Button(new Rect(140,50,80,20), "Aloita")) {
				print ("piilota ohjeet");
			}
		}
	}
}
