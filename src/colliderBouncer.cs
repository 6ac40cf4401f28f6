/// <summary>
/// Invisible collider marker whose renderer is switched off when the scene starts.
/// </summary>
[System.Serializable]
public class colliderBouncer : UnityEngine.MonoBehaviour
{
	public colliderBouncer()
	{
	}

	public virtual void Start()
	{
		renderer.enabled = false;
	}

	public virtual void Main()
	{
	}
}
