/*
 * Click-to-open door. Releasing the mouse over the object opens a yes/no box. Kyllä plays the
 * object's AudioSource, waits one second and then loads the scene at build index `level`. En
 * closes the box.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class DoorPrompt : MonoBehaviour
{
	public bool onPaalla;
	public bool doWindow0;
	public int level;

	public DoorPrompt()
	{
	}

	public virtual void OnMouseEnter()
	{
		this.onPaalla = true;
	}

	public virtual void OnMouseExit()
	{
		this.onPaalla = false;
	}

	public virtual void OnMouseUp()
	{
		if ( this.onPaalla )
		{
			doWindow0 = true;
		}
	}

	public virtual void OnGUI()
	{
		if ( this.doWindow0 )
		{
			GUI.Box(new Rect(100, 100, 150, 130), "Haluatko mennä ovesta?");
			if ( GUI.Button(new Rect(120, 140, 80, 20), "Kyllä") )
			{
				// The box stays drawn during the wait, and each further Kyllä click starts another
				// OpenDoor coroutine.
				StartCoroutine("OpenDoor");
			}
			if ( GUI.Button(new Rect(120, 170, 80, 20), "En") )
			{
				this.doWindow0 = false;
			}
		}
	}

	/// <summary>
	/// Started by name through StartCoroutine. The scene load is delayed one second so the sound
	/// has time to play.
	/// </summary>
	public IEnumerator OpenDoor()
	{
		this.audio.Play();
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel(this.level);
	}
}
