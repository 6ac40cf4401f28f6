/*
 * Fades out a cloud. Two seconds after start, or on Open, it eases its scale toward one unit
 * larger and its alpha toward zero. It turns off its 2D collider once it is more than half
 * transparent.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class nube : MonoBehaviour
{
	private Vector2 dest;
	private string state = "close";
	private float alfa = 1;
	
	public virtual IEnumerator Start()
	{
		dest.x = this.transform.localScale.x + 1;
		dest.y = this.transform.localScale.y + 1;
		
		yield return new WaitForSeconds(2);
		state = "open";
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		if(state == "open")
		{
			Vector3 escala = this.transform.localScale;
			// Each step closes the gap by deltaTime's share, about 1.7 percent per frame at 60
			// frames a second, so the change slows as it nears the target.
			escala.x = this.transform.localScale.x + (dest.x - this.transform.localScale.x) * Time.deltaTime;
			this.transform.localScale = escala;
			escala.y = this.transform.localScale.y + (dest.y - this.transform.localScale.y) * Time.deltaTime;
			this.transform.localScale = escala;
			
			alfa += (0 - alfa) * Time.deltaTime;
			Color color = this.renderer.material.color;
			color.a = alfa;
			this.renderer.material.color = color;
			if(alfa < 0.5f) this.collider2D.enabled = false;
		}
		else if(state == "close")
		{
		}
	}
	public virtual void Open() { state = "open"; }
	public virtual void Close() {}
	public virtual void Main() {}
}
