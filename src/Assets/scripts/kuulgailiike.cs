/// <summary>
/// Moves this object toward the static target paikka at nopeus units per second; Start seeds paikka
/// with the current position, and other scripts reassign it.
/// </summary>
[System.Serializable]
public class kuulgailiike : UnityEngine.MonoBehaviour
{
  public int nopeus = 200;
  [System.NonSerialized()]
  public static UnityEngine.Vector3 paikka;
  
  public virtual void Start()
  {
    kuulgailiike.paikka = this.gameObject.transform.position;
  }
  
  public virtual void Update()
  {
    this.gameObject.transform.position = UnityEngine.Vector3.MoveTowards(this.gameObject.transform.position, kuulgailiike.paikka, this.nopeus * UnityEngine.Time.deltaTime);
  }
}
