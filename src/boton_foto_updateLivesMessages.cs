using UnityEngine;
using System.Collections;

[System.Serializable]
public class boton_foto_updateLivesMessages : MonoBehaviour{
	private GameObject FacebookManager;
	private FBManager FBM;
	public GameObject message;
	public GameObject messageObjectToDestroy;
	public GameObject id;
	public int vidasADarRecibir;
	bool click;
	
	// Use this for initialization
	void Start () {

		this.FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager) FacebookManager.GetComponent("FBManager");
	}
	
	IEnumerator OnMouseUp () {
		if(click) yield break;
		click = true;
		int playerLives = int.Parse(FBM._lives);
		bool canBeDestroyed = false;
		TextMesh tmessage = message.GetComponent("TextMesh") as TextMesh;
		TextMesh tid = id.GetComponent("TextMesh") as TextMesh;	
		int countTId = int.Parse(tid.text);
		
		// Only messages that mention "vidas" change lives. Any other message is just deleted.
		if(tmessage.text.Contains("vidas")){
				
			if(tmessage.text.ToLower().Contains("toma")){
				
				//Anyade la X cantidad de vidas al jugador y lo sube al server
				playerLives += vidasADarRecibir;
				// Received lives are capped at G._vidas_max, 100. For example, 95 plus 10 gives 100.
				if(playerLives > G._vidas_max) playerLives = G._vidas_max;
				FBM._lives = playerLives.ToString();

			}
			// A request is answered only if the player keeps a non-negative count after paying.
			if(tmessage.text.ToLower().Contains("dame") && playerLives - vidasADarRecibir >= 0) {
				StartCoroutine(FBM.sendSMS(FBM._friendMessagesArray[countTId-1] as string, "*toma_vidas"));
				playerLives -= vidasADarRecibir;
				FBM._lives = playerLives.ToString();
				yield return new WaitForSeconds(1);
			}

		}
		// The three message lists are parallel and indexed by the one-based tile counter, so all
		// of them drop the same entry.
		StartCoroutine(FBM.deleteSMS(FBM._idMessagesArray[countTId-1] as string));  
		
		FBM._messagesArray.RemoveAt(countTId-1);
		FBM._friendMessagesArray.RemoveAt(countTId-1);
		FBM._idMessagesArray.RemoveAt(countTId-1);
		yield return new WaitForSeconds(1);
		// The local life total changed at the tap, so a second tap meanwhile counts from it; the
		// server gets the total as it stands after the pauses.
		StartCoroutine(FBM.updatePlayerLives(FBM._lives));
		G._messagesListed = false;	

	}
}
