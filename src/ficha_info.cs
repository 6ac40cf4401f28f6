/*
 * Shows a given texture, such as an avatar picture, on the material of fotoObject's MeshRenderer.
 */
using UnityEngine;

[System.Serializable]
public class ficha_info : MonoBehaviour
{
	public GameObject fotoObject;
	
	public ficha_info ()
	{
	}
	
	public virtual void setPicture (Texture avatarPicture) {
		MeshRenderer mesh = fotoObject.GetComponent("MeshRenderer") as MeshRenderer;
		mesh.material.mainTexture = avatarPicture;
	}
}
