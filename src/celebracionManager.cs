/*
 * Drives a celebration in two phases held in state. In getCoins it jitters the prompt text and
 * drops coins, diamonds and bombs at random intervals. SetState switches the phase, activates the
 * score panel, sends Kill to every dropped item and hides the prompt. In fireworks it spawns
 * fireworks at random intervals instead.
 */
using UnityEngine;

[System.Serializable]
public class celebracionManager : MonoBehaviour
{
	public GameObject fuegoArtificial;
	public GameObject moneda;
	public GameObject bomba;
	public GameObject diamante;
	public GameObject scoreManager;
	public GameObject txt_coge;
	private float tiempoFuego = 0;
	private float tiempoFuegoMax = 0;
	private float tiempoMoneda = 0;
	private float tiempoMonedaMax = 0;
	private string state = "getCoins";
	
	// Use this for initialization
	public virtual void Start ()
	{
		FlurryAgent.Instance.logEvent("Exito : Dia " + G._selectedLevel);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		switch(state)
		{
			case "getCoins":
				Vector3 posicion = txt_coge.transform.position;
				posicion.x = 0f + Random.Range(-1f, 1f) / 100;
				txt_coge.transform.position = posicion;
				
				// The timer grows 25 units a second against a limit of 2 to 10, so a drop comes
				// every 0.08 to 0.4 seconds.
				tiempoMoneda += 25 * Time.deltaTime;
				
				if(tiempoMoneda >= tiempoMonedaMax)
				{
					tiempoMonedaMax = Random.Range(2f,10f);
					tiempoMoneda = 0;
					// Range(0,10) yields 0 to 9, so one drop in ten is a bomb, one is a diamond
					// and eight are coins.
					int random = Random.Range(0,10);
					if(random == 0)
						Instantiate(this.bomba, new Vector3(Random.Range(-1f,1f), 1, 0.5f), Quaternion.identity);
					else if(random == 1)
						Instantiate(this.diamante, new Vector3(Random.Range(-1f,1f), 1, 0.5f), Quaternion.identity);
					else
						Instantiate(this.moneda, new Vector3(Random.Range(-1f,1f), 1, 0.5f), Quaternion.identity);
				}
			break;
			case "fireworks":
				// The timer grows 10 units a second against a limit of 1 to 5, so a firework
				// appears every 0.1 to 0.5 seconds.
				tiempoFuego += 10 * Time.deltaTime;
				if(tiempoFuego >= tiempoFuegoMax)
				{
					tiempoFuegoMax = Random.Range(1f,5f);
					tiempoFuego = 0;
					Instantiate(this.fuegoArtificial, new Vector3(Random.Range(-1f,1f), Random.Range(0,1f), 1), Quaternion.identity);
				}
			break;
		}
	}
	
	public virtual void SetState(string s)
	{
		state = s;
		scoreManager.SendMessage("Activate");
		
		//Quita monedas, bombas y diamantes
		Transform[] trans = (Transform[]) FindObjectsOfType(typeof(Transform));
		for (int i = 0; i < trans.Length; i ++){
			// Items are matched by a substring of their name, so clones whose names contain these
			// words are caught too.
			if (trans[i].name.Contains("bomba") || trans[i].name.Contains("moneda") || trans[i].name.Contains("diamante"))
				trans[i].SendMessage("Kill");
		}
		txt_coge.SetActive(false);
		
	}
	public virtual void Main() {}
}
