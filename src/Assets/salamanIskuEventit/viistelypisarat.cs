/*
 * Instruction screen for the falling-drop event. While visible, it draws a full-screen box and an
 * Aloita button. Clicking the button or pressing Enter/Return hides the box and sets two static
 * flags on Vesisade, which start the timer display and the dripping. The font settings are applied
 * to the global GUI skin on every OnGUI call.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class ohjeruutuPisara : MonoBehaviour
{
	public int kork;
	public int lev;
	public bool nayta;
	public AudioClip taustaMusa;
	public Font font;
	public int fontSize;
	public int fontSize2;
	public bool muutaFontti;
	public string teksti;

	public ohjeruutuPisara()
	{
		this.fontSize = 20;
		this.fontSize2 = 20;
		this.teksti = "Tässä eventissä on tarkoitus kerätä katosta tippuvia vesipisaroita."
			+ "\n."
			+ "\nLattialle päätyvät tipat nostavat stressin määrääsi."
			+ "\n"
			+ "\nÄmpäri liikkuu A-, D- ja nuolinäppäimillä."
			+ "\n"
			+ "\n"
			+ "\nPaina Aloita-nappia sulkeaksesi ohjeet ja aloittaaksesi eventin.";
	}

	public virtual void Start()
	{
		this.kork = Screen.height;
		this.lev = Screen.width;
		this.nayta = true;
	}

	public virtual void OnGUI()
	{
		// The font and size are set on the shared GUI.skin before the nayta check. They therefore
		// stay in place after the box hides and affect any other OnGUI drawing that uses the same
		// skin.
		GUI.skin.label.font = (GUI.skin.button.font = (GUI.skin.box.font = this.font));
		GUI.skin.label.fontSize = (GUI.skin.box.fontSize = (GUI.skin.button.fontSize = this.fontSize));
		if ( this.nayta )
		{
			// The box starts 5 px from the top-left and is lev - 5 wide, so it reaches the right
			// edge of the screen.
			GUI.Box(new Rect(5, 5, (this.lev - 5), (this.kork - 5)), this.teksti);
			// The button's left edge is lev/2 - 40 and its width is 120, so its centre is at lev/2
			// + 20. For example, lev = 800 spans x = 360 to 480.
			if ( GUI.Button(new Rect(((lev * 0.5f) - 40), (this.kork - 50), 120, 40), "Aloita") )
			{
				print("piilota ohjeet");
				this.aloita();
			}
		}
	}

	public virtual void Update()
	{
		if ( Input.GetKeyDown("enter") || Input.GetKeyDown("return") )
		{
			this.aloita();
		}
	}

	/// <summary>
	/// Both Vesisade flags are static, so the event starts no matter which object holds this
	/// script.
	/// </summary>
	public void aloita()
	{
		this.nayta = false;
		Vesisade.naytaAika = true;
		Vesisade.vuotaa = true;
	}
}
