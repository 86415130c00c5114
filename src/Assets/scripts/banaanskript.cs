/*
 * Makes an object a slip hazard. Start fixes a notice position offset from the object. Each
 * trigger entry adds lisays to stressi.StressAccumulator and spawns the ilmotus prefab at that
 * spot.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class banaanskript : MonoBehaviour
{
	public int korkeus = 60;
	
	public int xpaikka = -10;
	
	public Vector3 paikka;
	
	public int lisays = 5;
	
	public Transform ilmotus;

	public virtual void  Start()
	{
		// The position is computed once, so it does not follow the object: an object at (100, 0)
		// gives (90, 60, 10) with the defaults.
		this.paikka = new Vector3(this.transform.position.x + this.xpaikka, this.transform.position.y + this.korkeus, 10);
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  OnTriggerEnter(Collider myTrigger)
	{
		print("liukastuu");
		stressi.StressAccumulator += this.lisays;
		// The rotation turns the spawned notice 180° about Y.
		Instantiate(this.ilmotus, this.paikka, Quaternion.Euler(0, 180, 0));
	}
	
	public virtual void  Main()
	{
	}
}
