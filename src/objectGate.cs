/*
 * Slides a gate between its own starting position and a target's position. Ready must run before
 * FixedUpdate so that both positions are recorded. SwitchOn counts locks and opens the gate once
 * the count reaches doorLocks, while SwitchOff decrements the count and closes it. Start tags the
 * gate as deadly or as a bouncer.
 */
using UnityEngine;

public class objectGate : MonoBehaviour {
	
	public AudioClip snd_abre;
	public AudioClip snd_cierra;
	
	public bool open;
	public GameObject target;
	public bool death;
	public int doorLocks ;

	private int doorLocksOpen;
	
	private Vector3 _open;
	private Vector3 _close;
	
	
	public objectGate(){
		
		doorLocks = 1;
		
	}
	
	public virtual void Start (){		
		
		if (death) transform.tag = "death";
		else transform.tag = "bouncer";
		
	}
	
	public virtual void Ready (){	
		
		_open = target.transform.position;
		_close = transform.position;
		
	}
	
	public virtual void FixedUpdate (){	
		
		Vector3 pos;
		
		if (open){
			
					// Each axis moves a tenth of the remaining distance per step and stops once it
					// is within 0.001.
					if (Mathf.Abs(transform.position.y - _open.y) > 0.001f){
						pos = transform.position;
						pos.y = pos.y + (_open.y - pos.y)/10;
						transform.position = pos;
					}
					if (Mathf.Abs(transform.position.x - _open.x) > 0.001f){
						pos = transform.position;
						pos.x = pos.x + (_open.x - pos.x)/10;
						transform.position = pos;
					}
			}
		else{
			
					if (Mathf.Abs(transform.position.y - _close.y) > 0.001f){
						pos = transform.position;
						pos.y = pos.y + (_close.y - pos.y)/10;
						transform.position = pos;
					}
					if (Mathf.Abs(transform.position.x - _close.x) > 0.001f){
						pos = transform.position;
						pos.x = pos.x + (_close.x - pos.x)/10;
						transform.position = pos;
					}
					
			}
		
	}
	
	public virtual void SwitchOn (){	
		
		doorLocksOpen++;
		
		if (doorLocksOpen >= doorLocks) {
		
				open = true;
				audio.PlayOneShot (snd_abre);
			
		}
		
	}
	
	public virtual void SwitchOff (){	
		
		doorLocksOpen--;
		
		// Any single SwitchOff closes the gate, even if the remaining count still meets doorLocks.
		open = false;
		audio.PlayOneShot (snd_cierra);
		
	}
	
}
