[System.Serializable]
public class enemyFlecha : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector2 velocity;

	private bool pause;

	private string state;

	public enemyFlecha()
	{
		pause = true;
		state = "pause";
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// While active, the set velocity is forced every tick. After death the arrow spins, falls with
	/// added gravity, and is destroyed below y=-2.
	/// </summary>
	public virtual void FixedUpdate()
	{
		string text = state;
		if (!(text == "active"))
		{
			if (text == "death")
			{
				float y = ((UnityEngine.Component)this).rigidbody2D.velocity.y + -0.125f;
				UnityEngine.Vector2 currentVelocity = ((UnityEngine.Component)this).rigidbody2D.velocity;
				currentVelocity.y = y;
				((UnityEngine.Component)this).rigidbody2D.velocity = currentVelocity;
				((UnityEngine.Component)this).rigidbody2D.angularVelocity = ((UnityEngine.Component)this).rigidbody2D.angularVelocity + 40f;
				if ((double)((UnityEngine.Component)this).transform.position.y < -2.0)
				{
					UnityEngine.Object.Destroy(((UnityEngine.Component)this).gameObject);
				}
			}
			return;
		}
		UnityEngine.Vector2 currentVelocity2 = ((UnityEngine.Component)this).rigidbody2D.velocity;
		currentVelocity2.x = velocity.x;
		((UnityEngine.Component)this).rigidbody2D.velocity = currentVelocity2;
		UnityEngine.Vector2 currentVelocity3 = ((UnityEngine.Component)this).rigidbody2D.velocity;
		currentVelocity3.y = velocity.y;
		((UnityEngine.Component)this).rigidbody2D.velocity = currentVelocity3;
	}

	public virtual void Activate()
	{
		state = "active";
	}

	/// <summary>
	/// With the body kinematic and y speed set to 3, the arrow pops up. FixedUpdate then adds the
	/// fall, and clearing the tag stops it from hurting.
	/// </summary>
	public virtual void Die()
	{
		state = "death";
		((UnityEngine.Component)this).rigidbody2D.isKinematic = true;
		UnityEngine.Vector2 currentVelocity = ((UnityEngine.Component)this).rigidbody2D.velocity;
		currentVelocity.y = 3f;
		((UnityEngine.Component)this).rigidbody2D.velocity = currentVelocity;
		((UnityEngine.Component)((UnityEngine.Component)this).transform).tag = "Untagged";
	}

	public virtual void Main()
	{
	}
}
