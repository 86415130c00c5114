/*
 * Shows an intro text on this object's TextMesh and loads scene seurLevel when Enter or Return is
 * pressed. Start fills all thirteen text fields and displays the first one. Nothing in this class
 * switches teksti to any of the others.
 */
using UnityEngine;

public class tippaintro : MonoBehaviour
{
	public int seurLevel;
	public int vaihe;
	public string teksti; //mitä tekstimeshiin näytetään

	/// <summary>
	/// Start overwrites whatever the inspector holds for these fields, so the shown texts always
	/// come from the code.
	/// </summary>
	public string teksti1 = "";
	public string teksti2 = "";
	public string teksti3 = "";
	public string teksti4 = "";
	public string teksti5 = "";
	public string teksti6 = "";
	public string teksti7 = "";
	public string teksti8 = "";
	public string teksti9 = "";
	public string teksti10 = "";
	public string teksti11 = "";
	public string teksti12 = "";
	public string teksti13 = "";
	
		
	public void Start ()
	{
		vaihe = 0;
		
		// Each \n starts a new line in the TextMesh, and a doubled \n leaves a blank line between
		// paragraphs.
		teksti1 = "Ööh, tuota..."
						+ "\nHei, Tero. Minulla olisi tässä"
						+ "\npieni ongelma... Katto tuntuu vuotavan ja"
						+ "\ntämä lattia putsattiin juuri joten..."
						+ "\n\ntuota...\n\nOlisikohan liikaa vaadittu että voisit vähän..."
						+ "\nauttaa minua tämän vesiämpärin kanssa?";
						
		teksti2 = "Nääh, kunhan leikittelin."
							+ "\nTottakai sinua kiinnostaa! Ketäpä ei"
							+ "\nkiinnostaisi päästä kaikkien huomion"
							+ "\nkeskipisteeksi!"
							+ "\n\nPysyhän vain hetken paikallasi niin nappaan"
							+ "\npari kuvaa tällä supernopealla"
							+ "\nautomaattikameralla...\n";
				
		teksti3 = "Vai joutuuko hän koko koulun huomion" //merkkijonomuuttujat 
							+ "\nkeskipisteeksi saadessaan valtavan "
							+ "\nstressinpurkureaktion keskellä yliopiston"
							+ "\nkäytävää?";
							
		teksti4 = "Pystyykö hän kätkeytymään turvalliseen" //merkkijonomuuttujat 
							+ "\nkuoreensa muuta maailmaa peläten?" 
							+ "\n\n\nVai löytääkö hän itsestään uusia yllättäviä" 
							+ "\npuolia, jotka saavat hänen itsetuntonsa" 
							+ "\nkohentumaan?";
							
		teksti5 = "Minne tämä eeppinen kotimatka hänet" //merkkijonomuuttujat 
							+ "\ntulee johtamaan?" 
							+ "\n\n\nKohti valoa? Vaiko varjoa?" 
							+ "\n\n\nSINÄ päätät!";
							
		teksti6 = "d";			//merkkijonomuuttujat (ei käytössä tällä hetkellä)						
		teksti7 = "e";		
		teksti8 = "f";		
		teksti9 = "g";	
		teksti10 = "h";	
		teksti11 = "i";	
		teksti12 = "j";	
		teksti13 = "k";	
		
	    teksti=teksti1; //"default" arvoksi kappale string-muuttujaa näytetään "teksti1"
	    
	    GetComponent<TextMesh>().text=teksti; //vaihtohetkellä näytetään uusi teksti stringmuuttujasta
	}
	
	public void Update()
	{
		// "enter" is the keypad key and "return" the main one, so either advances. If seurLevel is
		// left unset in the inspector it is 0.
		if (Input.GetKeyDown("enter") || Input.GetKeyDown("return")) {
		Application.LoadLevel(seurLevel);
		}
	}
}
