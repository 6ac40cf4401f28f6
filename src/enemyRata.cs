/// <summary>
/// Rat that walks at velocity.x once activated. Each step it also subtracts 0.125 from its vertical
/// speed. Die plays a sound, makes the body kinematic, launches it upward at 3, untags it and shows
/// the die animation. It then falls spinning until it drops below y -2, where the object is
/// destroyed.
/// </summary>
[System.Serializable]
public class enemyRata : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip snd_muere;

	public UnityEngine.Vector2 velocity;

	private bool pause;

	private string state;

	public enemyRata()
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
				rigidbody2D.angularVelocity = rigidbody2D.angularVelocity + 40f;
				if (transform.position.y < -2f)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			return;
		}
		UnityEngine.Vector2 currentVelocity2 = rigidbody2D.velocity;
		// The extra 0.125 per step acts as an added pull downward while walking.
		currentVelocity2.y = rigidbody2D.velocity.y - 0.125f;
		rigidbody2D.velocity = currentVelocity2;
		UnityEngine.Vector2 currentVelocity3 = rigidbody2D.velocity;
		currentVelocity3.x = velocity.x;
		rigidbody2D.velocity = currentVelocity3;
	}

	public virtual void Activate()
	{
		state = "active";
		SendMessage("SetAnim", "anim");
	}

	public virtual void Die()
	{
		// snd_muere is played without a null check, unlike the bird's optional clips.
		audio.PlayOneShot(snd_muere);
		state = "death";
		rigidbody2D.isKinematic = true;
		UnityEngine.Vector2 currentVelocity = rigidbody2D.velocity;
		currentVelocity.y = 3f;
		rigidbody2D.velocity = currentVelocity;
		transform.tag = "Untagged";
		SendMessage("SetAnim", "die");
	}

	public virtual void Main()
	{
	}
}
