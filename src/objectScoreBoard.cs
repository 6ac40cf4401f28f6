/*
 * Runs the level's goal counter. Start reads the selected level's objective type and value and
 * labels the board. Update counts down time, clicks or deaths against that value, but only when a
 * facebookManager object was found. On failure it flags the global state and spawns a popup with
 * the matching message. It also updates lives through a coroutine, plays the game over music and
 * destroys itself, so failure fires once. SetAction shows translated text for a named action.
 */
using System;
using UnityEngine;

public class objectScoreBoard : MonoBehaviour {
	
	public TextMesh tipo;
	public TextMesh valor;
	public GameObject popup;
	public TextMesh action;
	
	private FBManager FBM;
	
	private String objType;
	private int objValue;
	
	private MusicManager MM;
	
	private float velTime;
	
	public objectScoreBoard(){
		
		velTime = 1.0f;
		
	}

	public virtual void Start (){		
	
		// When the in-use token at index _token_tiempo_1_2 is true, the timer runs at half speed.
		if (G._tokenInUseArray.length > 0 && Boo.Lang.Runtime.RuntimeServices.ToBool(G._tokenInUseArray[G._token_tiempo_1_2]) ) velTime = 0.5f;
		
		//Mejor damos valor a vacio al display superior
		action.text = string.Empty;
		valor.text = "0";
		
		GameObject bgm = GameObject.Find("musicManager");
		MM = bgm.GetComponent<MusicManager>() as MusicManager;
		
		var go = GameObject.Find("facebookManager");
		if (go) FBM = go.GetComponent<FBManager>();
		
		// The selected level is stored as text and used as the index into both objective arrays.
		// Both arrays need an entry at that index, and the value must parse as an integer.
		var ini = int.Parse(G._selectedLevel);
		
		objType = G._levelObjetiveTypeArray[ini] as String;
		objValue = int.Parse(G._levelObjetiveValueArray[ini] as String);
		
		switch(objType){
			
			case "time":
			
					tipo.text = T.Find("*marcadortiempo");
					break;
			
			case "clicks":
			
					tipo.text = T.Find("*marcadortoques");
					break;
			
			case "lives":
			
					tipo.text = T.Find("*marcadorconquis");
					break;
			
		}
		
	}
	
	public virtual void Update (){		
		
		// Sets the action text's x to a random value between -0.01 and 0.01 each frame, so it
		// trembles around 0.
		var tremble = UnityEngine.Random.Range(-1.0f,1.0f) / 100;
		
		Vector3 actionPos = action.transform.position;
		actionPos.x = tremble;
		action.transform.position = actionPos;
		
		if (FBM){
			
			var totalValue = default(int);
			
			G.time = G.time + velTime * Time.deltaTime;
		
			switch(objType){
			
				case "time":
		
						// Remaining time is truncated: an objective of 60 with G.time at 12.7
						// gives 47.
						totalValue = (int)(objValue - G.time);
						break;
		
				case "clicks":
					
						totalValue = objValue - G.clicks;
						break;
					
				case "lives":
		
						totalValue = objValue - G.deaths;
						break;
					
			}
			
			// Clicks fail only below zero, so using exactly the allowed clicks still passes, while
			// time and lives fail at zero. Having no lives left fails any objective.
			if (((objType == "clicks") && (totalValue < 0))   || ((objType != "clicks") && (totalValue <= 0) )  || (int.Parse(FBM._lives) <= 0) ){
				
				print(">>>>>>>>>>>>>>>>> FRACASO!");
				FlurryAgent.Instance.logEvent("Fracaso : Dia " + G._selectedLevel);
				
				G._fracaso = true;
				
				G._endLevel = false;
				
				var popupVar = Instantiate (popup, new Vector3(0, 0, -100), Quaternion.identity) as GameObject;
				
				if (int.Parse(FBM._lives) <= 0){
					
					popupVar.SendMessage("PonDatos",T.Find("*gameovernoconquis"));
					
					}
				else{
					
					switch(objType){
						
						case "time":
				
								popupVar.SendMessage("PonDatos",T.Find("*gameovertiempo"));
								break;
				
						case "clicks":
	
								popupVar.SendMessage("PonDatos",T.Find("*gameovertoques"));
								break;
				
						case "lives":
							
								popupVar.SendMessage("PonDatos",T.Find("*gameoverconquis"));
								break;
							
					}
		
					}
				
				StartCoroutine(FBM.updatePlayerLives(FBM._lives));
				
				MM.Play("gameover");
				
				Destroy(gameObject);
				
				}
			
			// Negative remainders are shown as 0.
			if (totalValue < 0) totalValue = 0;
			
			valor.text = totalValue+"";
		
			}
		
	}
	
	public virtual void SetAction (String t){	
		
		switch(t){
			
			case "attack":
				action.text = T.Find("*accataca");
				break;
			case "jump":
				action.text = T.Find("*accsalta");
				break;
			case "pause":
				action.text = T.Find("*accpara");
				break;
			case "ladders":
				action.text = T.Find("*accescaleras");
				break;	
			case "walk":
				action.text = T.Find("*acccamina");
				break;	
			case "stepbystep":
				action.text = T.Find("*accpasoapaso");
				break;
			case "jumpbyjump":
				action.text = T.Find("*accsaltoasalto");
				break;
			case "run":
				action.text = T.Find("*acccorre");
				break;
			case "fly":
				action.text = T.Find("*accvuela");
				break;
			case "rebound":
				action.text = T.Find("*accrebota");
				break;
			case "road":
				action.text = T.Find("*acccamino");
				break;
			case "tunnels":
				action.text = T.Find("*accpuertas");
				break;
			case "puzzle":
				action.text = T.Find("*accpuzzle");
				break;
			case "celebration":
				action.text = T.Find("*acctutorial");
				break;
			default:
				break;
		}
		
	}
	
}
