/*
 * A click button that darkens while hovered. On release over it, it zeroes the shared stress and
 * miss counters, clears stressi.IsGrowing, and then loads scene 0.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class ResetButton : MonoBehaviour
{
	public bool onPaalla;
	
	public virtual void  OnMouseEnter()
	{
		this.renderer.material.color = Color.black;
		this.onPaalla = true;
	}
	
	public virtual void  OnMouseExit()
	{
		this.renderer.material.color = Color.white;
		this.onPaalla = false;
	}
	
	public virtual void  OnMouseUp()
	{
		if (this.onPaalla)
		{
			// Resets run before the load so that the next scene starts with cleared static values,
			// which outlive the scene change.
			alusta();
			Application.LoadLevel(0);
		}
	}
	
	public virtual void  alusta()
	{
		stressiMaara.stressi = 0;
		stressi.IsGrowing = false;
		pisaralaskuri.misses = 0;
	}
	
	public virtual void  Main()
	{
	}
}
