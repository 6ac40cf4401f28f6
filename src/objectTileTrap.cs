using System;
using UnityEngine;
	
[Serializable]
public class objectTileTrap : MonoBehaviour
{
    public GameObject openTrap;//el objeto abre/cierra invocado a través del objetoPuente
    
    public float openTime = 0.5f;

    public float closeTime = 0.5f;

    public bool open;//si es que damos la posibilidad de que se abra o inicie abierta

    public GameObject target;//objetivo para mover el objeto en vez de activar su collider.

    private float time;
		
		

	public void Start ()
	{
		if (openTrap)
		{
			// Open sets the starting phase; the renderer is switched again each frame after this.
			if (open)
				openTrap.renderer.enabled = true;
			else
				openTrap.renderer.enabled = false;
		}
	}

	public void Update ()
	{
		if (openTrap)
		{
			time +=Time.deltaTime;
			
			if (open)
			{
				// Only the renderer toggles; any collider on openTrap stays as it is.
				openTrap.renderer.enabled = true;
				
				if (time<openTime)
				{
				}
				else
				{
					// A zero openTime or closeTime still shows each phase for one frame before
					// switching.
					time = 0;
					open = false;
				}
			}
			else
			{
				openTrap.renderer.enabled = false;
				if (time<closeTime)
				{
				}
				else
				{
					time = 0;
					open = true;
				}
			}
		}
	}
	
	public void Move (Transform go)
	{
		if (target)
		{
			Vector3 position = go.position;
			position.x = target.transform.position.x;
			position.y = target.transform.position.y;
			go.position = position;
		}
	}
}
