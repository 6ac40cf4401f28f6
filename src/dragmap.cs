/*
 * Lets the player drag the map with the mouse and clamps its world position every frame to a fixed
 * rectangle. OnMouseDown stores the gap between the object and the cursor's world point, and
 * OnMouseDrag reapplies it so the grabbed point stays under the cursor. Update pulls x into
 * -2185..-215 and y into an aspect-dependent range.
 */
using UnityEngine;

[System.Serializable]
public class dragmap : MonoBehaviour
{
	
	private Vector3 offset;
	private Vector3 screenPoint;
	public Camera cam;
	
	public dragmap ()
	{
	}
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		// The second test covers the first, so any aspect of 1.5 or more uses y 120..200 and
		// narrower screens use 143..177.
		if (cam.aspect >= 1.6f || cam.aspect >= 1.5f) { //largo
			if (transform.position.x > -215) {
				Vector3 pos = transform.position;
				pos.x = -215;
				transform.position = pos;
			}
			if (transform.position.x < -2185) {
				Vector3 pos2 = transform.position;
				pos2.x = -2185;
				transform.position = pos2;
			}
			if (transform.position.y > 200) {
				Vector3 pos3 = transform.position;
				pos3.y = 200;
				transform.position = pos3;
			}
			if (transform.position.y < 120) {
				Vector3 pos4 = transform.position;
				pos4.y = 120;
				transform.position = pos4;
			}
			
		} else { //corto
			if (transform.position.x > -215) {
				Vector3 pos = transform.position;
				pos.x = -215;
				transform.position = pos;
			}
			if (transform.position.x < -2185) {
				Vector3 pos2 = transform.position;
				pos2.x = -2185;
				transform.position = pos2;
			}
			if (transform.position.y > 177) {
				Vector3 pos3 = transform.position;
				pos3.y = 177;
				transform.position = pos3;
			}
			if (transform.position.y < 143) {
				Vector3 pos4 = transform.position;
				pos4.y = 143;
				transform.position = pos4;
			}
		}
	}
	
	 
	public virtual void OnMouseDown () {
		// screenPoint.z keeps the object's depth so the drag maps the cursor into the map's own
		// plane.
		screenPoint = cam.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}
	
	public virtual void OnMouseDrag () {
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
    	Vector3 cursorPosition = cam.ScreenToWorldPoint(cursorPoint) + offset;
        transform.position = cursorPosition;
	}
}
