/*
 * Marker that sends the player figure to a point above itself when it is clicked. It writes that
 * point into the shared static target `pelaajaLiike.moveto`, which the player's Update then walks
 * toward.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class merkinKlikkaus : MonoBehaviour
{
	public Vector3 paikka;
	public float kameraX;
	public bool onPaalla;
	public float zAkseli;

	public merkinKlikkaus()
	{
	}

	public virtual void Start()
	{
		// The target keeps the marker's x, sits 45 units higher, and uses zAkseli + 10 for depth.
		// For example, a marker at (100, 0) with zAkseli 5 gives (100, 45, 15).
		this.paikka = new Vector3(this.gameObject.transform.position.x, (this.gameObject.transform.position.y + 45), this.zAkseli + 10);
		this.kameraX = this.gameObject.transform.position.x;
	}

	public virtual void OnMouseEnter()
	{
		this.onPaalla = true;
	}

	public virtual void OnMouseExit()
	{
		this.onPaalla = false;
	}

	/// <summary>
	/// Unity sends OnMouseUp to the object where the press began, even when the button is released
	/// elsewhere, so the hover flag limits the move to releases over the marker.
	/// </summary>
	public virtual void OnMouseUp()
	{
		if ( this.onPaalla )
		{
			pelaajaLiike.moveto = this.paikka;
		}
	}
}
