/*
 * Opens an ask-for-lives popup for one friend. setInfo stores the friend's id and name, and each
 * release instantiates typeToInstantiate at the origin, with z 100 below this button's, and passes
 * both values to its loadConcreteFriendAskFor.
 */
using UnityEngine;

[System.Serializable]
public class boton_askForLivesConcreteFriend : MonoBehaviour{
	public GameObject typeToInstantiate;
	public string id;
	public string nombre;
	
	void OnMouseUp(){
		GameObject concreteFriendAskForPopUp= (GameObject)Instantiate(typeToInstantiate, new Vector3(0, 0, transform.position.z-100), Quaternion.identity);
		
		loadConcreteFriendAskFor comportamiento = concreteFriendAskForPopUp.GetComponent("loadConcreteFriendAskFor") as loadConcreteFriendAskFor;
		print("BOTON ASK FOR LIVES! El id tiene: "+id);
		comportamiento.setInfo(id, nombre);
	}
	
	public void setInfo(string _id, string _nombre){
		id = _id;
		nombre = _nombre;
	}
}
