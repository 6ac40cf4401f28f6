/*
 * Rotates its object about z by -45 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class loader : MonoBehaviour {

	public void Start () {
	
	}

	public void Update () {
		transform.Rotate(0, 0, Time.deltaTime * -45);
	}
}
