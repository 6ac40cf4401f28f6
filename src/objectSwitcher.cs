/*
 * A switch that shows an on or off image and forwards SwitchOn or SwitchOff to a linked object.
 * When onOff is set, Switch flips the state on every call; otherwise it flips only on the first
 * call. MakeSwitch then plays the sound, swaps the images and sends the message.
 */
using UnityEngine;

public class objectSwitcher : MonoBehaviour {	
	
	public GameObject imgOn;
	public GameObject imgOff;
	
	public bool on;
	public bool onOff;		//ON/OFF o keep p*s
	
	public GameObject @object;
	
	private bool changed;
	
	public objectSwitcher(){		
		
	}
	
	public virtual void Start (){		
		
		if (on){
			imgOn.renderer.enabled = true;
			imgOff.renderer.enabled = false;
		}
		else{
			imgOn.renderer.enabled = false;
			imgOff.renderer.enabled = true;
		}
		
	}
	
	public virtual void Update (){	
		
		
		
	}
	
	public virtual void MakeSwitch (){	
		
		audio.Play();
		
		if (on){
			
			imgOn.renderer.enabled = true;
			imgOff.renderer.enabled = false;
			
			// The message is sent only if an object is linked.
			if (@object) @object.SendMessage("SwitchOn");
			
			}
		else{
			
			imgOn.renderer.enabled = false;
			imgOff.renderer.enabled = true;
			
			if (@object) @object.SendMessage("SwitchOff");
			
			}
		
	}
	
	public virtual void Switch (){	
		
		if (!onOff ){
			
			if (!changed){
				
				changed = true;
				
				on = !on;
				MakeSwitch();
				
				}
			
			}
		else{
			
			on = !on;
			MakeSwitch();
			
			}
		
	}
	
}
