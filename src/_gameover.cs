/*
 * Clicking the object's collider loads the scene named "walk".
 */
using System;

[Serializable]
public class _gameover : UnityEngine.MonoBehaviour
{

	public void Start()
	{
		
	}

	public void Update()
	{
		
	}

	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("walk");
	}

}
