using System;
using UnityEngine;
	
[Serializable]
public class objectTile : MonoBehaviour
{
    public AudioClip snd_abre;//sonido al abrir la puerta

    public AudioClip snd_cierra;//sonido al cerrar la puerta

    public GameObject trapGate;//el objeto abre/cierra invocado a través del objetoPuente
    
    public float openTime = 0.5f;

    public float closeTime = 0.5f;

    public bool open;//si es que damos la posibilidad de que se abra o inicie abierta
    
    public bool abierta;

    public GameObject target;//objetivo para mover el objeto en vez de activar su collider.

    private float time;
		
		

	public void Start ()
	{
		if (trapGate)
		{
			if (open)
			{
				abierta = true;
				Vector3 scale = trapGate.transform.localScale;
				scale.y = 0;
				trapGate.transform.localScale = scale;
			}
			else
			{
				Vector3 scale = trapGate.transform.localScale;
				scale.y = 1.4f;
				trapGate.transform.localScale = scale;
				abierta = false;
			}
		}
	}

	public void Update ()
	{
		if (trapGate)
		{
			time +=Time.deltaTime;
			
			if (abierta)
			{
				Vector3 scale = trapGate.transform.localScale;
				// Each frame moves a quarter of the remaining distance toward 0, so 1.4 becomes
				// 1.05 and then about 0.79, easing in without quite reaching zero.
				scale.y =scale.y+(0-scale.y)/4;
				trapGate.transform.localScale = scale;
				if (time<openTime)
				{
					
				}
				else
				{
					// The timer resets only on a state change, so each phase lasts at least
					// openTime or closeTime from its start.
					time = 0;
					abierta = false;
					// The close sound plays once when the gate begins closing, not while it moves.
					audio.PlayOneShot(snd_cierra);
				}
			}
			else
			{
				Vector3 scale = trapGate.transform.localScale;
				// Eases toward 1.4, the closed height set in Start.
				scale.y =scale.y+(1.4f-scale.y)/4;
				trapGate.transform.localScale = scale;
				if (time<closeTime)
				{
					
				}
				else
				{
					time = 0;
					abierta = true;
					audio.PlayOneShot(snd_abre);
				}
			}
			
			// Open follows the visible height: it turns true only after the gate drops below 0.5,
			// partway through opening.
			if (trapGate.transform.localScale.y>=0.5f)
			{
				open = false;
			}
			else
			{
				open = true;
			}
			
		}
	}
	
	public void Move (Transform go)
	{
		// Only x and y are copied, so the moved object keeps its own z depth.
		if (target)
		{
			Vector3 position = go.position;
			position.x = target.transform.position.x;
			position.y = target.transform.position.y;
			go.position = position;
		}
	}
}
