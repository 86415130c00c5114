/*
 * Tints this object's material with textColor once, in Start, so changing textColor afterwards has
 * no visible effect.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class ColorizedText : MonoBehaviour
{
	public Color textColor = Color.green;
	
	public virtual void  Start()
	{
		this.renderer.material.color = this.textColor;
	}
	
	public virtual void  Main()
	{
	}
}
