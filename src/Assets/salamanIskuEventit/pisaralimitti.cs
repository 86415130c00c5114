/*
 * Counts trigger entries in a static field shared by every instance of the class.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class pisaralaskuri : MonoBehaviour
{
	[NonSerialized]
	public static int misses;

	public pisaralaskuri()
	{
	}

	public virtual void Start()
	{
		// Each instance's Start resets the shared count to zero, so the tally begins at scene
		// start.
		pisaralaskuri.misses = 0;
	}

	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		pisaralaskuri.misses++;
	}
}
