/*
 * Fills three help texts for the selected level's objective: a label for the objective type, a
 * shared translated line, and the target value followed by its unit word. All of them are looked
 * up by level number.
 */
using UnityEngine;

public class popup_c_ayuda : MonoBehaviour {
	
	public TextMesh texto1;
	public TextMesh texto2;
	public TextMesh texto3;

	public void Start (){
		int level = int.Parse (G._selectedLevel);
		string type = G._levelObjetiveTypeArray[level] as string;
		string valor = G._levelObjetiveValueArray[level] as string;
		string par = G._levelObjetiveParArray[level] as string;
		
		switch (type) {
		case "time":
			texto1.text = T.Find("*marcadortiempo");
			texto2.text = T.Find("*superaenmenos");
			// A time target of 30 reads "30" followed by the translated word for seconds. A type
			// other than these three leaves the texts unset.
			texto3.text = valor + " " + T.Find("*segundos");
			break;
		case "clicks":
			texto1.text = T.Find("*marcadortoques");
			texto2.text = T.Find("*superaenmenos");
			texto3.text = valor + " " + T.Find("*marcadortoques");
			break;
		case "lives":
			texto1.text = T.Find("*marcadorconquis");
			texto2.text = T.Find("*superaenmenos");
			texto3.text = valor + " " + T.Find("*marcadorconquis");
			break;
		}
		
	}

}
