/*
 * Each frame, while FBManager._isWaiting is true, the button is moved far up on y to hide it.
 * Otherwise it sits at its start position.
 */
using UnityEngine;

[System.Serializable]
public class boton_jugar_show : MonoBehaviour{
	private Vector3 posIni;
	
	private GameObject FacebookManager;
	private FBManager FBM;
	
	// Use this for initialization
	void Start () {
		posIni = transform.position;
		
		this.FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager) FacebookManager.GetComponent("FBManager");
	}
	
	// Update is called once per frame
	void Update () {
		
		if (FBM._isWaiting) { 
			transform.position = new Vector3(transform.position.x, 10000000, transform.position.z);
				
		}
		else
			transform.position = posIni;
	}

}
