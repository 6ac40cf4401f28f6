/*
 * Spawns a tiny firework, gives its audio a random pitch between 0.25 and 1.1, and destroys it one
 * second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fuegoArtificial : MonoBehaviour
{
	
	// Use this for initialization
	public virtual IEnumerator Start()
	{
		this.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
		this.audio.pitch = Random.Range(0.25f,1.1f);
		yield return new WaitForSeconds(1);
		Kill();
	}
	
	public virtual void Kill()
	{
		Destroy(this.gameObject);
	}
	public virtual void Main() {}
}
