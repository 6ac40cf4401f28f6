/*
 * Animates a popup's vertical scale: Start hides it at y scale 0, and each change call resets the
 * animation values and toggles between opening with a fading wobble and closing by shrinking.
 */
using UnityEngine;

[System.Serializable]
public class popup_opcionesInOut : MonoBehaviour
{
	private bool estado;
	private float amplitude;
	private float speed;
	private float angle;
	private float gra;

	public popup_opcionesInOut ()
	{
		amplitude = 160f;
		speed = 0.25f;
	}
	
	public virtual void Start ()
	{
		Vector3 localScale = transform.localScale;
		localScale.y = 0;
		transform.localScale = localScale;
	}
	
	public virtual void Update ()
	{
		if (estado) {
		Vector3 localScale = transform.localScale;
		// Amplitude 160 swings the scale by up to 1.6 around 1, shrinking about a tenth per frame
		// at 60 fps.
		localScale.y = 1 + Mathf.Sin(angle) * (amplitude * 0.01f);
		transform.localScale = localScale;

		amplitude += (0 - amplitude) / 10f * 60 * Time.deltaTime;
		angle += speed * 60 * Time.deltaTime;
		} else {
			Vector3 localScale = transform.localScale;
			// With gra at -32 the popup first grows by 0.16 before shrinking as gra eases toward
			// 64; the scale is clamped at 0.
			localScale.y = transform.localScale.y - (gra * 0.005f);
			transform.localScale = localScale;
			gra += (64 - gra) / 20f * 60 * Time.deltaTime;
			if (transform.localScale.y < 0) {
				float scale2 = 0;
				Vector3 localScale2 = transform.localScale;
			localScale2.y = scale2;
			transform.localScale = localScale2;
			}
		}
	}
	
	public virtual void change ()
	{
		estado = !estado;
		amplitude = 160f;
		speed = 0.25f;
		angle = 0;
		gra = -32;
	}
}
