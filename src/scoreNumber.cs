/*
 * A floating score label that shrinks its scale a hundredfold on start. It then rises at 0.5 units
 * per second while fading over about one second, and destroys itself. SetScore sets its text.
 */
using UnityEngine;

public class scoreNumber : MonoBehaviour {
	
	public TextMesh texto;
	
	private float alfa;
	
	
	public scoreNumber(){
		
		alfa = 1.0f;
		
	}
	
	public virtual void Start (){	
		
		Vector3 scale = transform.localScale;
		scale.x = scale.x / 100;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = scale.y / 100;
		transform.localScale = scale;
		
	}
	
	public virtual void Update (){	
		
		if (alfa > 0) alfa = alfa - Time.deltaTime;
		else Destroy (gameObject);
		
		renderer.material.color = new Color(1,1,1,alfa);
		
		Vector3 pos = transform.position;
		pos.y = pos.y + 0.5f * Time.deltaTime;
		transform.position = pos;
		
	}
	
	public virtual void SetScore (string s){	
		
		texto.text = s;
		
	}
	
}
