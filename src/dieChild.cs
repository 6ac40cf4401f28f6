/// <summary>
/// Passes a Die message received on this child up to its parent object.
/// </summary>
[System.Serializable]
public class dieChild : UnityEngine.MonoBehaviour
{
	public dieChild()
	{
	}

	public virtual void Die()
	{
		transform.parent.SendMessage("Die");
	}

	public virtual void Main()
	{
	}
}
