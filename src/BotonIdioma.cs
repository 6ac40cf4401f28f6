/*
 * Language picker that cycles on each click. files and idiomas are parallel arrays, so the index
 * seleccionado names the same language in both.
 */
using UnityEngine;

[System.Serializable]
public class BotonIdioma : MonoBehaviour{

	public string[] files;
	public string[] idiomas;
	public TextMesh texto;
	int seleccionado;

	// Use this for initialization
	void Start () {
		for(int i = 0; i < files.Length; i++){
			// With no match, seleccionado stays 0, which is the first entry.
			if(files [i] == T.idioma) 
				seleccionado = i;
		}
		texto.text = idiomas[seleccionado];
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp(){
		seleccionado++;
		if(seleccionado >= files.Length) 
			seleccionado =0;
		texto.text = idiomas[seleccionado];
		T.PonIdioma(files[seleccionado]);
		G._cambio = true;

	}
}
