/// <summary>
/// Opens a dialogue scene. Start caches five scene objects by name in static fields and resets the
/// round and answer fields. It then starts a fade from black and, after a delay, a coroutine that
/// writes the opening question, three answer options and a prompt into their TextMesh components.
/// OnGUI draws the full-screen black overlay while the fadein or fadeout flag is set, stepping
/// alphaFadeValue on each call. fadeIn and fadeOut only set the starting alpha and hold their flag
/// for fadeSpeed seconds.
/// </summary>
[System.Serializable]
public class kysymykset : UnityEngine.MonoBehaviour
{
  public int seurLevel;
  [System.NonSerialized()]
  public static int veNro;
  public bool fadeout;
  public bool fadein;
  public float alphaFadeValue = 1;
  public UnityEngine.Texture2D blackTexture;
  public float fadeSpeed = 2f;
  public string vastaus1 = string.Empty;
  public string vastaus2 = string.Empty;
  public string vastaus3 = string.Empty;
  public string vastaus4 = string.Empty;
  public string vastaus5 = string.Empty;
  public string vastaus6 = string.Empty;
  public string vastaus7 = string.Empty;
  public string vastaus8 = string.Empty;
  public string vastaus9 = string.Empty;
  public string vastaus10 = string.Empty;
  [System.NonSerialized()]
  public static object OptionOneObject;
  [System.NonSerialized()]
  public static object OptionTwoObject;
  [System.NonSerialized()]
  public static object OptionThreeObject;
  [System.NonSerialized()]
  public static object ContinueObject;
  [System.NonSerialized()]
  public static object QuestionObject;
  [System.NonSerialized()]
  public static int kierros = 1;
  
  public virtual void Start()
  {
    // GameObject.Find returns only active objects, so these five names must be present and active
    // when Start runs for aloita to find components on them.
    kysymykset.OptionOneObject = UnityEngine.GameObject.Find("vaihtoehto1");
    kysymykset.OptionTwoObject = UnityEngine.GameObject.Find("vaihtoehto2");
    kysymykset.OptionThreeObject = UnityEngine.GameObject.Find("vaihtoehto3");
    kysymykset.ContinueObject = UnityEngine.GameObject.Find("jatkuminen");
    kysymykset.QuestionObject = UnityEngine.GameObject.Find("kysymys");
    this.fadeout = false;
    this.fadein = false;
    kysymykset.kierros = 1;
    // Clearing the answers here overrides any values set in the inspector.
    this.vastaus1 = string.Empty;
    this.vastaus2 = string.Empty;
    this.vastaus3 = string.Empty;
    this.vastaus4 = string.Empty;
    this.vastaus5 = string.Empty;
    this.vastaus6 = string.Empty;
    this.vastaus7 = string.Empty;
    this.vastaus8 = string.Empty;
    this.vastaus9 = string.Empty;
    this.vastaus10 = string.Empty;
    this.fadeSpeed = 2f;
    // fadeIn holds its flag for fadeSpeed seconds (2) while aloita waits 2.4 seconds, so the texts
    // appear about 0.4 seconds after the fade ends.
    StartCoroutine_Auto(fadeIn());
    StartCoroutine_Auto(aloita());
  }
  
  public virtual void Update()
  {}
  
  public virtual void OnGUI()
  {
    // The alpha check stops the step once alpha reaches 0. With fadeSpeed 2 and a 0.02 second
    // frame, each step is 0.01. OnGUI can run more than once per frame, once per GUI event, so the
    // step repeats for each event.
    if (this.fadein && !(this.alphaFadeValue <= 0))
    {
      this.alphaFadeValue -= UnityEngine.Mathf.Clamp01(UnityEngine.Time.deltaTime / this.fadeSpeed);
      UnityEngine.GUI.color = new UnityEngine.Color(0, 0, 0, this.alphaFadeValue);
      UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.blackTexture);
    }
    if (this.fadeout && !(this.alphaFadeValue >= 1))
    {
      this.alphaFadeValue += UnityEngine.Mathf.Clamp01(UnityEngine.Time.deltaTime / this.fadeSpeed);
      UnityEngine.GUI.color = new UnityEngine.Color(0, 0, 0, this.alphaFadeValue);
      UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.blackTexture);
    }
  }
  
  public virtual System.Collections.IEnumerator fadeIn()
  {
    // Starting at 1 makes the overlay fully black before OnGUI begins subtracting.
    this.alphaFadeValue = 1;
    this.fadein = true;
    yield return new UnityEngine.WaitForSeconds(this.fadeSpeed);
    this.fadein = false;
  }
  
  public virtual System.Collections.IEnumerator fadeOut()
  {
    this.alphaFadeValue = 0;
    this.fadeout = true;
    yield return new UnityEngine.WaitForSeconds(this.fadeSpeed);
    this.fadeout = false;
  }
  
  public virtual System.Collections.IEnumerator aloita()
  {
    yield return new UnityEngine.WaitForSeconds(2.4f);
    // Each lookup depends on the matching object having been found in Start, and the cast expects
    // a TextMesh on it.
    UnityEngine.TextMesh vaihtoehto1 = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(kysymykset.OptionOneObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    UnityEngine.TextMesh vaihtoehto2 = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(kysymykset.OptionTwoObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    UnityEngine.TextMesh vaihtoehto3 = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(kysymykset.OptionThreeObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    UnityEngine.TextMesh jatkoTeksti = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(kysymykset.ContinueObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    UnityEngine.TextMesh kysymysTeksti = ((UnityEngine.TextMesh)UnityScript.Lang.UnityRuntimeServices.Invoke(kysymykset.QuestionObject, "GetComponent", new object[] {typeof(UnityEngine.TextMesh)}, typeof(UnityEngine.MonoBehaviour)));
    kysymysTeksti.text = "- Jahas, viimeinkin pikku prinsessamme herää unestaan.";
    vaihtoehto1.text = "- Mitä tämä on olevinaan? Miksi minä olen sidottuna?";
    vaihtoehto2.text = "- Mitä aiot tehdä minulle?";
    vaihtoehto3.text = "- ...";
    jatkoTeksti.text = "valitse vaihtoehto...";
  }
}
