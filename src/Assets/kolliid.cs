/*
 * Trigger zone that logs each entry and, when siirrySeurEvent is set, loads the scene at build
 * index seurLevel.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class kollaideriskripti : MonoBehaviour
{
	public bool siirrySeurEvent;
	public int seurLevel;

	public kollaideriskripti()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		print("osui");
		// With the flag off, entering the trigger only prints the log line.
		if ( this.siirrySeurEvent )
		{
			Application.LoadLevel(this.seurLevel);
		}
	}
}
