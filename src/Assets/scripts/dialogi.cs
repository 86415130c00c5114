/*
 * Clicking this object opens a box with two buttons. The onPaalla flag requires the pointer to be
 * over the object at release. The first button has no action, and the second sets doWindow0 to
 * false to close the box.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class dialogi : MonoBehaviour
{
	public bool onPaalla;
	
	public bool doWindow0;
	
	public virtual void  OnMouseEnter()
	{
		this.onPaalla = true;
	}
	
	public virtual void  OnMouseExit()
	{
		this.onPaalla = false;
	}
	
	public virtual void  OnMouseUp()
	{
		if (this.onPaalla)
		{
			this.doWindow0 = true;
		}
	}
	
	public virtual void  OnGUI()
	{
		// Drawn every GUI event while doWindow0 stays true.
		if (this.doWindow0)
		{
			GUI.Box(new Rect(10, 10, 100, 90), "Valitse!");
			
			if (GUI.Button(new Rect(20, 40, 80, 20), "Nappi 1"))
			{
			}
			
			if (GUI.Button(new Rect(20, 70, 80, 20), "Nappi 2"))
			{
				this.doWindow0 = false;
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
