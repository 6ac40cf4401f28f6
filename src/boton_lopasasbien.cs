using UnityEngine;

[System.Serializable]
public class boton_lopasasbien : MonoBehaviour{
	public string linkAndroid;
	public string linkIos;
	
	void OnMouseDown () {
		// The vote is kept, so lopasasbienManager prompts no more. The Android link is opened on every platform.
		new System.IO.FileInfo(Application.persistentDataPath + "/votado.txt").CreateText().Close();
		Application.OpenURL(linkAndroid);
	}
}
