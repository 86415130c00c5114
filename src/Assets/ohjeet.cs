/*
 * Clickable object that loads the scene at build index eventNumber when the mouse is released
 * while the pointer is over it.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class meneEventtiin : MonoBehaviour
{
	public int eventNumber;
	/// <summary>
	/// Holds a boxed bool, and stays null until the pointer first enters the collider.
	/// </summary>
	public object onPaalla;

	public meneEventtiin()
	{
	}

	public virtual void OnMouseEnter()
	{
		this.onPaalla = true;
	}

	public virtual void OnMouseExit()
	{
		this.onPaalla = false;
	}

	public virtual void OnMouseUp()
	{
		// The runtime equality helper compares the boxed value with true. A null flag, before any
		// mouse enter, does not match, so nothing loads.
		if ( RuntimeServices.EqualityOperator(this.onPaalla, true) )
		{
			Application.LoadLevel(this.eventNumber);
		}
	}
}
