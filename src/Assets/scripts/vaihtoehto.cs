/// <summary>
/// A menu button. Start zeroes three static stressi fields. Hovering tints the button blue and sets
/// apu to level, and leaving resets apu to -1. A release quits when apu is 0 or loads level apu
/// when it is positive.
/// </summary>
[System.Serializable]
public class QuitMenuButton : UnityEngine.MonoBehaviour
{
  public int level;
  public int apu;
  
  public virtual void Start()
  {
    stressi.StressAccumulator = 0;
    stressi.StressLevel = 0;
    stressi.pisteet = 0;
  }
  
  public virtual void OnMouseEnter()
  {
    this.renderer.material.color = UnityEngine.Color.blue;
    this.apu = this.level;
  }
  
  public virtual void OnMouseExit()
  {
    this.renderer.material.color = UnityEngine.Color.white;
    this.apu = -1;
  }
  
  public virtual void OnMouseUp()
  {
    if (this.apu == 0)
      UnityEngine.Application.Quit();
    else
    {
      if (this.apu > 0)
        UnityEngine.Application.LoadLevel(this.apu);
    }
  }
}
