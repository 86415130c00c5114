/// <summary>
/// Runs a nine-round click-through dialogue on each choice object. A release while hovered bumps
/// the shared counter muuttujat.kierros. paivita then uses this object's vaihtoehtoNro to pick the
/// question, three option texts and prompt for that round, and writes them into five TextMesh
/// objects found by name in Start. Choices in rounds 1, 5 and 7 may add to the static lisastressi,
/// which round 9 adds to stressiMaara.stressi before loading seurLevel. Rounds 3 and 4 also show or
/// hide a character while running black-overlay fades.
/// </summary>
[System.Serializable]
public class vaihtoehdot : UnityEngine.MonoBehaviour
{
  public int vaihtoehtoNro;
  [System.NonSerialized()]
  public static int lahetys;
  /// <summary>
  /// This is true only while the pointer is over this object; OnMouseUp acts only when it is set.
  /// </summary>
  public bool onPaalla;
  public int seurLevel;
  public string teksti1;
  public string teksti2;
  public string teksti3;
  public string kysymys;
  public string jatko;
  public UnityEngine.GameObject liikunnanOpe;
  public UnityEngine.GameObject kuulgai;
  public string vastaus1 = string.Empty;
  public string vastaus2 = string.Empty;
  public string vastaus3 = string.Empty;
  public string vastaus4 = string.Empty;
  public string vastaus5 = string.Empty;
  public string vastaus6 = string.Empty;
  public string vastaus7 = string.Empty;
  public string kysymys1 = string.Empty;
  public string kysymys2 = string.Empty;
  public string kysymys3 = string.Empty;
  public string kysymys4 = string.Empty;
  public string kysymys5 = string.Empty;
  public string kysymys6 = string.Empty;
  public string kysymys7 = string.Empty;
  public string kysymys8 = string.Empty;
  public string kysymys9 = string.Empty;
  public string kysymys10 = string.Empty;
  public string kysymys11 = string.Empty;
  public string kysymys12 = string.Empty;
  public string kysymys13 = string.Empty;
  public string jatko1 = string.Empty;
  public string jatko2 = string.Empty;
  /// <summary>
  /// Each instance looks up its own references to the same five text objects, so any clicked object
  /// can rewrite all five.
  /// </summary>
  public object OptionOneObject;
  public object OptionTwoObject;
  public object OptionThreeObject;
  public object ContinueObject;
  public object QuestionObject;
  /// <summary>
  /// A copy of vaihtoehtoNro taken at the start of paivita; it selects the branch within rounds 1,
  /// 5 and 7.
  /// </summary>
  public int veNro;
  /// <summary>
  /// This instance's copy of the shared round counter, taken when its own click is accepted, so all
  /// choice objects follow one sequence of rounds.
  /// </summary>
  public int kiekka;
  public bool fadeout;
  public bool fadein;
  public float alphaFadeValue = 1;
  public UnityEngine.Texture2D blackTexture;
  /// <summary>
  /// The number of seconds each fade coroutine keeps its flag on, and also the divisor for the
  /// per-call alpha step.
  /// </summary>
  public float fadeSpeed = 2f;
  [System.NonSerialized()]
  public static int lisastressi;
  
  public virtual void Start()
  {
    // Find returns only active objects. liikunnanopettaja and kuulgai must exist with renderers,
    // because rounds 3 and 4 toggle them.
    this.liikunnanOpe = UnityEngine.GameObject.Find("liikunnanopettaja");
    // The object named liikunnanopettaja stays hidden until round 3 turns its renderer on.
    this.liikunnanOpe.renderer.enabled = false;
    this.kuulgai = UnityEngine.GameObject.Find("kuulgai");
    this.OptionOneObject = UnityEngine.GameObject.Find("vaihtoehto1");
    this.OptionTwoObject = UnityEngine.GameObject.Find("vaihtoehto2");
    this.OptionThreeObject = UnityEngine.GameObject.Find("vaihtoehto3");
    this.ContinueObject = UnityEngine.GameObject.Find("jatkuminen");
    this.QuestionObject = UnityEngine.GameObject.Find("kysymys");
    this.fadeout = false;
    this.fadein = false;
    // vastaus3 is reused as the third option in rounds 4 and 6.
    this.vastaus1 = "- Mitä tämä on olevinaan? Miksi minä olen sidottuna?";
    this.vastaus2 = "- Mitä aiot tehdä minulle?";
    this.vastaus3 = "- ...";
    this.vastaus4 = "- Miksi minä olen täällä?";
    this.vastaus5 = "- Irrota minun köyteni, minä haluan pois täältä!";
    this.vastaus6 = "- Et kai sinä sentään halua pitää minua täällä?";
    this.vastaus7 = "- Vapauta minut nyt heti!";
    this.kysymys1 = "- Miksi? Koska sinä olet heikko, säälittävä luuseri,\njoka ei osaa edes puolustaa itseään, siksi!";
    this.kysymys2 = "- Hahhah! Pelottaako sinua, pientä raukkaa? Hyvä...";
    this.kysymys3 = "- Edelleen yrität esittää mykkää, huomaan.\nNoh, ihan miten haluat. Ei kukaan sinua kuulisikaan.";
    this.kysymys4 = "- Tule sinäkin tänne sieltä!";
    this.kysymys5 = "- Palaan puolen tunnin päästä, vartioi häntä!";
    this.kysymys6 = "- Anteeksi tästä. Kyllä hän varmasti päästää\nsinut menemään, kunhan leppyy.";
    this.kysymys7 = "- Hän joutui siirtämään sinut pois näkyvistä,\nettei joutuisi pulaan iskettyään sinut tajuttomaksi.";
    this.kysymys8 = ("- A-anna anteeksi, minä en voi tehdä sitä.\nMinä vahingossa ärsytin häntä" + " kerran ja nyt\nminun pitää maksaa siitä takaisin vartioimalla sinua.");
    this.kysymys9 = "- Sinä taidat olla minulle todella vihainen...\nMinä olen todella pahoillani.";
    this.kysymys10 = "- Meidän pitää nyt vain olla kärsivällisiä...";
    this.kysymys11 = "- E-en tietenkään. Ei tässä siitä ole kyse...";
    this.kysymys12 = "- Mutta kun hän sanoi...";
    this.kysymys13 = "*huokaus*\n- Olet oikeassa. Lähdetään nyt pian ennen kuin hän tulee takaisin!";
    // jatko1 goes with rounds that offer answers, and jatko2 with rounds that only continue.
    this.jatko1 = "valitse vaihtoehto...";
    this.jatko2 = "klikkaa tästä jatkaaksesi...";
    // Both counters start at 0; muuttujat.kierros is reset by muuttujat.Start, not here.
    this.kiekka = 0;
    this.veNro = 0;
    vaihtoehdot.lisastressi = 0;
  }
  
  /// <summary>
  /// Hovering tints the object blue and leaving restores white, the same as the other choice
  /// scripts.
  /// </summary>
  public virtual void OnMouseEnter()
  {
    this.renderer.material.color = UnityEngine.Color.blue;
    this.onPaalla = true;
  }
  
  public virtual void OnMouseExit()
  {
    this.renderer.material.color = UnityEngine.Color.white;
    this.onPaalla = false;
  }
  
  public virtual void OnMouseUp()
  {
    if (this.onPaalla)
    {
      // The shared counter moves first and kiekka copies it. The first accepted click therefore
      // plays round 1 and the next plays round 2, whichever object is clicked.
      muuttujat.kierros++;
      this.kiekka = muuttujat.kierros;
      paivita();
    }
  }
  
  public virtual void paivita()
  {
    // The print calls log the round and the choice for each accepted click.
    this.veNro = this.vaihtoehtoNro;
    print("kiekka: " + this.kiekka + ", ve: " + this.veNro);
    // The option objects are typed object, so GetComponent is called through
    // UnityRuntimeServices.Invoke and the result is cast to TextMesh.
    UnityEngine.TextMesh vaihtoehto1 = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(this.OptionOneObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    UnityEngine.TextMesh vaihtoehto2 = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(this.OptionTwoObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    UnityEngine.TextMesh vaihtoehto3 = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(this.OptionThreeObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    UnityEngine.TextMesh jatkoTeksti = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(this.ContinueObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    UnityEngine.TextMesh kysymysTeksti = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(this.QuestionObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    // Round 1: the three answers add 1, 6 or 4 to lisastressi and clear the options for a continue
    // step.
    if (this.kiekka == 1)
    {
      if (this.veNro == 1)
      {
        print("ve1");
        // The answer fields become empty, so only the reply and the continue prompt remain
        // visible.
        this.kysymys = this.kysymys1;
        this.teksti1 = string.Empty;
        this.teksti2 = string.Empty;
        this.teksti3 = string.Empty;
        this.jatko = this.jatko2;
        vaihtoehdot.lisastressi++;
      }
      else
      {
        if (this.veNro == 2)
        {
          print("ve2");
          this.kysymys = this.kysymys2;
          this.teksti1 = string.Empty;
          this.teksti2 = string.Empty;
          this.teksti3 = string.Empty;
          this.jatko = this.jatko2;
          vaihtoehdot.lisastressi += 6;
        }
        else
        {
          if (this.veNro == 3)
          {
            print("ve3");
            this.kysymys = this.kysymys3;
            this.teksti1 = string.Empty;
            this.teksti2 = string.Empty;
            this.teksti3 = string.Empty;
            this.jatko = this.jatko2;
            vaihtoehdot.lisastressi += 4;
          }
          else
          {
            // Any other vaihtoehtoNro steps the counter back, so the next click is round 1 again.
            // It also re-shows the opening question with the first three answers.
            muuttujat.kierros--;
            this.kysymys = "- Jahas, viimeinkin pikku prinsessamme herää unestaan.";
            this.teksti1 = this.vastaus1;
            this.teksti2 = this.vastaus2;
            this.teksti3 = this.vastaus3;
            this.jatko = this.jatko1;
          }
        }
      }
    }
    else
    {
      // Rounds 2, 3, 4, 6 and 8 do not look at veNro, so a click on any choice object advances
      // them.
      if (this.kiekka == 2)
      {
        print("jatka");
        this.kysymys = this.kysymys4;
        this.teksti1 = string.Empty;
        this.teksti2 = string.Empty;
        this.teksti3 = string.Empty;
        this.jatko = this.jatko2;
      }
      else
      {
        if (this.kiekka == 3)
        {
          // Both fade coroutines start in this call and each holds its flag for fadeSpeed seconds;
          // the renderer change takes effect at once.
          StartCoroutine_Auto(fadeOut());
          this.liikunnanOpe.renderer.enabled = true;
          StartCoroutine_Auto(fadeIn());
          print("jatka");
          this.kysymys = this.kysymys5;
          this.teksti1 = string.Empty;
          this.teksti2 = string.Empty;
          this.teksti3 = string.Empty;
          this.jatko = this.jatko2;
        }
        else
        {
          if (this.kiekka == 4)
          {
            StartCoroutine_Auto(fadeOut());
            // Hides the kuulgai object and offers vastaus4, vastaus5 and vastaus3 as the round 5
            // answers.
            this.kuulgai.renderer.enabled = false;
            StartCoroutine_Auto(fadeIn());
            print("jatka");
            this.kysymys = this.kysymys6;
            this.teksti1 = this.vastaus4;
            this.teksti2 = this.vastaus5;
            this.teksti3 = this.vastaus3;
            this.jatko = this.jatko1;
          }
          else
          {
            if (this.kiekka == 5)
            {
              // Round 5: only the second answer adds stress, 3. A vaihtoehtoNro outside 1..3 steps
              // the counter back to repeat the round and leaves this object's text fields as they
              // were before the call.
              if (this.veNro == 1)
              {
                print("ve1");
                this.kysymys = this.kysymys7;
                this.teksti1 = string.Empty;
                this.teksti2 = string.Empty;
                this.teksti3 = string.Empty;
                this.jatko = this.jatko2;
              }
              else
              {
                if (this.veNro == 2)
                {
                  print("ve2");
                  this.kysymys = this.kysymys8;
                  this.teksti1 = string.Empty;
                  this.teksti2 = string.Empty;
                  this.teksti3 = string.Empty;
                  this.jatko = this.jatko2;
                  vaihtoehdot.lisastressi += 3;
                }
                else
                {
                  if (this.veNro == 3)
                  {
                    print("ve3");
                    this.kysymys = this.kysymys9;
                    this.teksti1 = string.Empty;
                    this.teksti2 = string.Empty;
                    this.teksti3 = string.Empty;
                    this.jatko = this.jatko2;
                  }
                  else
                    muuttujat.kierros--;
                }
              }
            }
            else
            {
              // Round 6 offers vastaus6, vastaus7 and vastaus3 as the answers for round 7.
              if (this.kiekka == 6)
              {
                print("jatka");
                this.kysymys = this.kysymys10;
                this.teksti1 = this.vastaus6;
                this.teksti2 = this.vastaus7;
                this.teksti3 = this.vastaus3;
                this.jatko = this.jatko1;
              }
              else
              {
                // Round 7: the second and third answers add 4 and 3; any other value repeats the
                // round, as in round 5.
                if (this.kiekka == 7)
                {
                  if (this.veNro == 1)
                  {
                    print("ve1");
                    this.kysymys = this.kysymys11;
                    this.teksti1 = string.Empty;
                    this.teksti2 = string.Empty;
                    this.teksti3 = string.Empty;
                    this.jatko = this.jatko2;
                  }
                  else
                  {
                    if (this.veNro == 2)
                    {
                      print("ve2");
                      this.kysymys = this.kysymys12;
                      this.teksti1 = string.Empty;
                      this.teksti2 = string.Empty;
                      this.teksti3 = string.Empty;
                      this.jatko = this.jatko2;
                      vaihtoehdot.lisastressi += 4;
                    }
                    else
                    {
                      if (this.veNro == 3)
                      {
                        print("ve3");
                        this.kysymys = "*täydellinen hiljaisuus*...";
                        this.teksti1 = string.Empty;
                        this.teksti2 = string.Empty;
                        this.teksti3 = string.Empty;
                        this.jatko = this.jatko2;
                        vaihtoehdot.lisastressi += 3;
                      }
                      else
                        muuttujat.kierros--;
                    }
                  }
                }
                else
                {
                  // Round 8 shows kysymys13 with no options, leading into the round 9 click.
                  if (this.kiekka == 8)
                  {
                    print("jatka");
                    this.kysymys = this.kysymys13;
                    this.teksti1 = string.Empty;
                    this.teksti2 = string.Empty;
                    this.teksti3 = string.Empty;
                    this.jatko = this.jatko2;
                  }
                  else
                  {
                    // Round 9 hands over the total and changes scene. Example: picking answer 2 in
                    // round 1, answer 2 in round 5 and answer 3 in round 7 gives 6 + 3 + 3 = 12.
                    if (this.kiekka == 9)
                    {
                      stressiMaara.stressi += vaihtoehdot.lisastressi;
                      UnityEngine.Application.LoadLevel(this.seurLevel);
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
    print("switzi loppu");
    // Every accepted click ends here, writing this object's current fields to the five TextMesh
    // objects.
    kysymysTeksti.text = this.kysymys;
    vaihtoehto1.text = this.teksti1;
    vaihtoehto2.text = this.teksti2;
    vaihtoehto3.text = this.teksti3;
    jatkoTeksti.text = this.jatko;
  }
  
  public virtual System.Collections.IEnumerator fadeIn()
  {
    // Resetting alpha to 1 makes OnGUI start from full black and subtract toward clear.
    this.alphaFadeValue = 1;
    this.fadein = true;
    yield return new UnityEngine.WaitForSeconds(this.fadeSpeed);
    this.fadein = false;
  }
  
  public virtual System.Collections.IEnumerator fadeOut()
  {
    // This starts from clear; OnGUI adds toward black while the flag holds.
    this.alphaFadeValue = 0;
    this.fadeout = true;
    yield return new UnityEngine.WaitForSeconds(this.fadeSpeed);
    this.fadeout = false;
  }
  
  public virtual void OnGUI()
  {
    // Each GUI call while a flag holds moves alpha by deltaTime / fadeSpeed; with a 0.02 second
    // frame and fadeSpeed 2, that is 0.01.
    if (this.fadein)
    {
      this.alphaFadeValue -= UnityEngine.Mathf.Clamp01(UnityEngine.Time.deltaTime / this.fadeSpeed);
      UnityEngine.GUI.color = new UnityEngine.Color(0, 0, 0, this.alphaFadeValue);
      UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.blackTexture);
    }
    if (this.fadeout)
    {
      this.alphaFadeValue += UnityEngine.Mathf.Clamp01(UnityEngine.Time.deltaTime / this.fadeSpeed);
      UnityEngine.GUI.color = new UnityEngine.Color(0, 0, 0, this.alphaFadeValue);
      UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.blackTexture);
    }
  }
}
