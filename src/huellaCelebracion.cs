/*
 * Shows a footprint that stays invisible at double size until Activate, which plays its sound once
 * and starts easing it toward full opacity and unit scale.
 */
using UnityEngine;

public class huellaCelebracion : MonoBehaviour {
	
	private float alfa;
	private float escala;
	private bool inactive;
	
	public huellaCelebracion(){
		
		escala = 2.0f;
		inactive = true;
	}
	
	public virtual void Start (){
		
		renderer.material.SetColor ("_Color", new Color(1,1,1,alfa));  
		Vector3 scale = transform.localScale;
		scale.x = escala;
		scale.y = escala;
		transform.localScale = scale;
		
	}
	
	public virtual void Update (){	
		
		if (inactive == false) {
			// Closes a tenth of the remaining gap per frame: alpha goes 0, 0.1, 0.19 and scale
			// goes 2, 1.9, 1.81.
			alfa = alfa + (1-alfa)/10.0f;
			escala = escala + (1-escala)/10.0f;
			renderer.material.SetColor ("_Color", new Color(1,1,1,alfa));  
			Vector3 scale = transform.localScale;
			scale.x = escala;
			scale.y = escala;
			transform.localScale = scale;
		}
		
	}
	
	public virtual void Activate (){
		
		if (inactive) {
			inactive = false;
			audio.Play ();
		}
		
	}
}
