/*
 * Exposes a text mesh field. Its Start, Update and PonComprasRestauradas methods have empty
 * bodies.
 */
using UnityEngine;

public class popupRestaurar : MonoBehaviour {

	public TextMesh texto;

	public void Start () {
	}
	
	public void Update () {
	}

	public void PonComprasRestauradas(){

	}
}
