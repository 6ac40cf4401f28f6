/*
 * Shows one friend's first name and square profile picture. setInfo has to run before Start,
 * because Start reads id and nombre only once. Start then downloads the picture from the Graph API
 * while the manager's waiting flag is set. It applies the texture to the image's material, or null
 * if the request failed.
 */
using UnityEngine;
using System.Collections;

public class loadConcreteFriendAskFor : MonoBehaviour {

	private GameObject FacebookManager;
	private FBManager FBM;

	public GameObject gNombre;
	public GameObject imagen;
	
	private string id = string.Empty;
	private string nombre = string.Empty;
	
	public IEnumerator Start () {
		FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");

		TextMesh tnombre = gNombre.GetComponent("TextMesh") as TextMesh;
		tnombre.text = nombre;
		
		string rutaImagen = "http://graph.facebook.com/" + id + "/picture?type=square";
		WWW www = new WWW(rutaImagen);
		Texture avatarImage = null;
		FBM._isWaiting = true;
		yield return www;
		FBM._isWaiting = false;
		
		if (www.error == null){
			if (www.texture != null) avatarImage = www.texture;
		}
		else{
			print("ERROR AL HACER EL WWW!!");
		}
		
		MeshRenderer fotoMesh = imagen.GetComponent("MeshRenderer") as MeshRenderer;
		fotoMesh.material.mainTexture = avatarImage;
	}

	public void setInfo(string _id, string _nombre){
		id = _id;
		nombre = _nombre;
	}

	public string getID (){
		return id;
	}
}
