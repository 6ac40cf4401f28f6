/*
 * Moves a background against the player so it appears to scroll. While the player's state is
 * "play", its velocity mirrors the player's, with x scaled by xMultiply; otherwise it stops.
 */
using UnityEngine;

public class objectScroll : MonoBehaviour {
	
	public GameObject player;
	
	public float xMultiply;
	
	private player ps;
	
	public objectScroll(){
		
		xMultiply = 1;
		
	}
	
	public virtual void Start (){	
		
		ps = (player as GameObject).GetComponent("player") as player;
		
	}
	
	public virtual void FixedUpdate (){	
		
		Vector2 velocity;
		
		if (ps.state == "play") {
			
			velocity = rigidbody2D.velocity;
			// With xMultiply 0.5, a player x speed of 4 gives -2.
			velocity.x = -player.rigidbody2D.velocity.x * xMultiply;
			rigidbody2D.velocity = velocity;
			velocity = rigidbody2D.velocity;
			velocity.y = -player.rigidbody2D.velocity.y;
			rigidbody2D.velocity = velocity;
			
			}
		else {
			
			velocity = rigidbody2D.velocity;
			velocity.x = 0;
			rigidbody2D.velocity = velocity;
			velocity = rigidbody2D.velocity;
			velocity.y = 0;
			rigidbody2D.velocity = velocity;
			
			}
		
	}
	
}
