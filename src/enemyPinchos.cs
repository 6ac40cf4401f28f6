/// <summary>
/// Spikes that rise and sink in place. Ready takes their travel from the box collider, records the
/// raised y, starts them lowered when visible is false, and starts cycling only if move is set.
/// Each Update eases toward the raised or lowered position and swaps after visibleTime or
/// invisibleTime. Each swap changes the tag and plays a sound. The collider is enabled only while
/// visible.
/// </summary>
[System.Serializable]
public class enemyPinchos : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip snd_sube;

	public UnityEngine.AudioClip snd_baja;

	public float visibleTime;

	public float invisibleTime;

	public bool visible;

	public bool move;

	private float height;

	private float time;

	private float iniY;

	private string state;

	public enemyPinchos()
	{
		visibleTime = 0.5f;
		invisibleTime = 0.5f;
		visible = true;
		height = 8f;
		state = "pause";
	}

	public virtual void Ready()
	{
		// Collider height divided by 100: a size.y of 64 gives a travel of 0.64.
		height = (GetComponent("BoxCollider2D") as UnityEngine.BoxCollider2D).size.y / 100f;
		iniY = transform.position.y;
		if (!visible)
		{
			UnityEngine.Vector3 position = transform.position;
			position.y = iniY - height;
			transform.position = position;
		}
		if (move)
		{
			state = "play";
		}
	}

	public virtual void Update()
	{
		if (state == "pause")
		{
			return;
		}
		time += UnityEngine.Time.deltaTime;
		if (visible)
		{
			UnityEngine.Vector3 position = transform.position;
			// Each frame covers a quarter of the remaining gap: a 0.8 gap becomes 0.6, then 0.45,
			// nearing the target without exactly reaching it.
			position.y = transform.position.y + (iniY - transform.position.y) / 4f;
			transform.position = position;
			if (!(time < visibleTime))
			{
				time = 0f;
				visible = false;
				// Once untagged, the lowered spikes no longer count as an enemy for tag checks.
				transform.tag = "Untagged";
				audio.PlayOneShot(snd_baja);
			}
		}
		else
		{
			UnityEngine.Vector3 position2 = transform.position;
			position2.y = transform.position.y + (iniY - height - transform.position.y) / 4f;
			transform.position = position2;
			if (!(time < invisibleTime))
			{
				time = 0f;
				visible = true;
				transform.tag = "enemy";
				audio.PlayOneShot(snd_sube);
			}
		}
		// The collider follows visible, so the spikes only collide while raised or rising.
		transform.collider2D.enabled = visible;
	}

	public virtual void Main()
	{
	}
}
