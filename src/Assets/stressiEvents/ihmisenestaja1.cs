/*
 * Counts, per instance, how many times a collider has entered this object's trigger.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class otaKuva : MonoBehaviour
{
	public int kuvia;

	public otaKuva()
	{
	}

	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		this.kuvia++;
	}
}
