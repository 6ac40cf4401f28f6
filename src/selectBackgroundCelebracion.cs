/*
 * Activates the celebration background that matches the current week name in G._semana.
 */
using UnityEngine;

public class selectBackgroundCelebracion : MonoBehaviour {
	
	public GameObject bg_puerto;
	public GameObject bg_preandino;
	public GameObject bg_desierto;
	public GameObject bg_catarata;
	public GameObject bg_nieve;
	public GameObject bg_cueva;
	public GameObject bg_selva;
	public GameObject bg_playa;
	public GameObject bg_sanfermin;
	public GameObject bg_espacio;
	
	public selectBackgroundCelebracion(){		
		
	}
	
	public virtual void Start (){
		
		// Only the matching background is switched on, and a name not listed here activates none.
		// Each listed object must be assigned, or its case fails.
		switch (G._semana){
			
			case "puerto":
			
				bg_puerto.SetActive(true);
				break;
			
			case "preandino":
			
				bg_preandino.SetActive(true);
				break;
			
			case "desierto":
			
				bg_desierto.SetActive(true);
				break;
			
			case "catarata":
			
				bg_catarata.SetActive(true);
				break;
			
			case "nieve":
			
				bg_nieve.SetActive(true);
				break;
			
			case "cueva":
			
				bg_cueva.SetActive(true);
				break;
			
			case "selva":
			
				bg_selva.SetActive(true);
				break;
			
			case "playa":
			
				bg_playa.SetActive(true);
				break;
			
			case "sanfermin":
			
				bg_sanfermin.SetActive(true);
				break;
				
			case "espacio":
			
				bg_espacio.SetActive(true);
				break;
		
		}
		
	}
	
	public virtual void Update (){	
	
		
	}
	
}
