/// <summary>
/// Holds the shared round counter and choice number; Start zeroes both.
/// </summary>
[System.Serializable]
public class muuttujat : UnityEngine.MonoBehaviour
{
  [System.NonSerialized()]
  public static int kierros;
  [System.NonSerialized()]
  public static int VE;
  
  public virtual void Start()
  {
    muuttujat.kierros = 0;
    muuttujat.VE = 0;
  }
}
