/// <summary>
/// Falling hazard that waits in pause until Activate. It then moves its sprite from its start
/// height toward the target's height for moveTimeAB seconds. When time runs out it stops, loses its
/// tag and becomes a trigger. It also shakes the camera, plays the die animation and a sound.
/// Nothing leaves onB, so it falls once.
/// </summary>
[System.Serializable]
public class enemyEstalactita : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip snd_golpea;

	public UnityEngine.AudioClip snd_cae;

	public UnityEngine.GameObject sprite;

	public UnityEngine.GameObject target;

	public float moveTimeAB;

	private float time;

	private string state;

	private float Apos;

	private float Bpos;

	private float ABvel;

	private float BAvel;

	private UnityEngine.GameObject cam;

	public enemyEstalactita()
	{
		moveTimeAB = 4f;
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
		// Ready must run before Activate, or ABvel is still zero and the sprite does not move.
		ABvel = (Bpos - Apos) / moveTimeAB;
	}

	public virtual void FixedUpdate()
	{
		if (!(state == "AB"))
		{
			return;
		}
		// Under FixedUpdate, Time.deltaTime returns the fixed step, so time counts physics time.
		time += UnityEngine.Time.deltaTime;
		if (!(time < moveTimeAB))
		{
			time = 0f;
			UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
			velocity.y = 0f;
			sprite.rigidbody2D.velocity = velocity;
			state = "onB";
			sprite.tag = "Untagged";
			sprite.collider2D.isTrigger = true;
			if (cam)
			{
				cam.SendMessage("Vibra", 0.5f);
			}
			sprite.SendMessage("SetAnim", "die");
			audio.PlayOneShot(snd_cae);
		}
	}

	public virtual void Activate()
	{
		if (state == "pause")
		{
			state = "AB";
			UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
			velocity.y = ABvel;
			sprite.rigidbody2D.velocity = velocity;
			time = 0f;
			audio.PlayOneShot(snd_golpea);
		}
	}

	public virtual void Main()
	{
	}
}
