/// <summary>
/// Every delay seconds, gives all direct children of this object one randomly chosen material, so
/// the wall changes color together.
/// </summary>
[System.Serializable]
public class WallController : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.Material[] arrayMaterials;
	
	public float timeInBetween = 1f;
	
	public int delay;
	
	public virtual void Start()
	{
		this.InvokeRepeating("WallChangingColor", 0, this.delay);
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void WallChangingColor()
	{
		// Upper bound is exclusive, so only index 0 or 1 is chosen.
		int indexColor = UnityEngine.Random.Range(0, 2);
		foreach (UnityEngine.Transform oCube in this.transform)
		{
			oCube.renderer.material = this.arrayMaterials[indexColor];
		}
	}
	
	public virtual void Main()
	{
		
	}
}
