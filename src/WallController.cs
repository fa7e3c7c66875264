[System.Serializable]
public class WallController : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.Material[] arrayMaterials;
	
	public float timeInBetween = 1f;
	
	public int delay;
	
	public virtual void Start()
	{
		this.InvokeRepeating("WallChangingColor", (float) 0, (float) this.delay);
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void WallChangingColor()
	{
		int iNDEXColor = UnityEngine.Random.Range(0, 2);
		{
			System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(((UnityEngine.Component) this).transform);
			while (enumerator.MoveNext())
			{
				UnityEngine.Transform oCube = ((UnityEngine.Transform) enumerator.Current);
				int currentIndex = (int) ((int) (UnityEngine.Time.time / this.timeInBetween) % (int) ((System.Array) this.arrayMaterials).Length);
				((UnityEngine.Component) oCube).renderer.material = this.arrayMaterials[iNDEXColor];
			}
		}
	}
	
	public virtual void Main()
	{
		
	}
}
