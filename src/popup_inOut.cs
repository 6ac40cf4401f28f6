/*
 * Animates a popup in and out along y. While estado is true, y follows a cosine whose amplitude r
 * decays toward zero, and the y scale wobbles with a sine of the same angle. After quita sets
 * estado false, the popup moves by gra each frame and its scale changes with it, until it passes y
 * 360 and destroys itself.
 */
using UnityEngine;

public class popup_inOut : MonoBehaviour {

	public bool estado = true;
	public bool lite; //Solo utilizo este parámetro cuando quiero el efecto espiral en la pantalla de niveles, obsoleto

	private	float r = 320;
	private	float v = 0.25f;
	private float g;
	private float gra= -32;
	private float oScale;

	private float escalado = 1;
	
	public void Start () {
		oScale = transform.localScale.y;
		if(lite) escalado = 0.01f;
	}

	//propiedades del popup
	public void Update () {
		if(estado) {
			float yPos = 0 + Mathf.Cos(g) * (r*oScale);
			transform.position = new Vector3(transform.position.x, yPos, transform.position.z);
			float yScale = oScale + Mathf.Sin(g) * (r * 0.01f * escalado);
			transform.localScale = new Vector3(transform.localScale.x, yScale, transform.localScale.z);

			// At 60 fps the factor is 1/10 times 60 times 1/60, so r loses a tenth of itself each
			// frame.
			r 	= r + (0 - r)
						/10
						*60 
						* Time.deltaTime;			
			g 	= g + v 
						*60 
						* Time.deltaTime;
		}
		else{
			float yPos = transform.position.y + gra;
			transform.position = new Vector3(transform.position.x, yPos, transform.position.z);
			
			float yScale = transform.localScale.y - gra*0.005f;
			transform.localScale = new Vector3(transform.localScale.x, yScale, transform.localScale.z);

			// gra starts at -32, so the popup first drops. gra then eases toward 64, and the
			// motion turns upward.
			gra 	= gra + (64 - gra) /
							 20 * 
							 60 * 
							 Time.deltaTime;

			if(transform.position.y > 360) Destroy(this.gameObject);
		}
	}

	/// Quita.
	public void quita(){		
		r=0;
		g=0;
		estado=false;
	}

	public void setEstado (bool newEstado){
		estado = newEstado;
	}
}
