/*
 * A menu item you click to choose a level. Start clears the shared stressi counters. Hover stores
 * the level number in apu and leaving the item sets it to -1. On release, 0 quits, a positive
 * value loads that level, and -1 does nothing.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class LevelButton : MonoBehaviour
{
	public int level;
	
	public int apu;
	
	public virtual void  Start()
	{
		stressi.StressAccumulator = 0;
		stressi.StressLevel = 0;
		stressi.pisteet = 0;
	}
	
	public virtual void  OnMouseEnter()
	{
		this.renderer.material.color = Color.blue;
		this.apu = this.level;
	}
	
	public virtual void  OnMouseExit()
	{
		this.renderer.material.color = Color.white;
		this.apu = -1;
	}
	
	/// <summary>
	/// Uses apu, not level, so a release after the pointer has left the item is ignored.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		if (this.apu == 0)
		{
			Application.Quit();
		}
		else
		{
			if (this.apu > 0)
			{
				Application.LoadLevel(this.apu);
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
