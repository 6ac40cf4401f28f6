/*
 * Writes the string passed to PonDatos into the popup's text mesh.
 */
using UnityEngine;

public class popup_b_fracasoAlternativo : MonoBehaviour {

	public TextMesh texto;

	public void PonDatos (string t)
	{
		texto.text = t;
	}
}
