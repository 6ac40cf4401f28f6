/*
 * Shows the player's lives and, while they are below the maximum, the refill clock from TM,
 * starting that clock when it is idle. At full lives it shows a text looked up by key. A click
 * with no lives starts a purchase of productId; otherwise it opens the pop-up at most once a
 * second.
 */
using UnityEngine;

[System.Serializable]
public class marcadorVidas : MonoBehaviour
{
	public GameObject txt_vidas;
	public GameObject txt_tiempo;
	public string productId;
	public GameObject popup;
	public float zpos = -10f;
	
	private TextMesh vidas;
	private TextMesh tiempo;
	private FBManager FBM;
	private inappManager IAPM;
	private TimeManager TM;
	private float tiempo2;
	// Use this for initialization
	public virtual void Start ()
	{		
		GameObject FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
		
		GameObject TimeManagerObject = GameObject.Find("timeManager");
		TM = (TimeManager)TimeManagerObject.GetComponent("TimeManager");
		
		GameObject IAPManager = GameObject.Find("InappManager");
		IAPM = (inappManager)IAPManager.GetComponent("inappManager");
		
		vidas = (TextMesh)txt_vidas.GetComponent(typeof(TextMesh));
		tiempo = (TextMesh)txt_tiempo.GetComponent(typeof(TextMesh));
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		int numero = int.Parse(FBM._lives);
		vidas.text = string.Empty + numero;
		
		if(numero < G._vidas_max)
		{
			tiempo.text = TM.DameRelojVidas();
			// The refill timer is started again whenever vidas_tiempo reads zero.
			if(TM.vidas_tiempo == 0) TM.ActivaTiempoVidas();
		}
		else
		{
			tiempo.text = T.Find("*marcadorlleno");
		}
		
		if(tiempo2 >= 0) tiempo2 -= Time.deltaTime;
		
	}
	
	public virtual void OnMouseUp()
	{
		// Si no tienes vidas muestra la tienda
		if(int.Parse(FBM._lives) < 1)
		{
			IAPM.PurchaseConsumable(productId);
		}
		// Sino muestra un pop up
		else
		{
			if(tiempo2 <= 0)
			{
				// tiempo2 counts down in Update, so this one-second cooldown stops repeated clicks
				// from stacking pop-ups.
				tiempo2 = 1;
				Instantiate(popup, new Vector3(0,0, this.transform.position.z + zpos) ,Quaternion.identity);
				
			}
		}
	}
	public virtual void Main() {}
}
