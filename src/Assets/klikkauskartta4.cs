/*
 * Clickable object that loads scene 2 from the build settings when the mouse button is released
 * while the pointer is over it. The hover flag records whether the pointer is still on the
 * collider at release.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class klikkaus : MonoBehaviour
{
	public bool onPaalla;

	public klikkaus()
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
		if ( this.onPaalla )
		{
			Application.LoadLevel(2);
		}
	}
}
