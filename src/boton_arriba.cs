/*
 * Broadcasts decrementPageNumber to pageObject and its children, then clears G._messagesListed.
 */
using UnityEngine;

[System.Serializable]
public class boton_arriba : MonoBehaviour{
	
	public GameObject pageObject;
	
	void OnMouseUp () {
		pageObject.BroadcastMessage("decrementPageNumber");
		G._messagesListed = false;	
	}
}
