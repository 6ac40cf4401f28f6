/// <summary>
/// Spider on a cable that lowers its sprite from its start height to the target height, waits, and
/// climbs back. Ready derives the velocities and the sprite-to-cable offset. Activate, only from
/// pause, starts the descent with a sound and the animation. FixedUpdate steps AB, onB and BA by
/// elapsed time and stretches the cable to follow the sprite every step. Die hides the cable and
/// throws the sprite upward. The sprite then falls spinning until below -2, and the whole object is
/// destroyed.
/// </summary>
[System.Serializable]
public class enemySpider : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip snd_muere;

	public UnityEngine.AudioClip snd_baja;

	public UnityEngine.AudioClip snd_sube;

	public UnityEngine.GameObject sprite;

	public UnityEngine.GameObject cable;

	public UnityEngine.GameObject target;

	public float moveTimeAB;

	public float stopTime;

	public float moveTimeBA;

	private float time;

	private string state;

	private float Apos;

	private float Bpos;

	private float ABvel;

	private float BAvel;

	private float vel;

	private float distToSprite;

	public enemySpider()
	{
		moveTimeAB = 4f;
		stopTime = 1f;
		moveTimeBA = 4f;
		state = "pause";
	}

	public virtual void Start()
	{
	}

	public virtual void Ready()
	{
		Apos = transform.position.y;
		Bpos = target.transform.position.y;
		// For A=6, B=2 and moveTimeAB=4, ABvel is -1 per second; with moveTimeBA=4, BAvel is +1.
		ABvel = (Bpos - Apos) / moveTimeAB;
		BAvel = (Apos - Bpos) / moveTimeBA;
		// The sprite and cable must both be assigned before Ready, since this offset and every
		// FixedUpdate use them.
		distToSprite = sprite.transform.localPosition.y - cable.transform.localPosition.y;
	}

	public virtual void FixedUpdate()
	{
		string currentState = state;
		if (!(currentState == "AB"))
		{
			if (!(currentState == "onB"))
			{
				if (!(currentState == "BA"))
				{
					if (currentState == "death")
					{
						UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
						velocity.y = sprite.rigidbody2D.velocity.y - 0.125f;
						sprite.rigidbody2D.velocity = velocity;
						sprite.rigidbody2D.angularVelocity = sprite.rigidbody2D.angularVelocity + 40f;
						// The check is on the sprite's y, since only the sprite falls: the spider is
						// destroyed once it goes below -2.
						if (sprite.transform.position.y < -2f)
						{
							UnityEngine.Object.Destroy(gameObject);
						}
					}
				}
				else
				{
					time += UnityEngine.Time.deltaTime;
					// After the climb the state becomes onA, which no branch handles and Activate
					// does not restart, so the spider descends only once.
					if (!(time < moveTimeBA))
					{
						time = 0f;
						UnityEngine.Vector2 velocity2 = sprite.rigidbody2D.velocity;
						velocity2.y = 0f;
						sprite.rigidbody2D.velocity = velocity2;
						state = "onA";
					}
				}
			}
			else
			{
				time += UnityEngine.Time.deltaTime;
				if (!(time < stopTime))
				{
					time = 0f;
					UnityEngine.Vector2 velocity3 = sprite.rigidbody2D.velocity;
					velocity3.y = BAvel;
					sprite.rigidbody2D.velocity = velocity3;
					state = "BA";
					// The climb sound plays as the sprite starts back up from B.
					audio.PlayOneShot(snd_sube);
				}
			}
		}
		else
		{
			time += UnityEngine.Time.deltaTime;
			if (!(time < moveTimeAB))
			{
				time = 0f;
				UnityEngine.Vector2 velocity4 = sprite.rigidbody2D.velocity;
				velocity4.y = 0f;
				sprite.rigidbody2D.velocity = velocity4;
				state = "onB";
			}
		}
		// This runs in every state, including pause and death. The cable's y scale equals how far
		// the sprite has moved down relative to the cable since Ready.
		UnityEngine.Vector3 localScale = cable.transform.localScale;
		localScale.y = -(sprite.transform.localPosition.y - cable.transform.localPosition.y - distToSprite);
		cable.transform.localScale = localScale;
	}

	public virtual void Activate()
	{
		if (state == "pause")
		{
			state = "AB";
			audio.PlayOneShot(snd_baja);
			UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
			velocity.y = ABvel;
			sprite.rigidbody2D.velocity = velocity;
			// Resetting time makes the AB phase last moveTimeAB from the moment of activation.
			time = 0f;
			sprite.SendMessage("SetAnim", "anim");
		}
	}

	public virtual void Die()
	{
		audio.PlayOneShot(snd_muere);
		state = "death";
		// Only the cable's renderer is hidden; its scale keeps being updated in FixedUpdate.
		cable.transform.renderer.enabled = false;
		UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
		velocity.y = 3f;
		sprite.rigidbody2D.velocity = velocity;
		sprite.transform.tag = "Untagged";
		sprite.SendMessage("SetAnim", "die");
	}

	public virtual void Main()
	{
	}
}
