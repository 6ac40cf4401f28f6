/*
 * Alternates a platform between visible and invisible on fixed timers. Its alpha fades toward the
 * current state, while the collider follows the flag immediately.
 */
using UnityEngine;

public class objectPlatformBlink : MonoBehaviour {
	
	public float visibleTime;		// segundos
	public float invisibleTime;		// segundos
	public bool visible;
	
	private float time;
	private float alpha;
	
	public objectPlatformBlink(){
		
		visibleTime = 0.5f;
		invisibleTime = 0.5f;
		visible = true;
		
	}
	
	public virtual void Start (){	
		
		if (visible) alpha = 1;
		else alpha = 0;
		
	}
	
	public virtual void Update (){	
		
		time = time + Time.deltaTime;
		
		if (visible){
			
            // Each frame closes a quarter of the gap, so alpha 0 becomes 0.25, 0.44, 0.58.
            alpha = alpha + (1 - alpha) / 4;
			
			if (time >= visibleTime){
			
					time = 0;
					visible = false;
					
				}
		}
		else {
			
			alpha = alpha + (0 - alpha) / 4;
			
			if (time >= invisibleTime){
			
					time = 0;
					visible = true;
					
				}
			
		}
		
		transform.collider2D.enabled = visible;
		renderer.material.color = new Color(1,1,1,alpha);
		
	}
	
}
