/*
 * Moves its object each frame from the Horizontal and Vertical input axes, then clamps the world
 * position to a fixed rectangle. Movement is scaled by Time.deltaTime, so speed is in units per
 * second rather than per frame.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
using Boo.Lang;
[Serializable]
public class liike : MonoBehaviour
{
	public int speed;
	public int vasenReuna;
	public int oikeaReuna;
	public int ylaReuna;
	public int alaReuna;
	public bool liikeX;
	public bool liikeY;

	/// <summary>
	/// Default bounds: x is kept between oikeaReuna (-193) and vasenReuna (195), and y between
	/// alaReuna (-72) and ylaReuna (75).
	/// </summary>
	public liike()
	{
		this.speed = 30;
		this.vasenReuna = 195;
		this.oikeaReuna = -193;
		this.ylaReuna = 75;
		this.alaReuna = -72;
		this.liikeX = true;
		this.liikeY = true;
	}

	public virtual void Update()
	{
		if ( this.liikeX )
		{
			// Both axes are negated, so pressing right moves toward local -x. Single-argument
			// Translate works in the object's own axes.
			float hori = (Input.GetAxis("Horizontal") * this.speed) * Time.deltaTime;
			this.transform.Translate(new Vector3(-hori, 0, 0));
		}
		if ( this.liikeY )
		{
			// Vertical input moves along local z, while the clamps below test world y. Y changes
			// only as far as the object's rotation maps local z onto world y.
			float vert = (Input.GetAxis("Vertical") * this.speed) * Time.deltaTime;
			this.transform.Translate(new Vector3(0, 0, -vert));
		}
		// Clamping runs after both translations in the same frame, so the object never renders
		// outside the rectangle. For example, x = 200 is reset to 195.
		if ( !(this.transform.position.x <= this.vasenReuna) )
		{
			this.transform.position = new Vector3(this.vasenReuna, this.transform.position.y, this.transform.position.z);
		}
		if ( !(this.transform.position.x >= this.oikeaReuna) )
		{
			this.transform.position = new Vector3(this.oikeaReuna, this.transform.position.y, this.transform.position.z);
		}
		if ( !(this.transform.position.y >= this.alaReuna) )
		{
			this.transform.position = new Vector3(this.transform.position.x, this.alaReuna, this.transform.position.z);
		}
		if ( !(this.transform.position.y <= this.ylaReuna) )
		{
			this.transform.position = new Vector3(this.transform.position.x, this.ylaReuna, this.transform.position.z);
		}
	}
}
