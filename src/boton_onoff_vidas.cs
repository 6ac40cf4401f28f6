using UnityEngine;

[System.Serializable]
public class boton_onoff_vidas : MonoBehaviour{
	public GameObject onFrame;
	public GameObject offFrame;
	public bool on = true;
	
	
	// Use this for initialization
	void Start () {
		// The initial state comes from G, and each toggle writes it back.
		on = G._notificacion_vidas;
		onFrame.renderer.enabled = on;
		offFrame.renderer.enabled = !on;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {
		on = !on;
		onFrame.renderer.enabled = on;
		offFrame.renderer.enabled = !on;
		
		G._notificacion_vidas = on;
	}
}
