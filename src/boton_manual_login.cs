/*
 * Chooses a popup on release. If FBManager has a level and _scoresArray[1] is not the string "0",
 * G._manualLogin is set and the upgrade popup is shown. Otherwise the plain connection popup
 * appears.
 */
using UnityEngine;

[System.Serializable]
public class boton_manual_login : MonoBehaviour{

	private GameObject FacebookManager;
	private FBManager FBM;
	public GameObject popupUpgradeConectado;
	public GameObject popupConectado;

	// Use this for initialization
	void Start () {
		this.FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager) FacebookManager.GetComponent("FBManager");
	}
	
	void OnMouseUp () {
		print ("UPGRADE!! Entra!");

		if (FBM._level != string.Empty) {
			print ("UPGRADE!! Entra 2!");
			// object.Equals uses string equality here, so a stored string "0" matches.
			if (!object.Equals(FBM._scoresArray[1], "0")) {
				G._manualLogin = true;
				print ("UPGRADE!! Ha hecho login manualmente");
				Instantiate(popupUpgradeConectado, new Vector3(0, 0, transform.position.z-10), Quaternion.identity);
				return;
			}
		}		

		print ("UPGRADE!! Se llama al Popup de conexion!");
		Instantiate(popupConectado, new Vector3(0, 0, transform.position.z-10), Quaternion.identity);

		}
}
