/*
 * Shows a story intro on this object's TextMesh, one page at a time. Start writes the page strings
 * and shows the first page. Each Enter or Return press calls eteenpain, which raises the stage
 * counter vaihe, picks the page for that stage, and writes it to the TextMesh. Stage 5 loads
 * seurLevel instead of showing a page.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class intro : MonoBehaviour
{
	public int seurLevel;
	
	public int vaihe;
	
	public string teksti;
	
	public string teksti1 = "Tämä on Tero.";
	
	public string teksti2 = "\n\n\nLiikuta hahmoa klikkaamalla vihreitä rinkuloita.";
	
	public string teksti3 = "a";
	
	public string teksti4 = "b";
	
	public string teksti5 = "c";
	
	public string teksti6 = "d";
	
	public string teksti7 = "e";
	
	public string teksti8 = "f";
	
	public string teksti9 = "g";
	
	public string teksti10 = "h";
	
	public string teksti11 = "i";
	
	public string teksti12 = "j";
	
	public string teksti13 = "k";

	/// <summary>
	/// The object must have a TextMesh, or the text assignment at the end fails.
	/// </summary>
	public virtual void  Start()
	{
		this.vaihe = 0;
		// These assignments replace the inspector values for pages 1 to 13, so page text can only
		// be changed here.
		this.teksti1 = "Tämä on Tero." + "\n\nHän on masentunut ja" + "\nepäsosiaalinen introvertti, joka ei tykkää" + "\nviettää aikaa opiskelijakollegoidensa kanssa." + "\n\nTai muiden ihmisten kanssa ylipäätään.";
		this.teksti2 = "Tero on juuri päässyt perjantain" + "\nviimeiseltä tunnilta ja haluaisi päästä kotiin," + "\nmutta koulu kuhisee vielä väkeä." + "\n\nPystyykö hän välttelemään sosiaalista" + "\nihmiskontaktia ja pitämään itsensä koossa" + "\nulko-ovelle asti?";
		this.teksti3 = "Vai joutuuko hän kaiken huomion" + "\nkeskipisteeksi saadessaan valtavan " + "\nstressinpurkureaktion keskellä koulun" + "\nkäytävää?";
		this.teksti4 = "Pystyykö hän kätkeytymään turvalliseen" + "\nkuoreensa muuta maailmaa vältellen?" + "\n\n\nVai löytääkö hän itsestään uusia yllättäviä" + "\npuolia, jotka saavat hänen itsetuntonsa" + "\nkohentumaan?";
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
		// "enter" is the keypad key and "return" is the main key, so either one advances the page.
		if (Input.GetKeyDown("enter") || Input.GetKeyDown("return"))
		{
			eteenpain();
		}
	}
	
	/// <summary>
	/// Stage flow: 1 to 4 show teksti2 to teksti5 and 5 loads seurLevel. After that, 6 to 12 show
	/// teksti7 to teksti13, one number higher than the stage. Any higher stage logs an error and
	/// keeps the current text.
	/// </summary>
	public virtual void  eteenpain()
	{
		this.vaihe++;
		if (this.vaihe == 1)
		{
			this.teksti = this.teksti2;
		}
		else
		{
			if (this.vaihe == 2)
			{
				this.teksti = this.teksti3;
			}
			else
			{
				if (this.vaihe == 3)
				{
					this.teksti = this.teksti4;
				}
				else
				{
					if (this.vaihe == 4)
					{
						this.teksti = this.teksti5;
					}
					else
					{
						if (this.vaihe == 5)
						{
							// teksti is left unchanged here, so the final write below just puts
							// the current page back.
							Application.LoadLevel(this.seurLevel);
						}
						else
						{
							if (this.vaihe == 6)
							{
								this.teksti = this.teksti7;
							}
							else
							{
								if (this.vaihe == 7)
								{
									this.teksti = this.teksti8;
								}
								else
								{
									if (this.vaihe == 8)
									{
										this.teksti = this.teksti9;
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
		// Runs for every stage, including the error case and stage 5.
		this.GetComponent<TextMesh> ().text = this.teksti;
	}
	
	public virtual void  Main()
	{
	}
}
