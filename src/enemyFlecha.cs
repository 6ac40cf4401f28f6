/// <summary>
/// Arrow that flies at a fixed velocity once activated and overwrites the rigidbody's velocity
/// every physics step. Die switches it to a death fall: kinematic, launched upward at 3, untagged,
/// losing 0.125 of vertical speed and gaining spin each step until it drops below y -2 and is
/// destroyed.
/// </summary>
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

	public virtual void FixedUpdate()
	{
		string currentState = state;
		if (!(currentState == "active"))
		{
			if (currentState == "death")
			{
				UnityEngine.Vector2 currentVelocity = rigidbody2D.velocity;
				currentVelocity.y = rigidbody2D.velocity.y - 0.125f;
				rigidbody2D.velocity = currentVelocity;
				// From an upward speed of 3, the fall starts after 24 steps, since 3 / 0.125 = 24.
				rigidbody2D.angularVelocity = rigidbody2D.angularVelocity + 40f;
				if (transform.position.y < -2f)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			return;
		}
		UnityEngine.Vector2 currentVelocity2 = rigidbody2D.velocity;
		currentVelocity2.x = velocity.x;
		rigidbody2D.velocity = currentVelocity2;
		UnityEngine.Vector2 currentVelocity3 = rigidbody2D.velocity;
		currentVelocity3.y = velocity.y;
		rigidbody2D.velocity = currentVelocity3;
	}

	public virtual void Activate()
	{
		state = "active";
	}

	public virtual void Die()
	{
		state = "death";
		// Kinematic bodies are not moved by gravity, so the death branch applies its own 0.125 per
		// step.
		rigidbody2D.isKinematic = true;
		UnityEngine.Vector2 currentVelocity = rigidbody2D.velocity;
		currentVelocity.y = 3f;
		rigidbody2D.velocity = currentVelocity;
		// Removing the tag keeps the dying arrow from being treated as a live enemy by tag checks.
		transform.tag = "Untagged";
	}

	public virtual void Main()
	{
	}
}
