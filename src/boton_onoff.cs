using UnityEngine;

[System.Serializable]
public class boton_onoff : MonoBehaviour{
	public GameObject onFrame;
	public GameObject offFrame;
	public bool on = true;
	
	// Use this for initialization
	void Start () {
		// Exactly one of the two frames is shown at any time.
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
	}
}
