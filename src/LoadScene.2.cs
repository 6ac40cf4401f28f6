/*
 * Loads the "menu" scene as soon as this component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadScene : MonoBehaviour
{
	void Start() {
		Application.LoadLevel("menu");
	}
}
