/*
 * Clicking this object opens a small immediate-mode box. Its first button loads scene 0 and its
 * second closes the box again. The onPaalla flag makes the click count only when the pointer was
 * over the object when the button was released.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class MainMenuDialog : MonoBehaviour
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
	
	/// <summary>
	/// OnGUI runs every GUI event, so the box stays up as long as doWindow0 stays true.
	/// </summary>
	public virtual void  OnGUI()
	{
		if (this.doWindow0)
		{
			GUI.Box(new Rect(10, 10, 110, 90), "Valitse!");
			
			if (GUI.Button(new Rect(20, 40, 90, 20), "Päävalikkoon"))
			{
				Application.LoadLevel(0);
			}
			
			if (GUI.Button(new Rect(20, 70, 90, 20), "..."))
			{
				this.doWindow0 = false;
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
