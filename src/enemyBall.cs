/// <summary>
/// Ball that stays idle until Activate starts its animation and audio. After that, each physics
/// step lowers its vertical speed by 0.125, forces its horizontal speed to velocity, and on about a
/// quarter of steps shakes the camera.
/// </summary>
[System.Serializable]
public class enemyBall : UnityEngine.MonoBehaviour
{
	public float velocity;

	private bool pause;

	private string state;

	private UnityEngine.GameObject cam;

	public enemyBall()
	{
		velocity = 0.5f;
		pause = true;
		state = "pause";
	}

	public virtual void Start()
	{
		cam = UnityEngine.GameObject.Find("Camera_gameplay");
	}

	public virtual void FixedUpdate()
	{
		if (!(state == "active"))
		{
			return;
		}
		UnityEngine.Vector2 currentVelocity = rigidbody2D.velocity;
		currentVelocity.y = rigidbody2D.velocity.y - 0.125f;
		rigidbody2D.velocity = currentVelocity;
		UnityEngine.Vector2 currentVelocity2 = rigidbody2D.velocity;
		currentVelocity2.x = velocity;
		rigidbody2D.velocity = currentVelocity2;
		// Random.Range with int bounds excludes 100, so 25 of its 100 possible values pass, a 25%
		// chance.
		if (cam && UnityEngine.Random.Range(0, 100) < 25)
		{
			cam.SendMessage("Vibra", 0.25f);
		}
	}

	public virtual void Activate()
	{
		state = "active";
		SendMessage("SetAnim", "anim");
		audio.Play((ulong)0);
	}

	public virtual void Main()
	{
	}
}
