/*
 * Picks a random token number and passes it to the restore button's script. It then shows that
 * token's name, prefixed with an asterisk, and its image loaded from Resources/Tokens.
 */
using UnityEngine;

public class load_random_token : MonoBehaviour {

	public GameObject token_text;
	public GameObject token_image;

	private int random_token;
	
	public GameObject boton_restaurar;

	public void Start () {
		// The integer Random.Range excludes its upper bound, so this yields 1 to 4 and rounding
		// changes nothing.
		random_token = Mathf.RoundToInt(Random.Range(1,5));

		boton_sorte_updateTokens auxScript = boton_restaurar.GetComponent("boton_sorte_updateTokens") as boton_sorte_updateTokens;
		auxScript.setInfo(random_token);

		TextMesh auxText = token_text.GetComponent("TextMesh") as TextMesh;

		print("SORTEO!!! El random tiene el numero: "+random_token);

		auxText.text = "*" + G._tokensName[random_token];
		Texture auxImage = (Texture)Resources.Load("Tokens/" + G._tokensName[random_token], typeof(Texture));
		MeshRenderer auxRenderer = token_image.GetComponent("MeshRenderer") as MeshRenderer;
		auxRenderer.material.mainTexture = auxImage;
	}
}
