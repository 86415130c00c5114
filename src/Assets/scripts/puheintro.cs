/// <summary>
/// Shows the first line of a dialogue. Start sets vaihe to 1, overwrites the thirteen static text
/// fields, copies teksti1 into teksti and writes it to this object's TextMesh. Only teksti1 reaches
/// the screen here; the other texts are only stored.
/// </summary>
[System.Serializable]
public class puheintro : UnityEngine.MonoBehaviour
{
  [System.NonSerialized()]
  public static int seurLevel;
  [System.NonSerialized()]
  public static int vaihe;
  [System.NonSerialized()]
  public static string teksti;
  /// <summary>
  /// These initial values are replaced in Start, so after the scene starts, any reader sees the
  /// Start assignments.
  /// </summary>
  [System.NonSerialized()]
  public static string teksti1 = "Tämä on [päähenkilö].";
  [System.NonSerialized()]
  public static string teksti2 = "\n\n\nLiikuta hahmoa klikkaamalla vihreitä rinkuloita.";
  [System.NonSerialized()]
  public static string teksti3 = "a";
  [System.NonSerialized()]
  public static string teksti4 = "b";
  [System.NonSerialized()]
  public static string teksti5 = "c";
  [System.NonSerialized()]
  public static string teksti6 = "d";
  [System.NonSerialized()]
  public static string teksti7 = "e";
  [System.NonSerialized()]
  public static string teksti8 = "f";
  [System.NonSerialized()]
  public static string teksti9 = "g";
  [System.NonSerialized()]
  public static string teksti10 = "h";
  [System.NonSerialized()]
  public static string teksti11 = "i";
  [System.NonSerialized()]
  public static string teksti12 = "j";
  [System.NonSerialized()]
  public static string teksti13 = "k";
  
  public virtual void Start()
  {
    puheintro.vaihe = 1;
    puheintro.teksti1 = "Menossa jonnekin, luuseri?";
    puheintro.teksti2 = "Miksi? Ai koska sinun kaltaisesi\nluuseri käskee? Hah, turha luulo!";
    puheintro.teksti3 = "Niinkö? No mitäs sitten toljotat siinä?";
    puheintro.teksti4 = "Haloo!? Etkö kuullut mitä sanoin?\n Yritätkö mukamas esittää kovista? Hah!";
    puheintro.teksti5 = "b";
    puheintro.teksti6 = "d";
    puheintro.teksti7 = "e";
    puheintro.teksti8 = "f";
    puheintro.teksti9 = "g";
    puheintro.teksti10 = "h";
    puheintro.teksti11 = "i";
    puheintro.teksti12 = "j";
    puheintro.teksti13 = "k";
    puheintro.teksti = puheintro.teksti1;
    // This needs a TextMesh on the same object; without one, GetComponent returns null and this
    // assignment fails.
    this.GetComponent<UnityEngine.TextMesh>().text = puheintro.teksti;
  }
}
