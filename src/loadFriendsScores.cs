/*
 * Shows up to four score tiles for the selected level once the Facebook manager has loaded
 * friends. It walks the first entries of the manager's name, score and ID arrays, read in parallel
 * by index. If the player has not appeared by the last slot, that slot shows the player's own name
 * and stored level score instead. Entries whose score is "0" get no tile. Each other entry gets an
 * instantiated tile, filled by a coroutine. listaOrdenada makes this run only once.
 */
using UnityEngine;
using UnityScript.Lang;

public class loadFriendsScores : MonoBehaviour {

	private GameObject FacebookManager;
	private FBManager FBM;

	Array friendName = new Array();
	Array friendImage = new Array();
	Array friendActualLevel = new Array();
	Array friendTotalScore = new Array();
	Array friendID = new Array();

	Array auxFriendName = new Array();
	Array auxFriendImage = new Array();
	Array auxFriendActualLevel = new Array();
	Array auxFriendID = new Array();

	Array friendLevelScore = new Array();

	private bool listaOrdenada = false;

	public GameObject typeToInstantiate;

	Array auxArray = new Array();


	public void Start () {
		FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
	}
	
	public void Update (){
		if(FBM._loadedFriends && listaOrdenada == false){
			// At most four slots, and fewer when fewer scores exist.
			int jugadoresListados = 4;
			if(FBM._friendLevelScore.length < jugadoresListados) jugadoresListados = FBM._friendLevelScore.length;

			bool cogidoMejorLevel = false;
			bool cogidoUnoDeFacebook = false;
			bool maxFriendsLoaded = true;

			bool playerNotInList = false;

			for(int i = 0; i<jugadoresListados; i++){
				print ("SCORES! Buscando los scores del nivel " + G._selectedLevel + ". Hay " + jugadoresListados + " jugadores con puntuaciones");

				string name = (string)FBM._friendName[i];
				string score = (string)FBM._friendLevelScore[i];
				string id = (string)FBM._friendId[i];

				// maxFriendsLoaded is false for the player's entry and true for friends, and each
				// tile receives it.
				if(id == FBM.FBid) {
					cogidoMejorLevel = true;
					maxFriendsLoaded = false;
					print ("SCORES! Se encuentra al player!");
				}
				else maxFriendsLoaded = true;

				print ("SCORES! El array de puntuaciones tiene " +  FBM._friendLevelScore.ToString());
				print ("SCORES! El array de nombres tiene " +  FBM._friendName.ToString());

				// If no earlier slot held the player, the last slot is taken over. With four
				// scores and no player among them, index 3 shows the player instead of that
				// friend.
				if(!cogidoMejorLevel && i == jugadoresListados-1){
					name = FBM.FBname;
					score = (string)FBM._scoresArray[int.Parse (G._selectedLevel)];
					id = FBM.FBid;
					cogidoUnoDeFacebook = true;
					maxFriendsLoaded = false;
				}


				
				// A zero score leaves a gap, because x comes from i and not from a count of tiles
				// shown.
				if(score != "0"){
					GameObject auxObject = (GameObject)Object.Instantiate(typeToInstantiate, new Vector3(-100 + i * 30, -70, this.transform.position.z - 10), Quaternion.identity);
					info_amigo auxInfo = auxObject.GetComponent("info_amigo") as info_amigo;

					string [] fName = name.Split(" "[0]);
					StartCoroutine(auxInfo.setInfo((i+1).ToString(), fName[0], score, id, cogidoUnoDeFacebook, maxFriendsLoaded));
					
					
					auxObject.transform.parent = this.transform;
					auxObject.transform.localPosition = Vector2.zero;
					auxObject.transform.localPosition = new Vector3(auxObject.transform.localPosition.x, auxObject.transform.localPosition.y, -10);
					
					auxObject.transform.localPosition = new Vector3(auxObject.transform.localPosition.x, -70, auxObject.transform.localPosition.z);
					
					// Slot i lands at x = -150 + 90i, so slots 0 to 3 sit at -150, -60, 30 and
					// 120.
					auxObject.transform.localPosition = new Vector3(-150 + i * 90, auxObject.transform.localPosition.y, auxObject.transform.localPosition.z);
				}
			}
			listaOrdenada = true;
		}
	}
}
