/// <summary>
/// Invisible collider marker whose renderer is switched off when the scene starts.
/// </summary>
[System.Serializable]
public class colliderTarget : UnityEngine.MonoBehaviour
{
	public colliderTarget()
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
