/*
 * Moves a given transform onto the target's x and y position, doing nothing when no target is set.
 */
using System;
using UnityEngine;
	
[Serializable]
public class objectTunnel : MonoBehaviour
{
    public GameObject target;//objetivo para mover el objeto.

    public void Start () {}

	public void Move (Transform go)
	{
		if (target)
		{
			Vector3 position = go.position;
			// Only x and y are copied, so the moved object keeps its own z depth.
			position.x = target.transform.position.x;
			position.y = target.transform.position.y;
			go.position = position;
		}
	}
}
