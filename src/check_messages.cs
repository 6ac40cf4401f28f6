using UnityEngine;

[System.Serializable]
public class check_messages : MonoBehaviour
{
	private GameObject FacebookManager; // referencia
	private FBManager FBM; // Para set and get public variables - lehace referencia al facebookManager.cs
	public GameObject buzon; 
	
	public check_messages ()
	{
	}
	
	public virtual void Start () {
		// Referenciamos el faceBookMAnager, que es el controlador general de todo el proyecto
		this.FacebookManager = GameObject.Find("facebookManager");	
		FBM = FacebookManager.GetComponent("FBManager") as FBManager;			
		// getSMS runs as a coroutine owned by this component.
		StartCoroutine(FBM.getSMS());
	}
	public virtual void Update () {
		// The mailbox hides only once messages are loaded and none arrived. Nothing here shows it
		// again.
		if(FBM._messagesLoaded && FBM._messagesArray.length == 0)
			buzon.SetActive(false);
	}
}
