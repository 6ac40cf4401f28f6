/*
 * Rotating promo banner: one entry of img is shown at random on start, then the next one every 4
 * seconds, wrapping at the end. A tap opens the matching linkAndroid entry.
 */
using UnityEngine;

[System.Serializable]
public class boton_descargarJuego : MonoBehaviour{
	public GameObject[] img;
	public string[] linkAndroid;
	public string[] linkIos;
	public int selected;
	public float cont;
	
	// Use this for initialization
	void Start () {
		selected = Random.Range(0, img.Length);
		for(int i = 0; i< img.Length; i++) img[i].renderer.enabled = false;
		img[selected].renderer.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		cont += Time.deltaTime;
		if(cont >= 4) {
			cont = 0;
			selected++;
			// For example, with three images index 2 wraps to 0.
			if(selected > img.Length -1) selected = 0;
			
			for(int i = 0; i< img.Length; i++) img[i].renderer.enabled = false;
			img[selected].renderer.enabled = true;
			
		}
	}
	void OnMouseDown() {
		Application.OpenURL(linkAndroid[selected]);
	}

}
