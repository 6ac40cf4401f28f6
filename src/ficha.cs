using UnityEngine;

[System.Serializable]
public class ficha : MonoBehaviour
{
	public GameObject popupConConexion;
	public GameObject popupSinConexion;
	private GameObject FacebookManager; // referencia
	private FBManager FBM; // Para set and get public variables - lehace referencia al facebookManager.cs
	/// <summary>
	/// Seconds before the tile accepts another click. Each accepted click sets it to 2.
	/// </summary>
	private float timerToque = 0.0f;
	
	
	public ficha ()
	{
	}
	
	public virtual void Start () {
		// Referenciamos el faceBookMAnager, que es el controlador general de todo el proyecto
		this.FacebookManager = GameObject.Find("facebookManager");
		
		// Variable publica para manipular facebookManager.cs
		this.FBM = FacebookManager.GetComponent("FBManager") as FBManager;
	}
	/// <summary>
	/// Blanks the label and disables the collider, so the tile stops receiving clicks.
	/// </summary>
	public virtual void emptyText () {
		Transform childTransform = transform.Find("texto");
		TextMesh childText = childTransform.GetComponent("TextMesh") as TextMesh;
		childText.text = "";
		
		CircleCollider2D collider = GetComponent<CircleCollider2D>(); 
        collider.enabled = false;
	}
	public virtual void Update () {
		//intentar que lo puedan tocar cuando pasa un tiempo
		if(timerToque > 0){
			timerToque -= Time.deltaTime;	
		}
	}
	
	public virtual void OnMouseUp ()
	{
		if(timerToque <= 0){
			timerToque = 2;
			Transform childTransform = transform.Find("texto");
			TextMesh childText = childTransform.GetComponent("TextMesh") as TextMesh;
			// The child label's text is the level number. int.Parse below throws if it is not
			// numeric.
			G._selectedLevel = childText.text;
			string currentPlayerLevel = FBM.getLevel();
			
			if (currentPlayerLevel == ""){
				currentPlayerLevel = "1";
			}
			
			// Only levels up to the player's current one open a popup; an empty level counts as 1.
			if (int.Parse(G._selectedLevel) <= int.Parse(currentPlayerLevel)){
				GameObject popup = null;
				
				// Scores are fetched only when logged in; offline, the no-connection popup is
				// shown.
				if (G._playerLogged){
					popup = popupConConexion;
					print("INFO! Se va a buscar los scores del level: " + childText.text);
					StartCoroutine(FBM.getFriendsServer(childText.text, true));
				}else{
					popup = popupSinConexion;
				}
				
				print("click");
				Instantiate(popup, new Vector3(0, 0, -10), Quaternion.identity);
				
			}
		}
	}
}
