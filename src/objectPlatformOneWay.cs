/*
 * Switches a platform's collider on or off on request.
 */
using UnityEngine;

public class objectPlatformOneWay : MonoBehaviour {
	
	public bool colision;
	
	public objectPlatformOneWay(){		
	
		
	}
	
	public virtual void CollisionOnOff (float y){	
		
		// A platform above the given y is disabled (platform at 2, y 1); otherwise it is enabled,
		// and colision mirrors the result.
		if (transform.position.y > y) transform.collider2D.enabled = false;
		else transform.collider2D.enabled = true;
		
		colision = transform.collider2D.enabled;
		
	}
	
	public virtual void CollisionOn (){	
		
		transform.collider2D.enabled = true;
		
	}
	
	public virtual void CollisionOff (){	
		
		transform.collider2D.enabled = false;
		
	}
	
}
