/*
 * Destroys its own game object as soon as any collider enters its trigger.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class poistaPisara : MonoBehaviour
{

	public poistaPisara()
	{
	}

	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		Destroy(this.gameObject);
	}
}
