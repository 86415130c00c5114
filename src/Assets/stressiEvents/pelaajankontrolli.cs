/*
 * Walks the player toward the shared static target `moveto` and animates a three-frame sprite
 * sheet while moving. Markers elsewhere write `moveto`. Update picks a facing from the target's x,
 * advances the frame every 0.2 s while the player is farther than 3 units from the target, and
 * shows a rest frame once within that distance. Every frame it copies the player's x into the
 * static camera fields of kameraliike and kameraliikevasen.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class pelaajaLiike : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances and all clickable markers share a single target.
	/// </summary>
	[NonSerialized]
	public static Vector3 moveto;
	public int currFrame;
	public int maxFrame;
	/// <summary>
	/// Holds a boxed float time. This is why the elapsed-time test below goes through runtime
	/// operator calls.
	/// </summary>
	public object lastUpdate;
	public int spd;
	private Vector3 startPoint;
	private float startTime;

	public pelaajaLiike()
	{
		this.currFrame = 1;
		this.maxFrame = 3;
		this.spd = 122;
	}

	public virtual void Start()
	{
		this.startPoint = this.transform.position;
		this.startTime = Time.time;
		// The target starts at the player's own position, so nothing moves until a marker is
		// clicked.
		pelaajaLiike.moveto = this.transform.position;
		this.lastUpdate = Time.time;
	}

	public virtual void Update()
	{
		// This branch runs when the target is at or to the left of the player. It uses a positive
		// third-width texture scale. The else branch uses -0.33, which mirrors the sprite for
		// rightward moves.
		if ( !(this.transform.position.x < pelaajaLiike.moveto.x) )
		{
			this.renderer.material.mainTextureScale = new Vector2(0.33f, 1);
			bool arrived = (Vector3.Distance(this.transform.position, pelaajaLiike.moveto) <= 3);
			if ( !arrived )
			{
				// The frame advances only when more than 0.2 s have passed since the last change,
				// giving a walk cycle of about five frame changes per second.
				bool nextFrame = RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.lastUpdate), 0.2f));
				if ( nextFrame )
				{
					switch (this.currFrame)
					{
						case 1:
						{
							this.renderer.material.mainTextureOffset = new Vector2(0.33f, 0);
							break;
						}
						case 2:
						{
							this.renderer.material.mainTextureOffset = new Vector2(0.66f, 0);
							break;
						}
					}
					// currFrame cycles 1 → 2 → 3, and 3 resets to 1 at once. For example, starting
					// at 1, it shows offset 0.33 and becomes 2, then shows 0.66 and becomes 3,
					// then resets to 1. Walking therefore alternates the second and third thirds
					// of the sheet.
					this.currFrame++;
					if ( this.currFrame == this.maxFrame )
					{
						this.currFrame = 1;
					}
					this.lastUpdate = Time.time;
				}
				// MoveTowards never passes the target. At spd 122 and 60 fps, each step is about 2
				// units, which is within the 3-unit arrival distance.
				this.transform.position = Vector3.MoveTowards(this.transform.position, pelaajaLiike.moveto, (this.spd * Time.deltaTime));
			}
			else
			{
				// On arrival, the first third of the sheet is shown as the standing frame.
				this.renderer.material.mainTextureOffset = new Vector2(0, 0);
			}
		}
		else
		{
			this.renderer.material.mainTextureScale = new Vector2(-0.33f, 1);
			bool arrived = (Vector3.Distance(this.transform.position, pelaajaLiike.moveto) <= 3);
			if ( !arrived )
			{
				bool nextFrame = RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.lastUpdate), 0.2f));
				if ( nextFrame )
				{
					switch (this.currFrame)
					{
						case 1:
						{
							this.renderer.material.mainTextureOffset = new Vector2(0, 0);
							break;
						}
						case 2:
						{
							this.renderer.material.mainTextureOffset = new Vector2(0.66f, 0);
							break;
						}
					}
					this.currFrame++;
					if ( this.currFrame == this.maxFrame )
					{
						this.currFrame = 1;
					}
					this.lastUpdate = Time.time;
				}
				this.transform.position = Vector3.MoveTowards(this.transform.position, pelaajaLiike.moveto, (this.spd * Time.deltaTime));
			}
			else
			{
				this.renderer.material.mainTextureOffset = new Vector2(0.33f, 0);
			}
		}
		// These static fields are written every frame, even while the player stands still.
		kameraliike.kameraX = this.gameObject.transform.position.x;
		kameraliikevasen.kameraX = this.gameObject.transform.position.x;
	}
}
