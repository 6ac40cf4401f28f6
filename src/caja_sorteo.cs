using System.IO;
using UnityEngine;

[System.Serializable]
public class caja_sorteo : MonoBehaviour
{
	public GameObject popup;
	public float zpos = -10;
	
	private GameObject myTile;
	private GameObject FacebookManager;
	private FBManager FBM;
	public double sorteo_tiempoPorSorteo;
	
	private string _fileName;
	
	
	/// <summary>
	/// Stores the next allowed time as text, replacing any earlier contents.
	/// </summary>
	public virtual void GuardaTiempo (double tiempo)
	{
		FileInfo fich = new FileInfo(_fileName + "/sorteo_tiempo.txt");
		StreamWriter sw = fich.CreateText();
		sw.Write(tiempo + "", true);
		sw.Flush();
		sw.Close();
	}
	
	/// <summary>
	/// Picks the point closest to myTile by squared distance. myTile must be set first, and the
	/// result is null for an empty array.
	/// </summary>
	public virtual GameObject GetNearestTaggedObject (UnityScript.Lang.Array pointArray)
	{
		float minDistanceSqr = Mathf.Infinity;
		float chosenDistanceSqr = minDistanceSqr;
		GameObject nearestObject = null;
		Vector3 offset;
		foreach (GameObject point in pointArray) {
			offset = point.transform.position;
			chosenDistanceSqr = (offset - this.myTile.transform.position).sqrMagnitude;
			if (chosenDistanceSqr < minDistanceSqr) {
				nearestObject = point;
				minDistanceSqr = chosenDistanceSqr;
			}
		}
		return nearestObject;
	}
	public virtual void Start () {
		
		// Var para recuperar el gameobject
		this.FacebookManager = GameObject.Find("facebookManager");
		// Variable publica para manipular facebookManager.cs
		this.FBM = FacebookManager.GetComponent("FBManager") as FBManager;
		
		
		double tiempoActual = G.DameTiempo(); // Tiempo en numero (serializa la fecha actual)
		
		// Como estamos en la ventana del mapa y en un nivel no topado, no destruye la caja
		if (!G._endLevel){
		
			// The file holds the earliest time a box may appear again.
			FileInfo fich = new FileInfo(_fileName + "/sorteo_tiempo.txt");
			// Guarda el tiempo por primera vez
			if(!fich.Exists){
				// First run: schedules the box one period ahead and shows none now.
				GuardaTiempo(tiempoActual + sorteo_tiempoPorSorteo);
				Destroy(this.gameObject);
			} else {
				// Lee en paso a numero (deserializa la fecha actual)
				StreamReader streamReader = new StreamReader(_fileName + "/sorteo_tiempo.txt");
				// double.Parse throws if the file is empty or not a number.
				double tiempoPlayerPrefs = double.Parse(streamReader.ReadToEnd());
				streamReader.Close();
				
				print("+++++++++++++ " + tiempoPlayerPrefs);
				print("+++++++++++++ " + tiempoActual);
				print("+++++++++++++ " + (tiempoActual - tiempoPlayerPrefs));
				
				//Destruye la caja si no ha pasado suficiente tiempo
				if (tiempoActual >= tiempoPlayerPrefs){
					// Reschedule first, so the next box is a full period away.
					GuardaTiempo(tiempoActual + sorteo_tiempoPorSorteo);
					
					GameObject[] pointArray;
					pointArray = GameObject.FindGameObjectsWithTag("punto_caja");
					GameObject nearestObject = null;
					
					string currentPlayerLevel = FBM.getLevel(); // Recoge el level Actual
					
					// No level yet counts as level 1.
					if (currentPlayerLevel == ""){
						currentPlayerLevel = "1";
					}
					string tilefxx = "ficha";
					
					// Pads to three digits: level 7 gives ficha007, 42 gives ficha042, 150 gives
					// ficha150.
					if (int.Parse(currentPlayerLevel)< 100){
						tilefxx = tilefxx + "0";
						
						if (int.Parse(currentPlayerLevel)< 10){
							tilefxx = tilefxx  + "0";
						}
					}
					
					tilefxx = tilefxx + currentPlayerLevel;
					
					
					this.myTile = GameObject.Find(tilefxx);
					
					
					nearestObject = GetNearestTaggedObject(pointArray);
					
					// Only x and y follow the nearest point; the box keeps its own z.
					Vector3 position = transform.position;
					position.x = nearestObject.transform.position.x;
					transform.position = position;
					position = transform.position;
					position.y = nearestObject.transform.position.y;
					transform.position = position;
				} else Destroy(this.gameObject);
			}
		}
	}
	
	public virtual void OnMouseUp () {
		// The popup sits zpos from the box's depth: with zpos -10 and box z 0, it lands at z -10.
		Instantiate(popup, new Vector3(0, 0, transform.position.z + zpos), Quaternion.identity);
		Destroy(this.gameObject);
	}
	
	public virtual void Main () {
		this._fileName = Application.persistentDataPath; // importante guardarlo en el files para evitar la seguridad del html
	}
}
