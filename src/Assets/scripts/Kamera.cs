/*
 * Runs a timed photo round for a moving camera object. Update moves the object on a sine path and
 * counts down timer while the static started flag is true. The Do coroutine takes a shot every
 * kuvaVali seconds and counts it when the trigger says the target is in frame. When time runs out,
 * the photo count becomes stress that is added to stressiMaara.stressi, and the next level loads.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class Kamera : MonoBehaviour
{
	/// <summary>
	/// Gates both movement and shooting; Start sets it to false and nothing in this class sets it
	/// to true.
	/// </summary>
	[NonSerialized()]
	public static bool started;
	
	public AudioClip shutterSound;
	
	public float kuvaVali = 1;
	
	/// <summary>
	/// The last penalty given, kept static so that other scripts, such as kaytava2, can read it
	/// after the level changes.
	/// </summary>
	[NonSerialized()]
	public static int lisays;
	public int seurLevel;
	
	public int kuvia;
	
	public bool kuvassa;

	
	public float trlX;
	
	public float trlY;
	
	public float speedX = 1;
	
	

	
	public float speedY = 1;
	
	

	
	public float liikeX = 1;
	
	

	
	public float liikeY = 1;
	
	

	
	public float timer;
	
	
	
	public int aika = 20;
	
	

	
	public float rankaisukerroin = 7;
	
	

	public virtual void  Start()
	{
		this.kuvia = 0;
		// aika is the inspector-set round length in seconds, so it seeds the countdown before it
		// is reused as the value the HUD shows.
		this.timer = this.aika;
		started = false;
	}
	
	/// <summary>
	/// The trigger volume defines "in frame", so kuvia only grows for shots taken between an enter
	/// and the matching exit.
	/// </summary>
	public virtual void  OnTriggerEnter(Collider myTrigger)
	{
		kuvassa = true;
		print(kuvassa);
	}
	
	public virtual void  OnTriggerExit(Collider myTrigger)
	{
		kuvassa = false;
		print(kuvassa);
	}
	
	public virtual void  Update()
	{
		if (started == true)
		{
			// trlX and trlY grow at speedX and speedY per second, so each Sin term oscillates
			// between -liike and +liike and the object sways on both axes.
			this.trlX += this.speedX * Time.deltaTime;
			this.trlY += this.speedY * Time.deltaTime;
			this.transform.Translate(new Vector3((this.liikeX * Mathf.Sin(this.trlX)), 0, 0));
			this.transform.Translate(new Vector3(0, (this.liikeY * Mathf.Sin(this.trlY)), 0));
			this.timer -= Time.deltaTime;
			this.aika = UnityBuiltins.parseInt(this.timer);
			if (this.aika <= 0)
			{
				// Penalty is photos times rankaisukerroin, truncated to an int: for example, 3
				// photos × 7 = 21 stress.
				lisays = (int)(this.kuvia * this.rankaisukerroin);
				stressiMaara.stressi += lisays;
				Application.LoadLevel(this.seurLevel);
			}
		}
	}
	
	/// <summary>
	/// Loops forever, waiting kuvaVali seconds between shots; the shutter sound plays even when
	/// nothing was in frame.
	/// </summary>
	public virtual IEnumerator  Do()
	{
		while (true)
		{
			yield return new WaitForSeconds(this.kuvaVali);
			
			if (started == true)
			{
				if (this.kuvassa)
				{
						this.kuvia++;
				}
				audio.Play();
				
				print(this.kuvia);
			}
		}
	}
	
	public virtual void  OnGUI()
	{
		GUI.Box(new Rect(20, 20, 180, 40), ("Aikaa jäljellä: " + this.aika));
		GUI.Box(new Rect(200, 20, 120, 40), ("kuvia: " + this.kuvia));
	}
	
	/// <summary>
	/// Starts Do and waits on it, so Main never completes.
	/// </summary>
	public virtual IEnumerator  Main()
	{
		yield return StartCoroutine("Do");
	}
}
