/*
 * Sends a "*dame_vidas" request to the friend on this tile. The number in the id TextMesh is
 * 1-based, so counterID-1 indexes loadFriendsAskFor on the grandparent. That component supplies
 * the friend id and refreshes the tile before FBManager.sendSMS runs as a coroutine.
 */
using UnityEngine;

[System.Serializable]
public class boton_foto_updateFriendsPedirVidas : MonoBehaviour{
	private GameObject FacebookManager;
	private FBManager FBM;
	public GameObject id;
	
	// Use this for initialization
	void Start () {

		this.FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager) FacebookManager.GetComponent("FBManager");
	}
	
	void OnMouseUp () {
		string messageToBeSend = "*dame_vidas";
		
		TextMesh tCounterId = id.GetComponent("TextMesh") as TextMesh;
		
		int counterID = int.Parse(tCounterId.text);
		
		loadFriendsAskFor loadFrAskFor = transform.parent.parent.GetComponent("loadFriendsAskFor") as loadFriendsAskFor;
		print("MENSAJE! Se coge el script!");
		
		string tTargetID = loadFrAskFor.getFriendID(counterID-1);
		print ("MENSAJE! El target ID es: "+ tTargetID);
		
		loadFrAskFor.updateFriendTiles((counterID-1),tTargetID);
		
		StartCoroutine(FBM.sendSMS(tTargetID, messageToBeSend));
	}
}
