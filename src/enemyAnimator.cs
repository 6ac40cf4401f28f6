/// <summary>
/// Each Update shows one frame object chosen by state: the pause frame, a two-frame loop at fps for
/// anim, or the die frame. Any other state shows none. SetAnim, which the enemy classes reach
/// through SendMessage, switches state.
/// </summary>
[System.Serializable]
public class enemyAnimator : UnityEngine.MonoBehaviour
{
	public float fps;

	public UnityEngine.GameObject framePause;

	public UnityEngine.GameObject frame1;

	public UnityEngine.GameObject frame2;

	public UnityEngine.GameObject frameDie;

	private int frame;

	private float offSetFrame;

	public string state;

	public enemyAnimator()
	{
		fps = 6f;
		state = "pause";
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// All four frames are hidden first, so at most one is visible after the switch below.
		framePause.transform.renderer.enabled = false;
		frame1.transform.renderer.enabled = false;
		frame2.transform.renderer.enabled = false;
		frameDie.transform.renderer.enabled = false;
		string currentState = state;
		if (!(currentState == "pause"))
		{
			if (currentState == "anim")
			{
				// offSetFrame adds up fractional frames. At 6 fps and a deltaTime of 1/60 it grows
				// by 0.1 per update, so the frame flips about every 10 updates.
				offSetFrame += fps * UnityEngine.Time.deltaTime;
				if (!(offSetFrame < 1f))
				{
					offSetFrame = 0f;
					frame++;
					if (frame > 1)
					{
						frame = 0;
					}
				}
				if (frame == 0)
				{
					frame1.transform.renderer.enabled = true;
				}
				else
				{
					frame2.transform.renderer.enabled = true;
				}
			}
			else if (currentState == "die")
			{
				frameDie.transform.renderer.enabled = true;
			}
		}
		else
		{
			framePause.transform.renderer.enabled = true;
		}
	}

	public virtual void SetAnim(string a)
	{
		state = a;
	}

	public virtual void Main()
	{
	}
}
