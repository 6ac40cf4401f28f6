/*
 * Clears G._manualLogin on release; boton_manual_login is what sets it.
 */
using UnityEngine;

[System.Serializable]
public class boton_notUpgrade : MonoBehaviour{
	
	void OnMouseUp () {
		G._manualLogin = false;
	}
}
