/*
 * Walks this object along x toward targetX at nopeus units per second and destroys it once it
 * arrives. The texture is treated as a three-column sprite strip. The X scale sign mirrors it to
 * face the direction of travel, and every 0.2 seconds the offset steps through frames 1 to 4 in a
 * back-and-forth cycle.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class kavelijaliike : MonoBehaviour
{
	public int targetX;
	
	private Vector3 moveto;
	
	private Vector3 startPoint;
	
	private float startTime;
	
	public int currFrame = 1;
	
	public int maxFrame = 5;
	
	public int nopeus = 100;
	
	/// <summary>
	/// Holds a boxed float, so the time comparisons below go through runtime operator calls rather
	/// than plain float math.
	/// </summary>
	public object lastUpdate;

	public virtual void  Start()
	{
		this.startPoint = this.transform.position;
		this.startTime = Time.time;
		// Only x changes: the target keeps the starting y and z, so MoveTowards moves purely
		// horizontally.
		this.moveto = new Vector3(this.targetX, this.transform.position.y, this.transform.position.z);
		this.lastUpdate = Time.time;
	}
	
	public virtual void  Update()
	{
		// Being right of the target means walking left, which uses the mirrored scale of -0.33.
		if (!(this.transform.position.x <= this.moveto.x))
		{
			this.renderer.material.mainTextureScale = new Vector2(-0.33f, 1);
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.lastUpdate), 0.2f)))
			{
				// currFrame 1, 2, 3, 4 map to offsets 0.33, 0.66, 0.33 and 0, which bounces
				// between columns instead of wrapping.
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
					
					case 3:
					{
						this.renderer.material.mainTextureOffset = new Vector2(0.33f, 0);
						break;
					}
					
					case 4:
					{
						this.renderer.material.mainTextureOffset = new Vector2(0, 0);
						break;
					}
				}
				
				this.currFrame++;
				// With maxFrame 5, the counter runs 1 to 4 and then back to 1; other maxFrame
				// values change the cycle length.
				if (this.currFrame == this.maxFrame)
				{
					this.currFrame = 1;
				}
				
				this.lastUpdate = Time.time;
			}
			
			// The step is capped at the remaining distance, so x lands exactly on targetX instead
			// of overshooting.
			this.transform.position = Vector3.MoveTowards(this.transform.position, this.moveto, this.nopeus * Time.deltaTime);
		}
		else
		{
			// Exact equality is reached because MoveTowards returns the target itself on the final
			// step.
			if (this.transform.position.x == this.targetX)
			{
				Destroy(this.gameObject);
			}
			else
			{
				// Walking right uses the unmirrored scale of +0.33 with the same frame cycle.
				this.renderer.material.mainTextureScale = new Vector2(0.33f, 1);
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.lastUpdate), 0.2f)))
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
						
						case 3:
						{
							this.renderer.material.mainTextureOffset = new Vector2(0.33f, 0);
							break;
						}
						
						case 4:
						{
							this.renderer.material.mainTextureOffset = new Vector2(0, 0);
							break;
						}
					}
					
					this.currFrame++;
					if (this.currFrame == this.maxFrame)
					{
						this.currFrame = 1;
					}
					
					this.lastUpdate = Time.time;
				}
				
				this.transform.position = Vector3.MoveTowards(this.transform.position, this.moveto, this.nopeus * Time.deltaTime);
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
