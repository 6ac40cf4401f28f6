/// <summary>
/// Invisible end-of-level marker. When GotoScene is called, it loads the first match of three
/// cases: the assigned scene name if one is set, the gameOver scene when G.fakeGame is set, or
/// otherwise the celebracion scene after setting G._endLevel, copying semana into G._semana and
/// calling MM.Play.
/// </summary>
[System.Serializable]
public class colliderEnd : UnityEngine.MonoBehaviour
{
	public string scene;

	public string semana;

	private MusicManager MM;

	public colliderEnd()
	{
	}

	public virtual void Start()
	{
		UnityEngine.GameObject musicManager = UnityEngine.GameObject.Find("musicManager");
		// MM stays null when no musicManager object exists, which is why GotoScene checks it
		// before use.
		if (musicManager)
		{
			MM = (MusicManager)musicManager.GetComponent("MusicManager");
		}
		renderer.enabled = false;
	}

	public virtual void GotoScene()
	{
		if (scene != string.Empty)
		{
			UnityEngine.Application.LoadLevel(scene);
		}
		else if (G.fakeGame)
		{
			UnityEngine.Application.LoadLevel("gameOver");
		}
		else
		{
			G._endLevel = true;
			G._semana = semana;
			if (MM)
			{
				MM.Play(string.Empty);
			}
			UnityEngine.Application.LoadLevel("celebracion");
		}
	}

	public virtual void Main()
	{
	}
}
