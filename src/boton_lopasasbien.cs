using UnityEngine;

[System.Serializable]
public class boton_lopasasbien : MonoBehaviour{
	public string linkAndroid;
	public string linkIos;
	
	void OnMouseDown () {
		// The Android link is opened on every platform.
		Application.OpenURL(linkAndroid);
	}
}
