/*
 * While finded is false, each frame replaces the TextMesh text with T.Find of that text and copies
 * it into sombra.
 */
using UnityEngine;

[System.Serializable]
public class ponTexto : MonoBehaviour
{
	public TextMesh sombra;
	private bool finded;
	
	public ponTexto ()
	{
	}
	
	public virtual void Update () {
		if (!finded) {
			TextMesh textToDisplay 	= GetComponent<TextMesh>();  //shortcut to texto
			string slug			    = T.Find(textToDisplay.text);
			textToDisplay.text	    		= slug; //set textField to text
			sombra.text 					= slug;
		}

	}
}
