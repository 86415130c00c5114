/*
 * Step-through text display driven by Enter/Return. Each key press advances the stage counter
 * `vaihe`, picks the matching string and writes it into this object's TextMesh. Stage 5 loads the
 * scene at build index seurLevel instead of changing the text.
 */
using System; using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using System.Collections.Generic;
[Serializable]
public class TutorialSequence : MonoBehaviour
{
	public int seurLevel;
	public int vaihe;
	public string teksti;
	public string teksti1;
	public string teksti2;
	public string teksti3;
	public string teksti4;
	public string teksti5;
	public string teksti6;
	public string teksti7;
	public string teksti8;
	public string teksti9;
	public string teksti10;
	public string teksti11;
	public string teksti12;
	public string teksti13;

	/// <summary>
	/// Start overwrites every string set here, so these constructor values are replaced when the
	/// scene runs.
	/// </summary>
	public TutorialSequence()
	{
		this.teksti1 = "Tämä on [päähenkilö].";
		this.teksti2 = "\n\n\nLiikuta hahmoa klikkaamalla vihreitä rinkuloita.";
		this.teksti3 = "a";
		this.teksti4 = "b";
		this.teksti5 = "c";
		this.teksti6 = "d";
		this.teksti7 = "e";
		this.teksti8 = "f";
		this.teksti9 = "g";
		this.teksti10 = "h";
		this.teksti11 = "i";
		this.teksti12 = "j";
		this.teksti13 = "k";
	}

	public virtual void Start()
	{
		this.vaihe = 0;
		this.teksti1 = ".";
		this.teksti2 = "asti?";
		this.teksti3 = "omg?";
		this.teksti4 = "?";
		this.teksti5 = "!";
		this.teksti6 = "d";
		this.teksti7 = "e";
		this.teksti8 = "f";
		this.teksti9 = "g";
		this.teksti10 = "h";
		this.teksti11 = "i";
		this.teksti12 = "j";
		this.teksti13 = "k";
		// Stage 0 shows teksti1, and the TextMesh is filled at once so the first line appears
		// before any key press.
		this.teksti = this.teksti1;
		this.GetComponent<UnityEngine.TextMesh>().text = this.teksti;
	}

	public virtual void Update()
	{
		if ( Input.GetKeyDown("enter") || Input.GetKeyDown("return") )
		{
			this.eteenpain();
		}
	}

	/// <summary>
	/// Increments the stage first and then selects a string. For example, the first press gives
	/// vaihe 1, which selects teksti2.
	/// </summary>
	public void eteenpain()
	{
		this.vaihe++;
		switch (this.vaihe)
		{
			case 1:
			{
				this.teksti = this.teksti2;
				break;
			}
			case 2:
			{
				this.teksti = this.teksti3;
				break;
			}
			case 3:
			{
				this.teksti = this.teksti4;
				break;
			}
			case 4:
			{
				this.teksti = this.teksti5;
				break;
			}
			// teksti6 is never selected because stage 5 loads the next scene. Cases 6 to 12 run
			// only if presses continue before that load takes effect.
			case 5:
			{
				Application.LoadLevel(this.seurLevel);
				break;
			}
			case 6:
			{
				this.teksti = this.teksti7;
				break;
			}
			case 7:
			{
				this.teksti = this.teksti8;
				break;
			}
			case 8:
			{
				this.teksti = this.teksti9;
				break;
			}
			case 9:
			{
				this.teksti = this.teksti10;
				break;
			}
			case 10:
			{
				this.teksti = this.teksti11;
				break;
			}
			case 11:
			{
				this.teksti = this.teksti12;
				break;
			}
			case 12:
			{
				this.teksti = this.teksti13;
				break;
			}
			// From stage 13 onward, only an error is printed, and the previous text stays
			// displayed.
			default:
			{
				print("error: vaihe " + this.vaihe);
				break;
			}
		}
		// This runs after every case, including the scene load and the default case. In those
		// cases it rewrites the current text unchanged.
		this.GetComponent<UnityEngine.TextMesh>().text = this.teksti;
	}
}
