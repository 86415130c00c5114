/*
 * Runs a timed drop-catching round. The static vuotaa switches on both the drop spawning in Do and
 * the countdown in Update. The static naytaAika decides whether the HUD shows the time left and
 * the misses. When the timer ends, the misses counted by pisaralaskuri are turned into stress,
 * stored in lisays for kaytava3 and added to stressiMaara.stressi, and then seurLevel loads.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class Vesisade : MonoBehaviour
{
	[NonSerialized()]
	public static bool vuotaa;
	
	[NonSerialized()]
	public static int lisays;
	
	[NonSerialized()]
	public static bool naytaAika;
	
	public Transform tippa;
	
	public float pisaraVali = 1;
	
	
	
	

	
	public int vasen = -150;
	
	public int oikea = 150;

	
	public AudioClip tippaAani;
	public int seurLevel;
	
	public float timer;
	
	public int aika = 20;

	
	public int keratty;
	
	public int keraysmaara = 20;

	
	public int rankaisukerroin = 5;

	
	public int tippumiskorkeus = 150;

	/// <summary>
	/// Statics persist across level loads, so they are reset here to start each round idle, with
	/// spawning and HUD both off.
	/// </summary>
	public virtual void  Start()
	{
		this.timer = this.aika;
		lisays = 0;
		this.keratty = 0;
		vuotaa = false;
		naytaAika = false;
	}
	
	public virtual void  Update()
	{
		if (Input.GetKeyDown("f1"))
		{
			Instantiate(tippa, new Vector3(10, 10, 0), Quaternion.identity);
		}
		
		if (vuotaa == true)
		{
			this.timer -= Time.deltaTime;
			this.aika = UnityBuiltins.parseInt(this.timer);
			if (this.aika <= 0)
			{
				// Penalty is misses times rankaisukerroin: for example, 4 misses × 5 = 20 stress.
				lisays = pisaralaskuri.misses * this.rankaisukerroin;
				stressiMaara.stressi += lisays;
				Application.LoadLevel(this.seurLevel);
			}
		}
	}
	
	public virtual IEnumerator  Do()
	{
		while (true)
		{
			yield return new WaitForSeconds(this.pisaraVali);
			if (vuotaa)
			{
				// Drops appear at height 120, at a random whole x from vasen up to oikea - 1.
				Instantiate(tippa, new Vector3(UnityEngine.Random.Range(this.vasen, this.oikea), 120, 0), Quaternion.identity);
			}
		}
	}
	
	/// <summary>
	/// Each trigger contact counts as one catch and plays tippaAani without cutting off earlier
	/// sounds.
	/// </summary>
	public virtual void  OnTriggerEnter(Collider myTrigger)
	{
		this.keratty++;
		print(this.keratty);
		audio.PlayOneShot(tippaAani);
	}
	
	public virtual void  OnGUI()
	{
		if (naytaAika == true)
		{
			GUI.Box(new Rect(10, 10, 200, 50), ("Aikaa jäljellä: " + this.aika + "\nMissattuja: " + pisaralaskuri.misses));
		}
	}
	
	public virtual IEnumerator  Main()
	{
		yield return StartCoroutine("Do");
	}
}
