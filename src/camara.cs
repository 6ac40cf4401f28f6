/*
 * Fits an orthographic camera to the screen shape at start and then shakes it vertically on
 * request. Start scales textura and, from zoom (1 to 3) and the aspect ratio, picks
 * orthographicSize and, with yCorrection, a y position, which it stores in posIniY. Update copies
 * the G._sonido flag into the global listener volume, and while vibracion is positive it swings y
 * around posIniY; Vibra sets that amplitude.
 */
using System;
using UnityEngine;

[Serializable]
public class camara : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Only 1, 2 and 3 are handled; any other value leaves textura scale, camera size and position
	/// as set in the scene.
	/// </summary>
	public int zoom = 1;
	public bool yCorrection = true;
	public UnityEngine.GameObject textura;
	private float vibracion;
	private float vang;
	private float posIniY;

	public void Start()
	{
		RenderSettings.ambientLight = Color.white;

		// Texture scales 0.5, 0.75 and 1 match the 1 : 1.5 : 2 ratio of the sizes chosen below,
		// for example 96, 144 and 192 on narrow screens.
		int textureZoom = zoom;
		if (textureZoom == 1)
		{
			Vector3 scale = textura.transform.localScale;
			scale.x = 0.5f;
			textura.transform.localScale = scale;
			scale = textura.transform.localScale;
			scale.y = 0.5f;
			textura.transform.localScale = scale;
		}
		else if (textureZoom == 2)
		{
			Vector3 scale = textura.transform.localScale;
			scale.x = 0.75f;
			textura.transform.localScale = scale;
			scale = textura.transform.localScale;
			scale.y = 0.75f;
			textura.transform.localScale = scale;
		}
		else if (textureZoom == 3)
		{
			Vector3 scale = textura.transform.localScale;
			scale.x = 1;
			textura.transform.localScale = scale;
			scale = textura.transform.localScale;
			scale.y = 1;
			textura.transform.localScale = scale;
		}


		// 16:9 (1.78) and 16:10 (1.6) take this branch, 3:2 (1.5) takes the next one, and 4:3
		// (1.33) falls to the last.
		if (camera.aspect >= 1.6F)
		{
			int wideZoom = zoom;
			if (wideZoom == 1)
			{
				camera.orthographicSize = 80;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 0;
					transform.position = position;
				}
			}
			else if (wideZoom == 2)
			{
				camera.orthographicSize = 120;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 0;
					transform.position = position;
				}
			}
			else if (wideZoom == 3)
			{
				camera.orthographicSize = 160;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 0;
					transform.position = position;
				}
			}
		}
		else if (camera.aspect >= 1.5F)
		{
			int mediumZoom = zoom;
			if (mediumZoom == 1)
			{
				camera.orthographicSize = 86;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 6;
					transform.position = position;
				}
			}
			else if (mediumZoom == 2)
			{
				camera.orthographicSize = 128;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 8;
					transform.position = position;
				}
			}
			else if (mediumZoom == 3)
			{
				camera.orthographicSize = 171;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 0;
					transform.position = position;
				}
			}
		}
		else
		{
			int narrowZoom = zoom;
			if (narrowZoom == 1)
			{
				camera.orthographicSize = 96;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 16;
					transform.position = position;
				}
			}
			else if (narrowZoom == 2)
			{
				camera.orthographicSize = 144;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 24;
					transform.position = position;
				}
			}
			else if (narrowZoom == 3)
			{
				camera.orthographicSize = 192;
				if (yCorrection) 
				{
					Vector3 position = transform.position;
					position.y = 32;
					transform.position = position;
				}
			}
		}	
		// Recorded after the corrections so the shake in Update centres on the fitted position,
		// not the scene one.
		posIniY = transform.position.y;
	}

	public void Update()
	{
		if (G._sonido) AudioListener.volume = 1f;
		else AudioListener.volume = 0;

		// Example: Vibra(2) gives amplitude 0.1, which falls by 0.15 per second and so lasts about
		// 0.67 s while the phase turns 30 radians per second.
		if (vibracion > 0)
		{
			vibracion -= 0.15f * Time.deltaTime;
			vang += 30 * Time.deltaTime;
			Vector3 position = transform.position;
			position.y = posIniY + (Mathf.Cos(vang) * vibracion);
			transform.position = position;
		}
		else
		{
			// With no shake, y goes back to where Start put it and the phase resets.
			vang = 0;
			Vector3 position = transform.position;
			position.y = posIniY;
			transform.position = position;
		}
	}

	public void Vibra(float v)
	{

		vibracion = v / 20f;
	}

}
