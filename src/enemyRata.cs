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

	/// <summary>
	/// While active, the rat adds its own gravity of -0.125 per tick and forces its x speed. After
	/// death it spins, falls, and is destroyed below y=-2.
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
		float y4 = ((UnityEngine.Component)this).rigidbody2D.velocity.y + -0.125f;
		UnityEngine.Vector2 currentVelocity2 = ((UnityEngine.Component)this).rigidbody2D.velocity;
		currentVelocity2.y = y4;
		((UnityEngine.Component)this).rigidbody2D.velocity = currentVelocity2;
		float y7 = velocity.x;
		UnityEngine.Vector2 currentVelocity3 = ((UnityEngine.Component)this).rigidbody2D.velocity;
		currentVelocity3.x = y7;
		((UnityEngine.Component)this).rigidbody2D.velocity = currentVelocity3;
	}

	public virtual void Activate()
	{
		state = "active";
		((UnityEngine.Component)this).SendMessage("SetAnim", "anim");
	}

	/// <summary>
	/// The rat pops up with a y speed of 3, made kinematic and untagged, so the fall in FixedUpdate
	/// does no harm.
	/// </summary>
	public virtual void Die()
	{
		((UnityEngine.Component)this).audio.PlayOneShot(snd_muere);
		state = "death";
		((UnityEngine.Component)this).rigidbody2D.isKinematic = true;
		UnityEngine.Vector2 currentVelocity = ((UnityEngine.Component)this).rigidbody2D.velocity;
		currentVelocity.y = 3f;
		((UnityEngine.Component)this).rigidbody2D.velocity = currentVelocity;
		((UnityEngine.Component)((UnityEngine.Component)this).transform).tag = "Untagged";
		((UnityEngine.Component)this).SendMessage("SetAnim", "die");
	}

	public virtual void Main()
	{
	}
}
