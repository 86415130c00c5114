/*
 * Debug scene menu. A toggle at the top shows or hides a small box with two level buttons. The
 * buttons only print a load call as text, and Level 1 also closes the box.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class LevelSelectMenu : MonoBehaviour
{
	public string text;
	public bool doWindow0;

	public LevelSelectMenu()
	{
		this.text = "Click here!";
		this.doWindow0 = true;
	}

	public virtual void OnGUI()
	{
		// Assigning the toggle result back each frame keeps doWindow0 in step with the checkbox.
		// The constructor default shows the box on the first frame.
		this.doWindow0 = GUI.Toggle(new Rect(150, 10, 100, 20), doWindow0, "Valitse");
		if ( this.doWindow0 )
		{
			GUI.Box(new Rect(10, 10, 100, 90), this.text);
			// Nothing loads here. The button prints the call's text and hides the box, which the
			// toggle can reopen.
			if ( GUI.Button(new Rect(20, 40, 80, 20), "Level 1") )
			{
				print("Application.LoadLevel (1)");
				this.doWindow0 = false;
			}
			if ( GUI.Button(new Rect(20, 70, 80, 20), "Level 2") )
			{
				print("Application.LoadLevel (2)");
			}
		}
	}
}
