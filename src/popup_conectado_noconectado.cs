/*
 * Each frame, shows the connected object and hides the not-connected one while G._playerLogged is
 * true, and does the reverse otherwise.
 */
using UnityEngine;

public class popup_conectado_noconectado : MonoBehaviour {

	public GameObject conectado;
	public GameObject noconectado;

	public void Start () {
	}

	public void Update () {
		if(G._playerLogged == true){
			conectado.SetActive(true);
			noconectado.SetActive(false);
		}
		else{
			conectado.SetActive(false);
			noconectado.SetActive(true);
		}
	}
}
