/*
 * Keeps a platform opaque until Disolve is called. It then fades out at disolveVelocity alpha per
 * second and disables the collider.
 */
using UnityEngine;

public class objectPlatformDisolve : MonoBehaviour {
	
	public float disolveVelocity;
	
	private string state;
	
	private float alpha;
	
	
	public objectPlatformDisolve(){
		
		disolveVelocity = 1;
		state = "pause";
		alpha = 1;
		
	}
	
	public virtual void Update (){	
		
		switch(state){
			
			case "disolve":
				
				alpha = alpha - disolveVelocity * Time.deltaTime;
				
				// At the default speed of 1 it vanishes in about a second, and alpha is clamped to
				// 0.
				if (alpha <= 0){
					state = "disolved";
					alpha = 0;
					transform.collider2D.enabled = false;
				}
				
				break;
			
			default:
				
				break;
			
		}
		
		renderer.material.color = new Color(1,1,1,alpha);
		
	}
	
	public virtual void Disolve (){	
		
		print("disolve");
		
		state = "disolve";
		
	}
	
}
