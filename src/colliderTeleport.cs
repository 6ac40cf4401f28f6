/// <summary>
/// Invisible marker that moves a given transform to the target object's x and y and leaves z
/// unchanged. When action is false, every Teleport call moves it; when action is true, a call moves
/// it only if its _action argument is also true.
/// </summary>
[System.Serializable]
public class colliderTeleport : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject target;

	public bool action;

	public colliderTeleport()
	{
	}

	public virtual void Start()
	{
		renderer.enabled = false;
	}

	public virtual void Teleport(UnityEngine.Transform go, bool _action)
	{
		if (action)
		{
			if (_action)
			{
				// x and y are written in two separate steps, which gives the same result as
				// setting both at once.
				UnityEngine.Vector3 position = go.position;
				position.x = target.transform.position.x;
				go.position = position;
				UnityEngine.Vector3 position2 = go.position;
				position2.y = target.transform.position.y;
				go.position = position2;
			}
		}
		else
		{
			UnityEngine.Vector3 position3 = go.position;
			position3.x = target.transform.position.x;
			go.position = position3;
			UnityEngine.Vector3 position4 = go.position;
			position4.y = target.transform.position.y;
			go.position = position4;
		}
	}

	public virtual void Main()
	{
	}
}
