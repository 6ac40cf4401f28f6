/*
 * Turns on the renderers of huella1 to huella3 and their shadow objects according to a star count.
 */
using UnityEngine;

[System.Serializable]
public class info_huellas : MonoBehaviour
{
	public GameObject huella1;
	public GameObject huella1Sombra;
	public GameObject huella2;
	public GameObject huella2Sombra;
	public GameObject huella3;
	public GameObject huella3Sombra;
	
	public info_huellas ()
	{
	}
	
	/// <summary>
	/// Counts are cumulative; 3 enables all pairs, 4 or more only the first two, 0 or less none.
	/// Nothing is disabled here.
	/// </summary>
	public virtual void activeStars (int numEstrellas) {
		if (numEstrellas >= 1){
			huella1.renderer.enabled = true;
			huella1Sombra.renderer.enabled = true;
		}
		if (numEstrellas >= 2){
			huella2.renderer.enabled = true;
			huella2Sombra.renderer.enabled = true;
		}
		if (numEstrellas == 3){
			huella3.renderer.enabled = true;
			huella3Sombra.renderer.enabled = true;
		}
	}
}
