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

	/// <summary>
	/// Height comes from the collider size over 100. For example, a size of 16 gives 0.16. A hidden
	/// start puts the spikes that far below iniY.
	/// </summary>
	public virtual void Ready()
	{
		height = (((UnityEngine.Component)this).GetComponent("BoxCollider2D") as UnityEngine.BoxCollider2D).size.y / 100f;
		iniY = ((UnityEngine.Component)this).transform.position.y;
		if (!visible)
		{
			float y = iniY - height;
			UnityEngine.Vector3 position = ((UnityEngine.Component)this).transform.position;
			position.y = y;
			((UnityEngine.Component)this).transform.position = position;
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
			// Each frame closes a quarter of the gap to the target, which eases the spikes toward
			// it.
			float y = ((UnityEngine.Component)this).transform.position.y + (iniY - ((UnityEngine.Component)this).transform.position.y) / 4f;
			UnityEngine.Vector3 position = ((UnityEngine.Component)this).transform.position;
			position.y = y;
			((UnityEngine.Component)this).transform.position = position;
			// After the time runs out, the spikes hide and the tag is cleared so they stop
			// hurting.
			if (!((double)time < (double)visibleTime))
			{
				time = 0f;
				visible = false;
				((UnityEngine.Component)((UnityEngine.Component)this).transform).tag = "Untagged";
				((UnityEngine.Component)this).audio.PlayOneShot(snd_baja);
			}
		}
		else
		{
			float y3 = ((UnityEngine.Component)this).transform.position.y + (iniY - height - ((UnityEngine.Component)this).transform.position.y) / 4f;
			UnityEngine.Vector3 position2 = ((UnityEngine.Component)this).transform.position;
			position2.y = y3;
			((UnityEngine.Component)this).transform.position = position2;
			if (!((double)time < (double)invisibleTime))
			{
				time = 0f;
				visible = true;
				((UnityEngine.Component)((UnityEngine.Component)this).transform).tag = "enemy";
				((UnityEngine.Component)this).audio.PlayOneShot(snd_sube);
			}
		}
		((UnityEngine.Behaviour)((UnityEngine.Component)((UnityEngine.Component)this).transform).collider2D).enabled = visible;
	}

	public virtual void Main()
	{
	}
}
