/*
 * Handles the Escape key, which Android sends for its back button. It quits from the "menu" scene,
 * returns to "menu" from the "mapa" scene, and otherwise only logs.
 */
using System;
using UnityEngine;

[Serializable]
public class androidButtonsManager : MonoBehaviour
{
	void Start () {
		DontDestroyOnLoad(this);
	}
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			string l = Application.loadedLevelName;
			print(">>>>>>>>>>>>>>>>>> "+l);
			switch(l){
			case "menu":
				Application.Quit();
				break;
			case "mapa":
				Application.LoadLevel("menu");
				break;
			default:
				print("pausa");
				break;
			}
		}
	}
}
