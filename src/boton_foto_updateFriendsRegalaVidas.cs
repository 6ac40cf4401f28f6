/*
 * Gives vidasADarRecibir lives to the friend on this tile. click latches on the first release and
 * is never cleared. If the player has enough lives, the local total drops at once and a
 * "*toma_vidas" message is sent. After two seconds the new total goes to the server and the tile
 * is refreshed. Otherwise panel gets a quita message.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class boton_foto_updateFriendsRegalaVidas : MonoBehaviour{
	private GameObject FacebookManager;
	private FBManager FBM;
	public GameObject id;
	public int vidasADarRecibir = 10;
	public GameObject panel;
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
			
			// For example, 12 lives with 10 to give leaves 2, while 9 lives closes the panel.
			if(playerLives - vidasADarRecibir >= 0){
				playerLives -= vidasADarRecibir;
				FBM._lives = playerLives.ToString();
				
				TextMesh tCounterId = id.GetComponent("TextMesh") as TextMesh;
				
				int counterID = int.Parse(tCounterId.text);
				
				loadFriendsAskFor loadFrAskFor = transform.parent.parent.GetComponent("loadFriendsAskFor") as loadFriendsAskFor;
				
				string tTargetID = loadFrAskFor.getFriendID(counterID-1);
				print ("MENSAJE! El target ID es: "+ tTargetID);
					StartCoroutine(FBM.sendSMS(tTargetID, "*toma_vidas"));
					yield return new WaitForSeconds(2);
					print("esperamos y vidas = " + playerLives);
					StartCoroutine(FBM.updatePlayerLives(playerLives.ToString()));
					print("FB lives = "+ FBM._lives);
					loadFrAskFor.updateFriendTiles((counterID-1),tTargetID);
					
			}else panel.SendMessage("quita");

	}
}
