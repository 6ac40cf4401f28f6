/*
 * Fills three text meshes with the selected level's objective: a translated label for its type,
 * then its target value and its par, read from parallel arrays by level number.
 */
using UnityEngine;

public class info_target : MonoBehaviour {

	public TextMesh objetivoTipo;
	public TextMesh objetivoValor;
	public TextMesh objetivoPar;


	public void Start () {
		int level = int.Parse (G._selectedLevel);
		string type = G._levelObjetiveTypeArray[level] as string;
		string valor = G._levelObjetiveValueArray[level] as string;
		string par = G._levelObjetiveParArray[level] as string;

		switch (type) {
		case "time":
			objetivoTipo.text = T.Find("*marcadortiempo");
			// Time values get a trailing double quote as a seconds mark. A type other than these
			// three leaves the texts as they were.
			objetivoValor.text = valor+"\"";
			objetivoPar.text = par+"\"";
			break;
		case "clicks":
			objetivoTipo.text = T.Find("*marcadortoques");
			objetivoValor.text = valor;
			objetivoPar.text = par;
			break;
		case "lives":
			objetivoTipo.text = T.Find("*marcadorconquis");
			objetivoValor.text = valor;
			objetivoPar.text = par;
			break;
		}
	}
}
