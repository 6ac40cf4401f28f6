/*
 * Labels the level object with a translated prefix and the selected level number, then reveals
 * footprint renderers to match the star count stored for that level in the Facebook manager.
 */
using UnityEngine;

public class info_starsLevel : MonoBehaviour {

	public GameObject levelObject;
	public GameObject huella1;
	public GameObject huella2;
	public GameObject huella3;

	private GameObject FacebookManager;
 	private FBManager FBM;

	public void Start (){
		FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
		TextMesh texto = levelObject.GetComponent("TextMesh") as TextMesh;
		texto.text = T.Find("*dia") + " " + G._selectedLevel;

		// Star counts are strings indexed by level number. A count of 2 shows huella1 and huella2
		// but not huella3.
		int estrellas = int.Parse((string)FBM._starsArray[int.Parse (G._selectedLevel)]);
		if(estrellas >= 1 && huella1 != null)huella1.renderer.enabled = true;
		if(estrellas >= 2 && huella2 != null)huella2.renderer.enabled = true;
		if(estrellas == 3 && huella3 != null)huella3.renderer.enabled = true;
	}
}
