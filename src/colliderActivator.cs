/// <summary>
/// Invisible trigger marker. It hides its renderer on start and passes an Activate message on to
/// the assigned object.
/// </summary>
[System.Serializable]
public class colliderActivator : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject @object;

	public colliderActivator()
	{
	}

	public virtual void Start()
	{
		renderer.enabled = false;
	}

	public virtual void Activate()
	{
		@object.SendMessage("Activate");
	}

	public virtual void Main()
	{
	}
}
