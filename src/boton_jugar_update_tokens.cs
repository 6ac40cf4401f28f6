/*
 * Play button: checks the selected level's lives rule, then spends one of each token marked in
 * use, resets globals and loads the level scene with the level1 music. When the check fails it
 * creates a no-lives popup, one variant for logged-in players and another otherwise.
 */
using UnityEngine;

[System.Serializable]
public class boton_jugar_update_tokens : MonoBehaviour{
	private GameObject FacebookManager;
	private FBManager FBM;
	
	MusicManager MM;
	
	public GameObject popUpNoLivesConnected;
	public GameObject popUpNoLivesNotConnected;
	
	// Use this for initialization
	void Start () {

		this.FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager) FacebookManager.GetComponent("FBManager");
		
		GameObject musicManager = GameObject.Find("musicManager");
		MM = (MusicManager) musicManager.GetComponent("MusicManager");
	}
	
	void OnMouseUp () {
		int playerLives = int.Parse(FBM._lives);
		
		// G._selectedLevel is a string, and its parsed value indexes the parallel level arrays.
		int levelSelected = int.Parse (G._selectedLevel);
		
		string levelObjective = G._levelObjetiveTypeArray[levelSelected] as string;
		
		int objective = int.Parse (G._levelObjetiveValueArray[levelSelected] as string);
		
		bool canPlay = true;
		
		// A level with a "lives" objective needs at least as many lives as the objective value.
		// Any other level needs at least 1 life.
		if (levelObjective.ToUpper() == "LIVES") {
			if (objective > playerLives)
				canPlay = false;
		} else if (playerLives < 1)
			canPlay = false;
		
		if (canPlay) {
			// Index 0 is skipped. For each later token in use, its count in FBM._tokensArray is
			// lowered by one and sent with updatePlayerTokens, so 3 becomes 2.
			for(int i = 1; i < G._tokensName.Length ; i++){
				if(System.Convert.ToBoolean(G._tokenInUseArray[i])){
					
					int token = int.Parse(FBM._tokensArray[i] as string);
					
					token--;
					
					StartCoroutine(FBM.updatePlayerTokens(i,token.ToString()));
				}	
			}

			string scene = G._levelScenesArray[int.Parse (G._selectedLevel)] as string;
			
			MM.Play("level1");
			
			G.resetGlobals();
			Application.LoadLevel(scene);	
		}else {
			if (G._playerLogged) 
				Instantiate(popUpNoLivesConnected, new Vector3(0, 0, transform.position.z-120), Quaternion.identity);
			else
				Instantiate(popUpNoLivesNotConnected, new Vector3(0, 0, transform.position.z-120), Quaternion.identity);
		}

	}
}
