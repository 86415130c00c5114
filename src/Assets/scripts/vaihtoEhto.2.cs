/// <summary>
/// A clickable dialogue choice. Hovering tints it blue and records its vaihtoehtoNro. A release on
/// it shows one of three scripted replies in the object named tekstiObjekti, plays a sound and
/// sends the kuulgailiike target to a fixed point. It then fades to black and loads the level
/// stored in level.
/// </summary>
[System.Serializable]
public class ChoiceButton : UnityEngine.MonoBehaviour
{
  public int level;
  public int vaihtoehtoNro;
  [System.NonSerialized()]
  public static int vaihtoehto;
  /// <summary>
  /// This is nonzero only while the pointer is over the object, so OnMouseUp ignores a release made
  /// after the pointer has left.
  /// </summary>
  public int muuta;
  public UnityEngine.Texture2D blackTexture;
  public bool feidaus;
  public float alphaFadeValue;
  public float fadeSpeed = 1.5f;
  public UnityEngine.AudioClip iskuAani;
  /// <summary>
  /// This is set on the first accepted release, so later clicks do nothing while the coroutine
  /// runs.
  /// </summary>
  public bool valittu;
  
  public virtual void Start()
  {
    this.feidaus = false;
    this.valittu = false;
  }
  
  public virtual void OnMouseEnter()
  {
    this.renderer.material.color = UnityEngine.Color.blue;
    this.muuta = this.vaihtoehtoNro;
  }
  
  public virtual void OnMouseExit()
  {
    this.renderer.material.color = UnityEngine.Color.white;
    this.muuta = 0;
  }
  
  public virtual System.Collections.IEnumerator OnMouseUp()
  {
    if (this.muuta > 0 && !this.valittu)
    {
      this.valittu = true;
      UnityEngine.GameObject tekstiObjekti = UnityEngine.GameObject.Find("tekstiObjekti");
      UnityEngine.TextMesh textMesh = tekstiObjekti.GetComponent<UnityEngine.TextMesh>();
      // A muuta outside 1..3 only prints an error; the sound, move, fade and level load still
      // follow.
      if (this.muuta == 1)
      {
        textMesh.text = "Miksi? Ai koska sinun kaltaisesi\nluuseri käskee? Hah, turha luulo!";
        ChoiceButton.vaihtoehto = this.vaihtoehtoNro;
      }
      else
      {
        if (this.muuta == 2)
        {
          textMesh.text = "Niinkö? No mitäs sitten toljotat siinä?";
          ChoiceButton.vaihtoehto = this.vaihtoehtoNro;
        }
        else
        {
          if (this.muuta == 3)
          {
            textMesh.text = "Haloo!? Etkö kuullut mitä sanoin?\nYritätkö mukamas esittää kovista? Hah!";
            ChoiceButton.vaihtoehto = this.vaihtoehtoNro;
          }
          else
            print("error");
        }
      }
      this.audio.PlayOneShot(this.iskuAani);
      kuulgailiike.paikka = new UnityEngine.Vector3(119, -40, 90);
      yield return new UnityEngine.WaitForSeconds(3f);
      this.feidaus = true;
      // Timing: after 3 seconds the fade starts and runs for 1.5 + 0.5 = 2 more seconds, about 5
      // seconds in all before LoadLevel.
      yield return new UnityEngine.WaitForSeconds(this.fadeSpeed + .5f);
      UnityEngine.Application.LoadLevel( this.level);
    }
  }
  
  public virtual void OnGUI()
  {
    if (this.feidaus)
    {
      // alphaFadeValue starts at its default 0 and rises by deltaTime / 1.5 on each GUI call while
      // feidaus holds.
      this.alphaFadeValue += UnityEngine.Mathf.Clamp01(UnityEngine.Time.deltaTime / this.fadeSpeed);
      UnityEngine.GUI.color = new UnityEngine.Color(0, 0, 0, this.alphaFadeValue);
      UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.blackTexture);
    }
  }
}
