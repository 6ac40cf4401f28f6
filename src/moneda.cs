/*
 * Animates a coin that drifts toward x = 0, falls under gravity, bounces and awards points when
 * clicked. A string state drives FixedUpdate. "play" moves and bounces the coin. OnMouseDown
 * switches it to "get", where it grows and is destroyed. Kill switches it to "death", where it
 * falls until removed. The bounce count at the moment of the click sets the award, so fewer
 * bounces score more.
 */
using UnityEngine;

public class moneda : MonoBehaviour {
	
	public AudioClip snd_coger;
	public AudioClip snd_bote;
	
	public GameObject score;
	
	private int bote;
	
	private Vector2 vel;

	private string state;	//play - get - death
	
	public moneda(){
		
		state = "play";
		
	}
	
	public virtual void Start (){	
		
		transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		
		// Coins right of x = 0 drift left and coins on the left drift right, at 0.1 to 0.4 units
		// per second.
		if (transform.position.x > 0) vel = new Vector2(Random.Range(-0.4f, -0.1f), 0);
		else vel = new Vector2(Random.Range(0.1f, 0.4f), 0);
		
	}
	
	public virtual void FixedUpdate (){	
		
		Vector3 pos;
		Vector3 scale;
		
		switch (state){
			
			case "play":
			
					vel.y = vel.y - 1 * Time.deltaTime;

					pos = transform.position;
					pos.x = pos.x + vel.x * Time.deltaTime;
					transform.position = pos;
					pos = transform.position;
					pos.y = pos.y + vel.y * Time.deltaTime;
					transform.position = pos;
			
					// Below the floor at y = -0.3, the coin is snapped back and rebounds with two
					// thirds of its speed. Once bote reaches 2 the check fails, so it falls until
					// y < -1 destroys it.
					if (transform.position.y < -0.3f && bote <= 1){
						pos = transform.position;
						pos.y = -0.3f;
						transform.position = pos;
						vel.y = -vel.y / 1.5f;
						audio.PlayOneShot(snd_bote);
						bote++;
					}
			
					if (transform.position.y < -1) Destroy (gameObject);
					
					break;
			
			case "get":
			
					scale = transform.localScale;
					scale.x = scale.x + 0.06f * Time.deltaTime;
					transform.localScale = scale;
					scale = transform.localScale;
					scale.y = scale.x;
					transform.localScale = scale;
					
					// Growing 0.06 per second from 0.01, the scale passes 0.03 after about a third
					// of a second.
					if (transform.localScale.x > 0.03f) Destroy (gameObject);
					
					break;
					
			case "death":
			
					vel.y = vel.y - 1 * Time.deltaTime;
					
					pos = transform.position;
					pos.y = pos.y + vel.y * Time.deltaTime;
					transform.position = pos;
			
					if (transform.position.y < -1) Destroy (gameObject);
					
					break;
				
		}
		
	}
	
	public virtual void OnMouseDown (){	
		
		if (state == "play") {
			
			state = "get";
			audio.PlayOneShot (snd_coger);
			
			GameObject scoreObject;
			
			scoreObject = Instantiate(score, transform.position, Quaternion.identity) as GameObject;
			
			// Zero bounces give 500, one gives 250 and two give 125, and the spawned score object
			// shows the same amount through SetScore.
			switch (bote){
						
						case 0:
							
								G.coins = G.coins + 500;
								scoreObject.SendMessage("SetScore", "500");
								break;
						
						case 1:
							
								G.coins = G.coins + 250;
								scoreObject.SendMessage("SetScore", "250");
								break;
						
						case 2:
							
								G.coins = G.coins + 125;
								scoreObject.SendMessage("SetScore", "125");
								break;
					
					}
		
		}
		
	}
	
	public virtual void Kill (){
		
		state = "death";
		
	}
	
}
