/*
 * Spawns tippa drops for testing. F1 puts one at (10, 10, 0). The Do coroutine, started from Main,
 * spawns one every pisaraVali seconds at a random x and a height of 20 while vuotaa is true. The
 * trigger only logs hits.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class Testaus : MonoBehaviour
{
	public Transform tippa;
	
	public float pisaraVali = 1;
	
	
	
	

	
	public bool vuotaa;
	
	public int vasen = -150;
	
	public int oikea = 150;

	
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		if (Input.GetKeyDown("f1"))
		{
			Instantiate(tippa, new Vector3(10, 10, 0), Quaternion.identity);
		}
	}
	
	public virtual IEnumerator  Do()
	{
		while (true)
		{
			yield return new WaitForSeconds(this.pisaraVali);
			if (this.vuotaa)
			{
				// The int overload of Random.Range excludes its maximum, so with the defaults x
				// falls in -150..149.
				Instantiate(tippa, new Vector3(UnityEngine.Random.Range(this.vasen, this.oikea), 20, 0), Quaternion.identity);
			}
		}
	}
	
	public virtual void  OnTriggerEnter(Collider myTrigger)
	{
		print("osui");
	}
	
	public virtual IEnumerator  Main()
	{
		// Do loops forever, so this coroutine never finishes.
		yield return StartCoroutine("Do");
	}
}
