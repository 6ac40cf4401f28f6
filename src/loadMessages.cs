/*
 * Lists the player's messages four to a page. Start asks the Facebook manager to fetch them and
 * clears the shared G._messagesListed flag. Update builds tiles once the manager reports the
 * messages loaded. It then sets the flag again, so a page is drawn once while the flag stays set.
 */
using UnityEngine;
using UnityScript.Lang;

public class loadMessages : MonoBehaviour {

	private GameObject FacebookManager;
	private FBManager FBM;

	private bool listaMensajes = false;
	public GameObject typeToInstantiate;
	
	Array messageTilesArray = new Array();

	public GameObject botonArriba;
	public GameObject botonAbajo;

	private int pageNumber = 0;
	
	public void Start () {
		FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
		pageNumber = 0;
		StartCoroutine(FBM.getSMS());
		G._messagesListed = false;
	}

	public void Update (){
		if(FBM._messagesLoaded && !G._messagesListed){
			// Tiles from an earlier build are destroyed before the page is drawn.
			for(int i = 0; i < messageTilesArray.length; i++){
				GameObject auxObject = messageTilesArray[i] as GameObject;
				GameObject.Destroy(auxObject);
			}

			int tileCont = 0;

			// Page p covers messages 4p to 4p+3. Sender names and texts come from two parallel
			// arrays.
			for(int j = pageNumber * 4; j < FBM._messagesArray.length && j < 4 + pageNumber * 4; j++){
				string friendName = (string)FBM._friendMessagesArray[j];
				string message = (string)FBM._messagesArray[j];
				GameObject tileAux = (GameObject)Object.Instantiate(typeToInstantiate, new Vector3(-100 + j * 30, -70, this.transform.position.z - 10), Quaternion.identity);
				info_mensaje auxInfo = tileAux.GetComponent("info_mensaje") as info_mensaje;
				// The number shown is the position in the whole list, so page 1 starts at 5.
				StartCoroutine(auxInfo.setInfo(friendName, message, (j+1).ToString()));
				tileAux.transform.parent = this.transform;
				tileAux.transform.localPosition = Vector2.zero;
				tileAux.transform.localPosition = new Vector3(tileAux.transform.localPosition.x, tileAux.transform.localPosition.y, -10);
				
				// Rows step down 40 from y 60, giving 60, 20, -20 and -60 on a full page.
				tileAux.transform.localPosition = new Vector3(tileAux.transform.localPosition.x, (60-tileCont*40), tileAux.transform.localPosition.z);
				tileAux.transform.localPosition = new Vector3(-120, tileAux.transform.localPosition.y, tileAux.transform.localPosition.z);
				messageTilesArray.push(tileAux);
				tileCont = tileCont + 1;
			}

			if(pageNumber > 0) botonArriba.SetActive(true);
			else botonArriba.SetActive(false);
			
			if((pageNumber * 4 + 4) < FBM._messagesArray.length) botonAbajo.SetActive(true);
			else botonAbajo.SetActive(false);

			G._messagesListed = true;
		}
	}

	/// <summary>
	/// Paging alone does not redraw, because Update rebuilds only while G._messagesListed is false.
	/// </summary>
	public void incrementPageNumber(){
		pageNumber ++;
	}

	public void decrementPageNumber(){
		pageNumber --;
	}
}
