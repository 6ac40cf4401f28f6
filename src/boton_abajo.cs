/*
 * Broadcasts incrementPageNumber to pageObject and its children, then clears G._messagesListed.
 */
using UnityEngine;

[System.Serializable]
public class boton_abajo : MonoBehaviour{
	
	public GameObject pageObject;
	
	void OnMouseUp () {
		pageObject.BroadcastMessage("incrementPageNumber");
		G._messagesListed = false;	
	}
}
