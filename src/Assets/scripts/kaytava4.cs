/*
 * Puts "Stressi + N" on the TextMesh, where N is vaihtoehdot.lisastressi read once at Start. The
 * object destroys itself after 2.5 seconds, so later changes to that value are never displayed.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class kaytava4 : MonoBehaviour
{
	public object startTime;
	
	public int lisaysmaara;

	public virtual void  Start()
	{
		this.startTime = Time.time;
		this.lisaysmaara = vaihtoehdot.lisastressi;
		this.GetComponent<TextMesh> ().text = "Stressi + " + this.lisaysmaara;
	}
	
	public virtual void  Update()
	{
		// The subtraction and comparison go through RuntimeServices because startTime is typed as
		// object.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.startTime), 2.5f)))
		{
			Destroy(this.gameObject);
		}
	}
	
	public virtual void  Main()
	{
	}
}
