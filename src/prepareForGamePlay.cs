using System;
using UnityEngine;
	
[Serializable]
public class prepareForGamePlay : MonoBehaviour
{
	public void  Start ()
{
	// FindObjectsOfTypeAll finds inactive objects too, so inactive ones named colliders are found
	// here.
	var objetos = (Transform[])Resources.FindObjectsOfTypeAll(typeof(Transform));
	for(var i=0;i<objetos.Length;i++)
	{
		if(objetos[i].camera)
		{
			// Dividing by 100 every Start shrinks the size again if this runs twice.
			objetos[i].camera.orthographicSize = (objetos[i].camera.orthographicSize/100);
		}
		if (objetos[i].name.ToLowerInvariant() == "colliders")//logica para activar los colliders solo al comenzar el nivel si ubieran sido previamente borrados para otro nivel
		{
			print("activando "+objetos[i].name.ToLowerInvariant());
			objetos[i].gameObject.SetActive(true);//volvemos a activarlos
		}
	}
	Vector3 scale = transform.localScale;
	scale.x = (transform.localScale.x/100);
	transform.localScale = scale;
	scale = transform.localScale;
	scale.y = (transform.localScale.y/100);
	transform.localScale = scale;
	// DontRequireReceiver lets children without a Ready method skip the message without an error.
	BroadcastMessage("Ready",SendMessageOptions.DontRequireReceiver);
}
}
