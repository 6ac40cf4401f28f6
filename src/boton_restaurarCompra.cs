using UnityEngine;

[System.Serializable]
public class boton_restaurarCompra : MonoBehaviour{
	
	private inappManager IAPM;
	
	// Use this for initialization
	void Start () {
		// Needs an "InappManager" object in the scene that carries an inappManager component.
		GameObject InappManager = GameObject.Find("InappManager");
		IAPM = (inappManager) InappManager.GetComponent("inappManager");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp(){
		IAPM.RestoreTransactions();
	}
}
