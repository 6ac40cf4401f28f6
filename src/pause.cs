/*
 * Holds a private ts value of 1 beside empty Start and OnMouseUp handlers.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : UnityEngine.MonoBehaviour
{
	private float ts = 1f;

	public void Start()
	{
		
	}

	public void OnMouseUp()
	{
	}

}
