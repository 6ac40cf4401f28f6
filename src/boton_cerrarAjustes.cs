/*
 * Close button for the settings popup; Start fetches the panel's popup_inOut.
 */
using UnityEngine;

[System.Serializable]
public class boton_cerrarAjustes : MonoBehaviour{

	public GameObject panel;	
	public popup_inOut s_popup_inOut;

	void Start () {
		s_popup_inOut = (popup_inOut) panel.GetComponent(typeof(popup_inOut));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp () {
		
		// BotonIdioma sets G._cambio, and clearing it first keeps the next close from reloading
		// the menu again.
		if (G._cambio) {
						G._cambio = false;
						Application.LoadLevel ("menu");
				} else
						s_popup_inOut.quita ();
	}
}
