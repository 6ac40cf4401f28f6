/*
 * Starts a Facebook login when created and checks G._playerLogged each frame. Once the player is
 * logged in, it tells its object to close through quita and spawns the connected popup 10 units
 * nearer on z. It then removes this component so the step happens once.
 */
using UnityEngine;

public class popup_login : MonoBehaviour {

	private GameObject FacebookManager;
	private FBManager FBM;

	public GameObject popupConectado;

	public void Start () {
		FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
		FBM.Login();
	}
	
	public void Update () {
		if(G._playerLogged == true){
			SendMessage("quita");
			Instantiate(popupConectado, new Vector3(0,0,transform.position.z - 10), Quaternion.identity);
			Destroy(this);
		}

	}

}
