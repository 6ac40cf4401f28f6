/*
 * Raises a flag toward the height yDest. The first time it is raised, it also switches the object
 * named manager into its fireworks state. Until then it stays still.
 */
using UnityEngine;

[System.Serializable]
public class bandera : MonoBehaviour
{
	public GameObject target;
	private string state = "pause";
	private float yDest;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	public virtual void Ready() 
	{
		
	}
	// Update is called once per frame
	public virtual void Update ()
	{
		
		switch(state)
		{
			case "sube":
				Vector3 posicion = this.transform.position;
				// Each frame the flag closes a tenth of the remaining gap, so a move from 1 toward
				// 0 goes 0.9, then 0.81, and so on.
				posicion.y = this.transform.position.y + (yDest - this.transform.position.y) / 10f;
				this.transform.position = posicion;
			break;
		}
	}
	
	public virtual void Sube()
	{
		if(state != "sube")
		{
			state = "sube";
			GameObject manager = GameObject.Find("manager");
			manager.SendMessage("SetState","fireworks");
		}
		
	}
	public virtual void Main() {}
}
