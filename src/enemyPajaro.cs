/// <summary>
/// Bird that flies horizontally at velocity.x once activated. Its vertical motion is left to the
/// rigidbody. Activate ignores calls while already active and plays an optional appear sound. Die
/// plays an optional death sound, makes the body kinematic, launches it upward untagged and
/// switches to the die animation. It then falls and spins until below y -2, where it is destroyed.
/// </summary>
[System.Serializable]
public class enemyPajaro : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip snd_muere;

	public UnityEngine.AudioClip snd_aparece;

	public UnityEngine.Vector2 velocity;

	private bool pause;

	private string state;

	public enemyPajaro()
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
				UnityEngine.Vector2 velocity2 = rigidbody2D.velocity;
				velocity2.y = rigidbody2D.velocity.y - 0.125f;
				rigidbody2D.velocity = velocity2;
				rigidbody2D.angularVelocity = rigidbody2D.angularVelocity + 40f;
				if (transform.position.y < -2f)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
			}
		}
		else
		{
			// Only x is overwritten here; y keeps whatever the physics engine gives it.
			UnityEngine.Vector2 currentVelocity = rigidbody2D.velocity;
			currentVelocity.x = velocity.x;
			rigidbody2D.velocity = currentVelocity;
		}
	}

	public virtual void Activate()
	{
		if (state != "active")
		{
			state = "active";
			SendMessage("SetAnim", "anim");
			// Both sounds are optional: an unassigned clip is simply skipped.
			if (snd_aparece)
			{
				audio.PlayOneShot(snd_aparece);
			}
		}
	}

	public virtual void Die()
	{
		if (snd_muere)
		{
			audio.PlayOneShot(snd_muere);
		}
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
