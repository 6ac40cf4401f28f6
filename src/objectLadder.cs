/*
 * Moves a given transform to the target's x and y, leaving its z unchanged.
 */
using UnityEngine;

public class objectLadder : MonoBehaviour {
	
	public GameObject target;
	
	public objectLadder(){		
		
	}
	
	public virtual void Move (Transform go){	
		
		Vector3 pos = go.position;
		pos.x = target.transform.position.x;
		go.position = pos;
		pos = go.position;
		pos.y = target.transform.position.y;
		go.position = pos;
		
	}
}
