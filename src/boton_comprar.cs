/*
 * Store button for one in-app product, served by the scene's InappManager object.
 */
using UnityEngine;

[System.Serializable]
public class boton_comprar : MonoBehaviour{
	
	public string productId = string.Empty;
	public TextMesh texto;
	public bool noconsumable;
	
	public bool activo = true;
	
	private inappManager IAPM;
	
	// Use this for initialization
	void Start () {
		if (productId != string.Empty) SetProduct(productId);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// noconsumable decides which inappManager purchase call receives productId.
	/// </summary>
	void OnMouseUp(){
		if(activo) {
			if(noconsumable) IAPM.PurchaseNonconsumable(productId);		
				else IAPM.PurchaseConsumable(productId);
		}
	}
	
	/// <summary>
	/// Fetches the manager here as well as storing the id. A price of "*comprado" turns activo off
	/// and leaves the label unchanged.
	/// </summary>
	public void SetProduct(string id){
		GameObject InappManager = GameObject.Find("InappManager");
		IAPM = (inappManager) InappManager.GetComponent("inappManager");
		
		productId = id;
		string price = IAPM.GetPrice(productId);
		if(price == "*comprado") activo = false;
		else texto.text = price;
	}
}
