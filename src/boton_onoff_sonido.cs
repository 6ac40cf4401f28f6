/*
 * Sound switch persisted in sonido.txt under persistent data. Awake stores the folder and Start
 * reads the file. Each press goes through Actualiza, which flips the state, rewrites the file,
 * swaps the two frames and copies the state into G._sonido.
 */
using UnityEngine;

[System.Serializable]
public class boton_onoff_sonido : MonoBehaviour{
	private bool on;
	public GameObject onFrame;
	public GameObject offFrame;
	
	//Files managment
	private string _fileName;
	
	// Use this for initialization
	void Start () {
		System.IO.FileInfo theSourceFile = new System.IO.FileInfo (_fileName + "/sonido.txt");
		if (theSourceFile.Exists) {
			System.IO.StreamReader fileSource = new System.IO.StreamReader (_fileName + "/sonido.txt");
			string tonto = fileSource.ReadToEnd ();
			fileSource.Close ();
			
			// Only the exact text "Yes" means on; any other content, such as an empty file, means
			// off.
			if (tonto == "Yes")
				on = true;
			else
				on = false;
			
		} else {
			// A missing file is created holding "Yes", so sound starts on.
			System.IO.StreamWriter file = theSourceFile.CreateText ();
			file.Write ("Yes");
			file.Flush ();
			file.Close ();
			on = true;
		}
		onFrame.renderer.enabled = on;
		offFrame.renderer.enabled = !on;
		
		G._sonido = on;
		
	}
	public void Actualiza (){
		System.IO.FileInfo theSourceFile = new System.IO.FileInfo (_fileName + "/sonido.txt");
		if (!on) {
			on = true;
			System.IO.StreamWriter file = theSourceFile.CreateText ();
			file.Write ("Yes");
			file.Flush ();
			file.Close ();
			
			}else{
				on = false;
				System.IO.StreamWriter file = theSourceFile.CreateText ();
				file.Write ("No");
				file.Flush ();
				file.Close ();
			
			}
			onFrame.renderer.enabled = on;
			offFrame.renderer.enabled = !on;
			G._sonido = on;
	}
	
	void OnMouseDown () {
		Actualiza();
	}
	
	
	
    void Awake () { _fileName = Application.persistentDataPath; }
}
