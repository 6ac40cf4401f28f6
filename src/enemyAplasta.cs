/// <summary>
/// Crusher that moves its sprite between its own start height A and the target's height B. Ready
/// records both heights, derives the two vertical velocities and starts the cycle through Activate.
/// FixedUpdate then runs a timed cycle of onA, AB, onB, BA and back to onA. It pins the sprite's y
/// while waiting, sets rigidbody velocity while moving, and plays sounds at each departure.
/// Reaching B also shakes the camera. When a cable is assigned, its y scale is stretched each step
/// to follow the sprite.
/// </summary>
[System.Serializable]
public class enemyAplasta : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip snd_sube;

	public UnityEngine.AudioClip snd_baja;

	public UnityEngine.AudioClip snd_golpea;

	public UnityEngine.GameObject sprite;

	public UnityEngine.GameObject cable;

	public UnityEngine.GameObject target;

	public float stopTimeA;

	public float moveTimeAB;

	public float stopTimeB;

	public float moveTimeBA;

	private float time;

	private string state;

	private float Apos;

	private float Bpos;

	private float ABvel;

	private float BAvel;

	private float vel;

	private float distToSprite;

	private UnityEngine.GameObject cam;

	public enemyAplasta()
	{
		stopTimeA = 1f;
		moveTimeAB = 4f;
		stopTimeB = 1f;
		moveTimeBA = 4f;
		state = "pause";
	}

	public virtual void Start()
	{
		cam = UnityEngine.GameObject.Find("Camera_gameplay");
	}

	public virtual void Ready()
	{
		Apos = transform.position.y;
		Bpos = target.transform.position.y;
		// Velocity is distance over time, so each move spans A to B in its set time: A=5, B=1 and
		// moveTimeAB=4 give ABvel=-1 per second and BAvel=+1.
		ABvel = (Bpos - Apos) / moveTimeAB;
		BAvel = (Apos - Bpos) / moveTimeBA;
		if (cable)
		{
			// Sprite-to-cable offset at rest, subtracted later so the cable's y scale is zero at
			// this moment.
			distToSprite = sprite.transform.localPosition.y - cable.transform.localPosition.y;
		}
		Activate();
	}

	public virtual void FixedUpdate()
	{
		string currentState = state;
		if (!(currentState == "onA"))
		{
			if (currentState == "AB")
			{
				time += UnityEngine.Time.deltaTime;
				// Moves end by elapsed time rather than position, so the sprite stops wherever the
				// velocity carried it; the onB branch then pins it to Bpos.
				if (!(time < moveTimeAB))
				{
					time = 0f;
					UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
					velocity.y = 0f;
					sprite.rigidbody2D.velocity = velocity;
					state = "onB";
					if (cam)
					{
						cam.SendMessage("Vibra", 1f);
					}
					audio.PlayOneShot(snd_golpea);
				}
			}
			else if (currentState == "onB")
			{
				// The sprite is held exactly at Bpos each step while it waits.
				UnityEngine.Vector3 position = sprite.transform.position;
				position.y = Bpos;
				sprite.transform.position = position;
				time += UnityEngine.Time.deltaTime;
				if (!(time < stopTimeB))
				{
					time = 0f;
					UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
					velocity.y = BAvel;
					sprite.rigidbody2D.velocity = velocity;
					state = "BA";
					audio.PlayOneShot(snd_sube);
				}
			}
			else if (currentState == "BA")
			{
				time += UnityEngine.Time.deltaTime;
				if (!(time < moveTimeBA))
				{
					time = 0f;
					UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
					velocity.y = 0f;
					sprite.rigidbody2D.velocity = velocity;
					state = "onA";
				}
			}
		}
		else
		{
			// The sprite is held exactly at Apos each step while it waits; this branch also
			// catches the state Activate sets first.
			UnityEngine.Vector3 position = sprite.transform.position;
			position.y = Apos;
			sprite.transform.position = position;
			time += UnityEngine.Time.deltaTime;
			if (!(time < stopTimeA))
			{
				time = 0f;
				UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
				velocity.y = ABvel;
				sprite.rigidbody2D.velocity = velocity;
				state = "AB";
				audio.PlayOneShot(snd_baja);
			}
		}
		if (cable)
		{
			UnityEngine.Vector3 localScale = cable.transform.localScale;
			// The scale equals how far the sprite has moved down relative to the cable since
			// Ready: 2 units down gives a y scale of 2.
			localScale.y = -(sprite.transform.localPosition.y - cable.transform.localPosition.y - distToSprite);
			cable.transform.localScale = localScale;
		}
	}

	public virtual void Activate()
	{
		if (state == "pause")
		{
			state = "onA";
			UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
			velocity.y = 0f;
			sprite.rigidbody2D.velocity = velocity;
			time = 0f;
		}
	}

	public virtual void Main()
	{
	}
}
