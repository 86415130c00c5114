/*
 * Full-screen instruction box shown at the start of the corridor scene. It is closed by the Aloita
 * button or by Enter/Return. Closing it hides the box and sets the static `stressi.IsGrowing`
 * flag, which starts the stress mechanic elsewhere. The screen size is captured once in Start, and
 * every later layout is computed from those values.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class kaytavaOhjeet : MonoBehaviour
{
	public bool nayta;
	public bool nappi1;
	public bool nappi2;
	public int kork;
	public int lev;
	public string teksti;
	public string teksti1;
	public string teksti2;
	/// <summary>
	/// The constructor sets the texts first, and Start assigns them again. The values from Start
	/// are the ones in effect once the scene runs, whatever the inspector holds.
	/// </summary>
	public kaytavaOhjeet()
	{
		this.nayta = true;
		this.teksti1 = "\n\nTämä on Tero."
			+ "\n\nHän on kaksikymppinen masentunut sosiaalinen introvertti,"
			+ "\njoka ei tykkää viettää aikaa opiskelijakollegoidensa kanssa."
			+ "\n\nTai muiden ihmisten kanssa ylipäätään."
			+ "\n\nTero on juuri päässyt perjantain viimeiseltä luennolta"
			+ "\nja haluaisi päästä kotiin mutta yliopisto kuhisee vielä väkeä."
			+ "\n\nPystyykö hän välttelemään sosiaalista ihmiskontaktia ja pitämään itsensä koossa ulko-ovelle asti?"
			+ "\n\nVai joutuuko hän koko koulun huomion keskipisteeksi saadessaan"
			+ "\nvaltavan stressinpurkureaktion keskellä yliopiston käytävää?"
			+ "\n\nPystyykö hän kätkeytymään turvalliseen kuoreensa muuta maailmaa peläten?"
			+ "\n\nVai löytääkö hän itsestään uusia, yllättäviä puolia jotka saavat hänen itsetuntonsa kohentumaan?"
			+ "\n\nMinne tämä eeppinen kotimatka hänet tulee johtamaan?"
			+ "\n\nKohti valoa? Vaiko varjoa?"
			+ "\n\nSINÄ päätät! Paina Seuraava!";
		this.teksti2 = "\n\n\nLiikuta hahmoa klikkaamalla vihreitä rinkuloita."
			+ "\n\nTero pystyy liikkumaan vain rinkuloilla merkittyihin kohtiin."
			+ "\n\nJotkin asiat koulun käytävillä saattavat stressata Teroa, ole varuillasi!";
	}

	public virtual void Start()
	{
		this.teksti1 = "\n\nTämä on Tero."
			+ "\n\nHän on kaksikymppinen masentunut sosiaalinen introvertti,"
			+ "\njoka ei tykkää viettää aikaa opiskelijakollegoidensa kanssa."
			+ "\n\nTai muiden ihmisten kanssa ylipäätään."
			+ "\n\nTero on juuri päässyt perjantain viimeiseltä luennolta"
			+ "\nja haluaisi päästä kotiin mutta yliopisto kuhisee vielä väkeä."
			+ "\n\nPystyykö hän välttelemään sosiaalista ihmiskontaktia ja pitämään itsensä koossa ulko-ovelle asti?"
			+ "\n\nVai joutuuko hän koko koulun huomion keskipisteeksi saadessaan"
			+ "\nvaltavan stressinpurkureaktion keskellä yliopiston käytävää?"
			+ "\n\nPystyykö hän kätkeytymään turvalliseen kuoreensa muuta maailmaa peläten?"
			+ "\n\nVai löytääkö hän itsestään uusia, yllättäviä puolia jotka saavat hänen itsetuntonsa kohentumaan?"
			+ "\n\nMinne tämä eeppinen kotimatka hänet tulee johtamaan?"
			+ "\n\nKohti valoa? Vaiko varjoa?"
			+ "\n\nSINÄ päätät! Paina Seuraava!";
		this.teksti2 = "\n\n\nLiikuta hahmoa klikkaamalla vihreitä rinkuloita."
			+ "\n\nTero pystyy liikkumaan vain rinkuloilla merkittyihin kohtiin."
			+ "\n\nJotkin asiat koulun käytävillä saattavat stressata Teroa, ole varuillasi!";
		// Display starts on the second page with only the Aloita button enabled. The Seuraava
		// branch in OnGUI runs only if nappi1 is made true from outside.
		this.teksti = this.teksti2;
		this.nappi1 = false;
		this.nappi2 = true;
		this.kork = Screen.height;
		this.lev = Screen.width;
		this.nayta = true;
	}

	public virtual void OnGUI()
	{
		if ( this.nayta )
		{
			// The box is inset 30 px on every side of the screen size captured in Start.
			GUI.Box(new Rect(30, 30, (this.lev - 60), (this.kork - 60)), this.teksti);
			// Both buttons share one rect, centred at x = lev/2 - 40 with width 80. For example,
			// lev = 800 places it at x = 360.
			if ( this.nappi1 && GUI.Button(new Rect(((lev * 0.5f) - 40), (this.kork - 80), 80, 40), "Seuraava") )
			{
				this.nappi1 = false;
				this.teksti = this.teksti2;
				this.nappi2 = true;
			}
			// After Seuraava is pressed, nappi2 is already true, so Aloita is drawn in the same
			// spot during that same OnGUI pass.
			if ( this.nappi2 && GUI.Button(new Rect(((lev * 0.5f) - 40), (this.kork - 80), 80, 40), "Aloita") )
			{
				print("piilota ohjeet");
				aloita();
			}
		}
	}

	public virtual void Update()
	{
		// This check runs every frame, even after the box is hidden. Pressing the key again only
		// repeats the same two assignments.
		if ( Input.GetKeyDown("enter") || Input.GetKeyDown("return") )
		{
			aloita();
		}
	}

	public virtual void aloita()
	{
		this.nayta = false;
		stressi.IsGrowing = true;
	}
}
