/// <summary>
/// Mole that hides its sprite below its start position until activated, then pops up, stays for
/// stopTime and sinks again. Ready measures the travel from the sprite's box collider, records the
/// raised y, lowers the sprite and disables its collider. Activate, only from pause, starts the
/// rise with the collider on. Update eases the sprite a quarter of the remaining gap each frame
/// toward the raised or lowered position. After stopTime it switches to down and turns the collider
/// off. Die throws the sprite upward and lets it fall spinning.
/// </summary>
[System.Serializable]
public class enemyTopo : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip snd_sube;

	public UnityEngine.AudioClip snd_baja;

	public UnityEngine.AudioClip snd_muere;

	public float stopTime;

	public UnityEngine.GameObject sprite;

	private float height;

	private bool visible;

	private float time;

	private float iniY;

	private string state;

	public enemyTopo()
	{
		stopTime = 1f;
		height = 8f;
		state = "pause";
	}

	public virtual void Ready()
	{
		// The travel is the collider height over 100, so a size.y of 80 gives 0.8.
		height = (sprite.GetComponent("BoxCollider2D") as UnityEngine.BoxCollider2D).size.y / 100f;
		iniY = sprite.transform.position.y;
		UnityEngine.Vector3 position = sprite.transform.position;
		position.y = iniY - height;
		sprite.transform.position = position;
		// The collider stays off while hidden, so the lowered mole cannot be hit.
		sprite.transform.collider2D.enabled = false;
	}

	public virtual void Update()
	{
		string currentState = state;
		if (!(currentState == "up"))
		{
			if (!(currentState == "down"))
			{
				if (currentState == "death")
				{
					// The death state adds its own downward pull and spin but never destroys the
					// object.
					UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
					velocity.y = sprite.rigidbody2D.velocity.y - 0.125f;
					sprite.rigidbody2D.velocity = velocity;
					sprite.rigidbody2D.angularVelocity = sprite.rigidbody2D.angularVelocity + 40f;
				}
			}
			else
			{
				UnityEngine.Vector3 position = sprite.transform.position;
				// The sprite eases toward iniY - height: with a 0.8 gap it moves 0.2, then 0.15,
				// and so on.
				position.y = sprite.transform.position.y + (iniY - height - sprite.transform.position.y) / 4f;
				sprite.transform.position = position;
			}
		}
		else
		{
			UnityEngine.Vector3 position2 = sprite.transform.position;
			position2.y = sprite.transform.position.y + (iniY - sprite.transform.position.y) / 4f;
			sprite.transform.position = position2;
			// stopTime is counted from the start of the rise, not from when the sprite reaches the
			// top.
			time += UnityEngine.Time.deltaTime;
			if (!(time < stopTime))
			{
				time = 0f;
				// The down state has no timer, and Activate only acts from pause, so the mole pops
				// up only once.
				state = "down";
				audio.PlayOneShot(snd_baja);
				sprite.transform.collider2D.enabled = false;
			}
		}
	}

	public virtual void Activate()
	{
		if (state == "pause")
		{
			state = "up";
			sprite.transform.collider2D.enabled = true;
			sprite.SendMessage("SetAnim", "anim");
			audio.PlayOneShot(snd_sube);
		}
	}

	public virtual void Die()
	{
		audio.PlayOneShot(snd_muere);
		state = "death";
		UnityEngine.Vector2 velocity = sprite.rigidbody2D.velocity;
		velocity.y = 3f;
		sprite.rigidbody2D.velocity = velocity;
		// Untagging the sprite keeps the dying mole from counting as an enemy for tag checks.
		sprite.transform.tag = "Untagged";
		sprite.SendMessage("SetAnim", "die");
	}

	public virtual void Main()
	{
	}
}
