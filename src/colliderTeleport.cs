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

	/// <summary>
	/// When action is set, the move happens only if the caller passes _action true. Otherwise it
	/// always happens. Only x and y are copied, so go keeps its own z.
	/// </summary>
	public virtual void Teleport(UnityEngine.Transform go, bool _action)
	{
		if (action)
		{
			if (_action)
			{
				// x and y are written in two steps because Transform.position returns a copy that
				// has to be assigned back.
				float x = target.transform.position.x;
				UnityEngine.Vector3 position = go.position;
				position.x = x;
				go.position = position;
				float y = target.transform.position.y;
				UnityEngine.Vector3 position2 = go.position;
				position2.y = y;
				go.position = position2;
			}
		}
		else
		{
			float x2 = target.transform.position.x;
			UnityEngine.Vector3 position3 = go.position;
			position3.x = x2;
			go.position = position3;
			float y2 = target.transform.position.y;
			UnityEngine.Vector3 position4 = go.position;
			position4.y = y2;
			go.position = position4;
		}
	}

	public virtual void Main()
	{
	}
}
