/*
 * Works out the level score and star count once at start and keeps the panel off screen until
 * Activate. After that it counts the shown score up and lights each star as the count passes its
 * threshold. Alongside the count it sends lives, then the level result, to FBM, waiting for
 * FBM._isWaiting to clear between calls.
 */
using UnityEngine;

[System.Serializable]
public class celebrationScoresManager : MonoBehaviour
{
	public TextMesh txt_puntos;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public AudioClip snd_star;
	public AudioClip snd_point;
	public GameObject boton;
	private int state = 1;
	private FBManager FBM;
	private int lives = 0;
	private int star3Score = 0;
	private int star2Score = 0;
	private int star1Score = 0;
	private float scoreCount = 0;
	private bool inactive = true;
	private bool allUpdate = false;
	
	// Use this for initialization
	public virtual void Start ()
	{
		txt_puntos.text = "0";
		
		GameObject FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
		
		int currentLevel = int.Parse(G._selectedLevel);
		
		string type = G._levelObjetiveTypeArray[currentLevel] as string;
		int value = int.Parse(G._levelObjetiveValueArray[currentLevel] as string);
		int par =  int.Parse(G._levelObjetiveParArray[currentLevel] as string);
		switch(type)
		{
			case "time":
				// Each unit under value is worth 5000, minus 100 per death and 50 per click.
				// Finishing at or under par adds 500 for each unit to spare plus one. For example,
				// value 60, par 40 and time 35, with no deaths or clicks, gives 125000 + 3000 =
				// 128000.
				G.levelScore = (value- Mathf.RoundToInt(G.time)) * 5000;
				G.levelScore -= G.deaths * 100;
				G.levelScore -= G.clicks * 50;
				if(Mathf.RoundToInt(G.time) <= par) G.levelScore += ((par - Mathf.RoundToInt(G.time) + 1) * 500);
			break;
			case "clicks":
				G.levelScore = (value - G.clicks)*5000;
				G.levelScore -= G.deaths * 100;
				G.levelScore = (int)(G.levelScore - G.time * 25);
				if(G.clicks <= par)  G.levelScore += ((par - G.clicks + 1)*500);
			break;
			case "lives":
				G.levelScore = (value - G.deaths)*5000;
				G.levelScore -= G.clicks * 50;
				G.levelScore = (int)(G.levelScore - G.time * 25);
				if(G.deaths <= par)  G.levelScore += ((par - G.deaths + 1)*500);
			break;
		}
		if(G.levelScore < 0) G.levelScore = 0;
		
		// The star thresholds are 25, 50 and 75 percent of (value - par) * 5000. For value 60 and
		// par 40 that gives 25000, 50000 and 75000.
		int puntosObjectivo = (value - par) * 5000;
		print("PuntosObjectivo:"+puntosObjectivo);
		
		star3Score = Mathf.RoundToInt(puntosObjectivo * 0.75f);
		star2Score = Mathf.RoundToInt(puntosObjectivo * 0.5f);
		star1Score = Mathf.RoundToInt(puntosObjectivo * 0.25f);
		
		if(G.levelScore >= star3Score)
		G.levelStars = 3;
		else if(G.levelScore >= star2Score)
		G.levelStars = 2;
		else if(G.levelScore >= star1Score)
		G.levelStars = 1;
		else
		G.levelStars = 0;
		// When the played level equals FBM._level, that value moves on by one, so 7 becomes 8.
		if(G._selectedLevel == FBM._level)
		{
			int increment = int.Parse(G._selectedLevel);
			increment++;
			FBM._level = increment.ToString();
		}
		Vector3 posicion = this.transform.position;
		// Setting x to 1000 keeps the panel out of view until Activate brings it to x = 0.
		posicion.x = 1000;
		this.transform.position = posicion;
		print("LevelScore:"+G.levelScore);
		print("LevelStars:"+G.levelStars);
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(!inactive)
		{
			// The count adds a tenth of the final score each second, so the count-up takes about
			// ten seconds whatever the score.
			scoreCount += (G.levelScore / 10f) * Time.deltaTime;
			if(scoreCount >= G.levelScore)
			{
				scoreCount = G.levelScore;
				// The button activates only once the count has finished and both FBM updates have
				// completed.
				if(allUpdate) boton.SendMessage("Activate");
			}
			
			if(scoreCount >= star1Score && G.levelStars >= 1)
			star1.SendMessage("Activate");
			
			if(scoreCount >= star2Score && G.levelStars >= 2)
			star2.SendMessage("Activate");
			
			if(scoreCount >= star3Score && G.levelStars == 3)
			star3.SendMessage("Activate");
			
			txt_puntos.text = Mathf.RoundToInt(scoreCount) + string.Empty;
			
			switch(state)
			{
				case 1:
					StartCoroutine_Auto(FBM.updatePlayerLives(FBM._lives));
					state = 2;
				break;
				case 2:
					if(!FBM._isWaiting)
					{
						StartCoroutine_Auto(FBM.updatePlayerLevel(int.Parse(G._selectedLevel), G.levelScore + string.Empty, G.levelStars + string.Empty));
						state = 3;
					}
				break;
				case 3:
					if(!FBM._isWaiting)
					{
						allUpdate = true;
						state = 4;
					}
				break;
			}
		}
	}
	
	public virtual void Activate()
	{
		if(inactive)
		{
			inactive = false;
			Vector3 posicion = this.transform.position;
			posicion.x = 0;
			this.transform.position = posicion;
			// Coins are added after the stars were decided in Start, so coins raise the shown
			// score but not the star count.
			G.levelScore += G.coins;
		}
	}
	public virtual void Main() {}
}
