/*
 * Shows one pack at a time by putting the selected pack at local x 0 and parking the others at x
 * 100000; Start selects the last pack.
 */
using UnityEngine;

[System.Serializable]
public class tiendaManager : MonoBehaviour
{
	// Array to store the packs of coins
	public GameObject[] packs;
	private int cont;

	public tiendaManager ()
	{
	}

	public virtual void Start () {
		cont = packs.Length - 1;
		Muestra();
	}
	
	public virtual void Muestra () {
		for (int i = 0; i < packs.Length; ++i) {
			if (i == cont) {
				Vector3 pos = packs[i].transform.localPosition;
				pos.x = 0;
				packs[i].transform.localPosition = pos;
			} else {
				Vector3 pos = packs[i].transform.localPosition;
				pos.x = 100000;
				packs[i].transform.localPosition = pos;
			}
		}
	}
	
	/// <summary>
	/// The index wraps, so with 3 packs, -1 from index 0 gives 2 and +1 from 2 gives 0.
	/// </summary>
	public virtual void Cambia (int valor) {
		cont = cont + valor;
		if (cont > packs.Length - 1) cont = 0;
		if (cont < 0) cont = packs.Length - 1;
		Muestra();
	}
	

}
