/*
 * Fades and zooms an object in after delay, holds it, then zooms it out while fading, and finally
 * loads the scene named escena. SetIn and SetOut only set target values, and Update eases the
 * object toward them.
 */
using System;
using UnityEngine;

[Serializable]
public class intro : MonoBehaviour
{
	public float speed = 1;
	public float pauseTime = 1;
	public float delay = 1;
	public String escena;
	public bool zoom = true;
	private bool _active;
	private Vector3 newScale;
	private Color newColor;
	private Vector3 initTam;

	public virtual void Start()
	{
		renderer.material.color = new Color( 1, 1, 1, 0 );
		if ( zoom ) transform.localScale = new Vector3( 0.2F, 0.2F, 0.2F );
		initTam = transform.localScale;
		Invoke( "SetIn", delay );
	}

	public virtual void Update()
	{
		if ( _active )
		{
			// Each frame covers speed·deltaTime of the remaining gap. At speed 1 and 60 fps, that
			// is about 1.7% per frame, so the change slows as it nears the target.
			if ( zoom ) transform.localScale = Vector3.Lerp( transform.localScale, newScale, speed * Time.deltaTime );
			renderer.material.color = Color.Lerp( renderer.material.color, newColor, speed * Time.deltaTime );
		}
	}

	public virtual void SetIn()
	{
		_active = true;
		{
			newColor = new Color( 1, 1, 1, 1 );
			newScale = new Vector3( 0.3f, 0.3f, 0.3f );
			Invoke( "SetOut", pauseTime );
		}
	}

	public virtual void SetOut()
	{
		{
			newScale = new Vector3( 5, 5, 5 );
			newColor = new Color( 1, 1, 1, 0 );
			// The scene loads one second after the fade-out begins, whatever speed is set to.
			Invoke( "LoadMenu", 1 );
		}
	}

	public virtual void LoadMenu()
	{
		// When escena is empty, the object stays faded and no scene loads.
		if ( ("" != escena) )
		{
			Application.LoadLevel( escena );
		}
	}

	public virtual void Main()
	{
	}
}
