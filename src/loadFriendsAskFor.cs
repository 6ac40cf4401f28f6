/*
 * Draws a paged grid of friend tiles for asking lives. Update rebuilds the grid once friends are
 * loaded, and only while listaAmigos is false. Paging and updateFriendTiles clear that flag to
 * force a redraw. Each page takes up to eight entries of the manager's friend list and drops any
 * ID in friendsDontShow. It records the IDs it shows, in tile order, for getFriendID.
 */
using UnityEngine;
using UnityScript.Lang;

public class loadFriendsAskFor : MonoBehaviour {

	private GameObject FacebookManager;
	private FBManager FBM;

	/// <summary>
	/// False means the grid is rebuilt on the next Update.
	/// </summary>
	private bool listaAmigos =false;
	public GameObject typeToInstantiate;

	Array friendsTilesArray;
	Array friendsDontShow; 
	Array friendIDArray;

	private int pageNumber = 0;
	public GameObject botonArriba;
	public GameObject botonAbajo;

	public void Start () {
		FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
		pageNumber = 0;
		friendsDontShow = new Array();
		// The scores' list also holds the player, who asks no lives of themselves.
		friendsDontShow.Add(FBM.FBid);
		friendsTilesArray = new Array();
		friendIDArray = new Array();
	}

	public void Update (){
		if(FBM._loadedFriends && listaAmigos == false){
			for(int n=0; n<friendsTilesArray.length; n++){
				GameObject auxObject = friendsTilesArray[n] as GameObject;
				GameObject.Destroy(auxObject);
			}

			friendsTilesArray = new Array();
			friendIDArray = new Array();

			int i = 0;
			int tileCont = 0;
			
			// Page p covers friend indices 8p to 8p+7. Hidden IDs leave gaps rather than pulling
			// in later friends, so a page can hold fewer than eight tiles.
			for(int j = pageNumber * 8; j < FBM._friendId.length && j < 8 + pageNumber * 8; j++){
				string auxID = (string)FBM._friendId[j];
				bool isInArray = false;
				
				for(int k = 0; k<friendsDontShow.length; k++){
					string ID = friendsDontShow[k] as string;
					if(ID == auxID){
						isInArray = true;
						break;
					}
					
				}

				if(isInArray == false){
					string id = (string)FBM._friendId[j];
					// Only the first space-separated word of the name is shown.
					string[] nameAux = (FBM._friendName[j] as string).Split(" "[0]);
					string name = nameAux[0];
					GameObject tileAux = (GameObject)Object.Instantiate(typeToInstantiate, new Vector3(-100 + tileCont * 30, -70, this.transform.position.z - 10), Quaternion.identity);
					info_amigo_pedirVidas auxInfo = tileAux.GetComponent("info_amigo_pedirVidas") as info_amigo_pedirVidas;
					StartCoroutine(auxInfo.setInfo(id, name, (tileCont+1).ToString(), auxID));
					tileAux.transform.parent = this.transform;
					tileAux.transform.localPosition = Vector2.zero;
					tileAux.transform.localPosition = new Vector3(tileAux.transform.localPosition.x, tileAux.transform.localPosition.y, -10);
					
					// Tiles pair up in rows, and i counts the rows started. For tileCont 0, 1, 2
					// and 3 the y values are 50, 50, 30 and 30.
					if(tileCont%2 == 1){
						tileAux.transform.localPosition = new Vector3(tileAux.transform.localPosition.x, (50-(i-1)*20), tileAux.transform.localPosition.z);
					}
					else{
						tileAux.transform.localPosition = new Vector3(tileAux.transform.localPosition.x, (50-i*20), tileAux.transform.localPosition.z);
					}
					
					// Even tiles sit at x -100 and odd tiles at x 50, which gives two columns.
					tileAux.transform.localPosition = new Vector3(-100, tileAux.transform.localPosition.y, tileAux.transform.localPosition.z);
					
					if(tileCont%2 == 1) {
						tileAux.transform.localPosition = new Vector3(tileAux.transform.localPosition.x + 150, tileAux.transform.localPosition.y, tileAux.transform.localPosition.z);
					}

					//guardamos la ID del amigo, para saber si pusimos las vidas
					friendsTilesArray.Add(tileAux);
					// friendIDArray follows tile order, and getFriendID depends on that.
					friendIDArray.Add(auxID);

					if(tileCont%2 == 0) i = i +1;
					tileCont = tileCont + 1;	
				}
			}
			if(pageNumber > 0) botonArriba.SetActive(true);
			else botonArriba.SetActive(false);

			// The down button shows while entries remain past this page, counting hidden IDs.
			if((pageNumber * 8 + 8) < FBM._friendId.length) botonAbajo.SetActive(true);
			else botonAbajo.SetActive(false);

			listaAmigos = true;
		}
	}

	/// <summary>
	/// The page number is not clamped and changing it redraws the grid. The paging buttons
	/// are relied on to keep it within range.
	/// </summary>
	public void incrementPageNumber(){
		pageNumber ++;
		listaAmigos = false;
	}

	public void decrementPageNumber(){
		pageNumber --;
		listaAmigos = false;
	}

	/// <summary>
	/// Hides the friend from every later redraw and forces a redraw now. This can shift the
	/// remaining tiles on the current page.
	/// </summary>
	public void updateFriendTiles(int arrayID, string friendID){
		friendsDontShow.Add(friendID);
		listaAmigos = false;

	}

	/// <summary>
	/// arrayID is a tile position on the current page, not an index into the manager's list.
	/// </summary>
	public string getFriendID(int arrayID){
		return friendIDArray[arrayID] as string;
	}
}
