/*
 * Plays its own AudioSource whenever something enters its trigger collider.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class pisaraAani : MonoBehaviour
{
	public AudioClip aani;

	public pisaraAani()
	{
	}

	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		this.audio.Play();
	}
}
