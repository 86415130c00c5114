/*
 * Shows a camera-scene dialogue on this object's TextMesh, one page at a time. Start writes the
 * page strings and shows teksti1. Each Enter or Return press calls eteenpain, which raises vaihe,
 * picks that stage's page, logs a "case" trace for stages 1 to 8, and writes the result to the
 * TextMesh. Stage 2 loads seurLevel, so only teksti1 and teksti2 appear before the scene change.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class kameraintro : MonoBehaviour
{
	public int seurLevel;
	
	public int vaihe;
	
	public string teksti;
	
	public string teksti1 = string.Empty;
	
	public string teksti2 = string.Empty;
	
	public string teksti3 = string.Empty;
	
	public string teksti4 = string.Empty;
	
	public string teksti5 = string.Empty;

	
	public string teksti6 = string.Empty;
	
	public string teksti7 = string.Empty;
	
	public string teksti8 = string.Empty;
	
	public string teksti9 = string.Empty;
	
	public string teksti10 = string.Empty;
	
	public string teksti11 = string.Empty;
	
	public string teksti12 = string.Empty;
	
	public string teksti13 = string.Empty;

	/// <summary>
	/// Requires a TextMesh on the same object; the inspector strings are overwritten here.
	/// </summary>
	public virtual void  Start()
	{
		this.vaihe = 0;
		this.teksti1 = "Hei! Kylläpäs sinua lykästi!" + "\nOlen juuri tekemässä juttua " + "\nyliopiston luetuimpaan ja kiinnostavimpaan" + "\nlehteen ja haluan juuri SINUN söpöt kasvosi" + "\nuusimman numeromme etukanteen!" + "\n\nKiinnostaisiko sinua päästä koko yliopiston" + "\nkatseltavaksi?" + "\n";
		this.teksti2 = "\nNo mutta tottakai sinua kiinnostaa!" + "\nKetäpä ei kiinnostaisi päästä kaikkien" + "\nhuomion keskipisteeksi!" + "\n\nPysyhän vain hetken paikallasi niin nappaan" + "\npari kuvaa tällä supernopealla" + "\nautomaattikameralla...\n";
		this.teksti3 = "Vai joutuuko hän koko koulun huomion" + "\nkeskipisteeksi saadessaan valtavan " + "\nstressinpurkureaktion keskellä yliopiston" + "\nkäytävää?";
		this.teksti4 = "Pystyykö hän kätkeytymään turvalliseen" + "\nkuoreensa muuta maailmaa peläten?" + "\n\n\nVai löytääkö hän itsestään uusia yllättäviä" + "\npuolia, jotka saavat hänen itsetuntonsa" + "\nkohentumaan?";
		this.teksti5 = "Minne tämä eeppinen kotimatka hänet" + "\ntulee johtamaan?" + "\n\n\nKohti valoa? Vaiko varjoa?" + "\n\n\nSINÄ päätät!";
		this.teksti6 = "d";
		this.teksti7 = "e";
		this.teksti8 = "f";
		this.teksti9 = "g";
		this.teksti10 = "h";
		this.teksti11 = "i";
		this.teksti12 = "j";
		this.teksti13 = "k";
		this.teksti = this.teksti1;
		this.GetComponent<TextMesh> ().text = this.teksti;
	}
	
	public virtual void  Update()
	{
		// Either the keypad Enter or the main Return key advances.
		if (Input.GetKeyDown("enter") || Input.GetKeyDown("return"))
		{
			eteenpain();
		}
	}
	
	/// <summary>
	/// Stage map: 1 shows teksti2, 2 loads seurLevel, 3 and 4 show teksti4 and teksti5, and 5 only
	/// logs. After that, 6 to 12 show teksti7 to teksti13, and any later stage logs an error and
	/// keeps the text.
	/// </summary>
	public virtual void  eteenpain()
	{
		this.vaihe++;
		if (this.vaihe == 1)
		{
			this.teksti = this.teksti2;
			print("case 1");
		}
		else
		{
			if (this.vaihe == 2)
			{
				print("case 2");
				// The text is not changed before loading, so the last write rewrites the second
				// page.
				Application.LoadLevel(this.seurLevel);
			}
			else
			{
				if (this.vaihe == 3)
				{
					this.teksti = this.teksti4;
					print("case 3");
				}
				else
				{
					if (this.vaihe == 4)
					{
						this.teksti = this.teksti5;
						print("case 4");
					}
					else
					{
						if (this.vaihe == 5)
						{
							// Stage 5 only logs, so the page shown before it stays on screen.
							print("case 5");
						}
						else
						{
							if (this.vaihe == 6)
							{
								this.teksti = this.teksti7;
								print("case 6");
							}
							else
							{
								if (this.vaihe == 7)
								{
									this.teksti = this.teksti8;
									print("case 7");
								}
								else
								{
									if (this.vaihe == 8)
									{
										this.teksti = this.teksti9;
										print("case 8");
									}
									else
									{
										if (this.vaihe == 9)
										{
											this.teksti = this.teksti10;
										}
										else
										{
											if (this.vaihe == 10)
											{
												this.teksti = this.teksti11;
											}
											else
											{
												if (this.vaihe == 11)
												{
													this.teksti = this.teksti12;
												}
												else
												{
													if (this.vaihe == 12)
													{
														this.teksti = this.teksti13;
													}
													else
													{
														// Past stage 12, further key presses keep vaihe
														// rising and each one logs this.
														print("error: vaihe " + this.vaihe);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Always rewrites the TextMesh, even when no page was chosen.
		this.GetComponent<TextMesh> ().text = this.teksti;
	}
	
	public virtual void  Main()
	{
	}
}
