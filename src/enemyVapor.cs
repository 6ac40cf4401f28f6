/*
 * Blinking hazard. After Ready, it alternates visibleTime seconds shown and invisibleTime seconds
 * hidden, easing the sprite's y scale halfway toward 1 or 0 each frame. The 2D collider follows
 * visible every frame, and the enemy tag is set or cleared at each switch.
 */
using UnityEngine;


[System.Serializable]
public class enemyVapor : MonoBehaviour{
	public float visibleTime = 0.5f;
	public float invisibleTime = 0.5f;
	public bool visible = true;
	public GameObject sprite;


	private float height = 8f;
	private float time;
	private float iniY;

	private string state = "pause";

	public void Ready(){
		if(visible == false){
			Vector3 scale = sprite.transform.localScale;
			scale.y = 0;
			sprite.transform.localScale = scale;
		}
		state = "play";
	}
	
	public void Update () {
		if(state == "pause") return;

		time += Time.deltaTime;

		if(visible) {
			Vector3 scale = sprite.transform.localScale;
			// The gap halves each frame, so from 0 the scale goes 0.5, 0.75, 0.875.
			scale.y += (1 - scale.y)/2;
			sprite.transform.localScale = scale;
			
			if(time >= visibleTime){
				time = 0;
				visible = false;
				sprite.transform.tag = "Untagged";
			}
		}else {
			Vector3 scale = sprite.transform.localScale;
			scale.y +=(0 - scale.y )/2;
			sprite.transform.localScale = scale;
			
			if(time >= invisibleTime){
				time = 0;
				visible = true;
				sprite.transform.tag = "enemy";
			}
		}
		
		sprite.transform.collider2D.enabled = visible;
	}
}
