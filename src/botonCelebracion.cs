/*
 * Slides a button up into place. Ready stores its resting height and drops it one unit. After
 * Activate, each frame closes a tenth of the gap back to that height.
 */
using UnityEngine;

[System.Serializable]
public class botonCelebracion : MonoBehaviour
{
	public float posY;
	private bool inactive = true;
	
	public virtual void Ready() 
	{
		posY = this.transform.position.y;
		Vector3 posicion = this.transform.position;
		posicion.y = this.transform.position.y - 1;
		this.transform.position = posicion;
	}
	
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(!inactive)
		{
			Vector3 posicion = this.transform.position;
			posicion.y = this.transform.position.y + (posY - this.transform.position.y) / 10f;
			this.transform.position = posicion;
		}
		
	}
	
	public virtual void Activate()
	{
		// Activate only ever clears the flag, so later calls change nothing.
		if(inactive)
		inactive = false;
	}
	
	public virtual void OnMouseUp()
	{
	}
	public virtual void Main() {}
}
