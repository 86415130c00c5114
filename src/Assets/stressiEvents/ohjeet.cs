/*
 * Instruction screen for the camera-dodging event. It shows a full-screen box until Aloita is
 * clicked or Enter/Return is pressed. Starting sets the static `Kamera.started` flag and plays
 * this object's AudioSource.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class ohjeruutuKamera : MonoBehaviour
{
	public int kork;
	public int lev;
	public bool nayta;
	public AudioClip taustaMusa;
	public string teksti;

	public ohjeruutuKamera()
	{
	}

	public virtual void Start()
	{
		this.kork = Screen.height;
		this.lev = Screen.width;
		this.nayta = true;
		// The text is assigned in Start, so it replaces any value set in the inspector.
		this.teksti = "Tässä eventissä on tarkoitus väistellä kameraa."
			+ "\nLehden toimittaja heiluttaa kameraa ja ottaa satunnaisesti kuvia."
			+ "\nOtettujen kuvien määrä vaikuttaa suoraan stressin määrääsi."
			+ "\n"
			+ "\nLiikuta hahmoa WASD- tai nuolinäppäimillä."
			+ "\n"
			+ "\n"
			+ "\nPaina Aloita-nappia sulkeaksesi ohjeet ja aloittaaksesi eventin.";
	}

	public virtual void OnGUI()
	{
		if ( this.nayta )
		{
			GUI.Box(new Rect(5, 5, (this.lev - 5), (this.kork - 5)), this.teksti);
			if ( GUI.Button(new Rect(((lev * 0.5f) - 40), (this.kork - 50), 80, 40), "Aloita") )
			{
				this.aloita();
			}
		}
	}

	public virtual void Update()
	{
		// Enter is read only while the event has not started. After `Kamera.started` is true,
		// further presses do not replay the audio.
		if ( !Kamera.started )
		{
			if ( !((Input.GetKeyDown("enter") || Input.GetKeyDown("return"))) )
			{
				return;
			}
			this.aloita();
		}
	}

	public void aloita()
	{
		this.nayta = false;
		Kamera.started = true;
		this.audio.Play();
	}
}
