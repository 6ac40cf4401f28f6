/*
 * Centres the map on the tile of the player's current level once G._playerMapLoaded is set, then
 * asks nubeI to open and removes this component. Start must find the FBManager before Update can
 * read the level; a mouse-up on the object skips the centring by removing the component early.
 */
using UnityEngine;

[System.Serializable]
public class camera_traveling : MonoBehaviour
{
	private GameObject FacebookManager; // referencia
	private FBManager FBM; // Para set and get public variables - lehace referencia al facebookManager.cs
	public GameObject nubeI; // Le paso como parámetro desde unity3d
	private GameObject myTile;
	private Vector3 myPosition;
	private string myLevel;
	private GameObject map;
	public int speed;
	private bool translated;
	private bool moveX;
	private bool moveY;
	private float left;
	
	public camera_traveling ()
	{
	}
	
	public virtual void Start () {
	
		// Referenciamos el faceBookMAnager, que es el controlador general de todo el proyecto
		this.FacebookManager = GameObject.Find("facebookManager");	
		FBM = FacebookManager.GetComponent("FBManager") as FBManager;
	}
	
	public virtual void Update () {
		if (G._playerMapLoaded && !translated) {
			map =  GameObject.Find("mapa");
			
			// An empty level counts as "1"; it is then padded to three digits, so "7" gives
			// "ficha007", "42" gives "ficha042" and "150" stays "ficha150". A non-numeric level
			// makes int.Parse throw.
			myLevel = FBM.getLevel();
			if (myLevel == ""){
				myLevel = "1";
			}
			string tilefxx = "ficha";
			
			
			if (int.Parse(myLevel)< 100){
				tilefxx = tilefxx + "0";
				
				if (int.Parse(myLevel)< 10){
					tilefxx = tilefxx  + "0";
				}
			}
			
			tilefxx = tilefxx + myLevel;
			
			myTile = GameObject.Find(tilefxx);
			
			// Negating the tile's local position brings that tile to the map parent's origin, so a
			// tile at (300, -50) moves the map to (-300, 50).
			myPosition.x = -(myTile.transform.localPosition.x);
			myPosition.y = -(myTile.transform.localPosition.y);
			
			float yr = myPosition.y; 
			Vector3 localScale = map.transform.localPosition;
			localScale.y = yr;
			map.transform.localPosition = localScale;
			
			myPosition.z = map.transform.localPosition.z;
			float xr = myPosition.x; 
			Vector3 localScale2 = map.transform.localPosition;
			localScale2.x = xr;
			map.transform.localPosition = localScale2;
			
			float yr2 = myPosition.y; 
			Vector3 localScale3 = map.transform.localPosition;
			localScale3.y = yr2;
			map.transform.localPosition = localScale3;
			
			translated = true;
			nubeI.SendMessage("Open");
			// Destroy(this) removes only this script, so the centring runs once and the map object
			// stays.
			Destroy(this);
			
		} 
	}
	
	public virtual void OnMouseUp () {
		translated = true;
		Destroy(this);
	}
}
