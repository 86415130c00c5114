/*
 * Records this object's starting x in the static kameraX, then pins the object every frame to x =
 * kameraX − 130, keeping y and z. Any code that writes kameraliike.kameraX moves the object.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class kameraliike : MonoBehaviour
{
	[NonSerialized()]
	public static float kameraX;
	
	public virtual void  Start()
	{
		kameraX = this.gameObject.transform.position.x;
	}
	
	public virtual void  Update()
	{
		// For example, a start x of 500 places the object at 370 from the first frame on.
		this.gameObject.transform.position = new Vector3(kameraX - 130, this.transform.position.y, this.transform.position.z);
	}
	
	public virtual void  Main()
	{
	}
}
