using UnityEngine;

[System.Serializable]
public class boton_cerrar : MonoBehaviour{

	public GameObject panel;
	
	public popup_inOut s_popup_inOut;
	// Use this for initialization
	void Start () {
		// Start caches the popup_inOut component from panel, so panel must carry one.
		s_popup_inOut = (popup_inOut) panel.GetComponent(typeof(popup_inOut));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp () {
		
		s_popup_inOut.quita();
	}
}
