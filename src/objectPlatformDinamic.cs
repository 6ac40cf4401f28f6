/*
 * Moves a platform back and forth between its start point A and a target point B, pausing at each
 * end. Ready records both points, derives constant velocities from the travel times and starts the
 * cycle unless the platform is paused. Activate can start it later. FixedUpdate runs the cycle
 * onA, AB, onB, BA by setting the rigidbody velocity and switching phase on accumulated time.
 */
using UnityEngine;

public class objectPlatformDinamic : MonoBehaviour {
	
	public GameObject target;
	
	public float stopTimeA;
	public float stopTimeB;
	public float moveTimeAB;
	public float moveTimeBA;
	
	public bool paused;
	
	private float time;
	
	private string state;	//pause - onA - AB - onB - BA
	
	private Vector2 Apos;
	private Vector2 Bpos;
	
	private Vector2 ABvel;
	private Vector2 BAvel;
	
	public Vector2 vel;
	
	public objectPlatformDinamic(){
		
		stopTimeA = 1;
		stopTimeB = 1;
		moveTimeAB = 4;
		moveTimeBA = 4;
		
		state = "pause";
		
	}
	
	public virtual void Start (){	
		
	}
	
	public virtual void Ready (){	
		
		Apos = (Vector2)transform.position;
		Bpos = (Vector2)target.transform.position;
		
		var distanceX = Bpos.x - Apos.x;
		var distanceY = Bpos.y - Apos.y;
		
		// Velocity is distance over travel time. With A at x 0, B at x 8 and moveTimeAB 4, ABvel.x
		// is 2 per second, which covers the 8 units in 4 seconds.
		ABvel.x = distanceX / moveTimeAB;
		ABvel.y = distanceY / moveTimeAB;
		
		distanceX = Apos.x - Bpos.x;
		distanceY = Apos.y - Bpos.y;
		
		BAvel.x = distanceX / moveTimeBA;
		BAvel.y = distanceY / moveTimeBA;
		
		// When paused is set, the state stays "pause" and nothing moves until Activate.
		if (!paused) state = "onA";
		
	}
	
	//Movimiento 100% kinematic
	public virtual void __FixedUpdate (){	
		
		Vector3 pos;
		
		switch (state){
			
			case "onA":
			
					// This variant moves the transform directly and snaps to each end point during
					// the stop, removing drift from the timed move.
					transform.position = (Vector3)Apos;
					
					time = time + Time.deltaTime;
					if (time >= stopTimeA){
							time = 0;
							vel = ABvel;
							state = "AB";
							print ("..." + state);
						}
					
					break;
			
			case "AB":
			
					pos = transform.position;
					pos.x = pos.x + vel.x * Time.deltaTime;
					transform.position = pos;
					pos = transform.position;
					pos.y = pos.y + vel.y * Time.deltaTime;
					transform.position = pos;
					
					time = time + Time.deltaTime;
					if (time >= moveTimeAB){
							time = 0;
							vel = Vector2.zero;
							state = "onB";
						}
					
					break;
			
			case "onB":
			
					transform.position = (Vector3)Bpos;
					
					time = time + Time.deltaTime;
					if (time >= stopTimeB){
							time = 0;
							vel = BAvel;
							state = "BA";
						}
					
					break;
			
			case "BA":
			
					pos = transform.position;
					pos.x = pos.x + vel.x * Time.deltaTime;
					transform.position = pos;
					pos = transform.position;
					pos.y = pos.y + vel.y * Time.deltaTime;
					transform.position = pos;
					
					time = time + Time.deltaTime;
					if (time >= moveTimeBA){
							time = 0;
							vel = Vector2.zero;
							state = "onA";
						}
					
					break;
			
		}
		
	}
	
	//Movimiento fisico con rigidbody2D.
	public virtual void FixedUpdate (){	
		
		switch (state){
			
			case "onA":
			
					time = time + Time.deltaTime;
					
					// Time is reset on each phase change, so every phase measures its own
					// duration; any time beyond the threshold is dropped.
					if (time >= stopTimeA){
							
							time = 0;
							rigidbody2D.velocity = ABvel;
							state = "AB";
						
						}
			
					break;
					
			case "AB":
			
					time = time + Time.deltaTime;
					
					if (time >= moveTimeAB){
							
							time = 0;
							// Velocity is only zeroed here, so the platform stops wherever physics
							// left it rather than being placed exactly on B.
							rigidbody2D.velocity = Vector2.zero;
							state = "onB";
						
						}
			
					break;
					
			case "onB":
			
					time = time + Time.deltaTime;
					
					if (time >= stopTimeB){
							
							time = 0;
							rigidbody2D.velocity = BAvel;
							state = "BA";
						
						}
			
					break;
			
			case "BA":
			
					time = time + Time.deltaTime;
					
					if (time >= moveTimeBA){
							
							time = 0;
							rigidbody2D.velocity = Vector2.zero;
							state = "onA";
						
						}
					
					break;
					
		}
		
	}
	
	public virtual void Activate (){
		
		if (state == "pause") state = "onA";
		
	}
	
}
