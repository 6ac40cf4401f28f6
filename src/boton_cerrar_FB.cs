/*
 * Logs the player out of Facebook when pressed: FBManager.Logout runs, G._playerLogged is cleared
 * and AutoLogin.txt is deleted from persistent data. Awake stores that folder before any press can
 * happen.
 */
using UnityEngine;

[System.Serializable]
public class boton_cerrar_FB : MonoBehaviour{
	private string _fileName;
	private GameObject FacebookManager;
	private FBManager FBM;
	public GameObject popupACerrar;

	// Use this for initialization
	void Start () {
		
		this.FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager) FacebookManager.GetComponent("FBManager");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown () {
		FBM.Logout ();
		G._playerLogged = false;
		System.IO.File.Delete (_fileName+"/AutoLogin.txt");
	}
	
	
    void Awake () { 
        _fileName = Application.persistentDataPath; 

    }
}
