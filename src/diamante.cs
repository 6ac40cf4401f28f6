/*
 * Runs a diamond that falls with a flickering random colour, bounces up to twice on the floor at y
 * = -0.3 and is removed below y = -1. Clicking it while in play doubles the coin total and grows
 * it until it vanishes. Kill makes it drop straight down and off screen.
 */
using UnityEngine;

[System.Serializable]
public class diamante : MonoBehaviour
{
	public AudioClip snd_coger;
	public AudioClip snd_bote;
	public GameObject score;
	int bote = 0;
	Vector2 vel;
	private string state = "play";
	
	// Use this for initialization
	public virtual void Start ()
	{
		this.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
		
		// Spawning right of centre sends the diamond left, and spawning left sends it right.
		if(this.transform.position.x > 0)
		vel = new Vector2(Random.Range(-0.4f, -0.1f), 0);
		else
		vel = new Vector2(Random.Range(0.1f, 0.4f), 0);
		
	}
	
	// Update is called once per frame
	public virtual void FixedUpdate ()
	{
		switch(state)
		{
			case "play":
				vel.y -= 1 * Time.deltaTime;
				Vector3 posicion = this.transform.position;
				posicion.x = this.transform.position.x + vel.x * Time.deltaTime;
				this.transform.position = posicion;
				posicion.y = this.transform.position.y + vel.y * Time.deltaTime;
				this.transform.position = posicion;
				this.renderer.material.color = new Color(Random.Range(0.5f,1f),Random.Range(0.5f,1f),Random.Range(0.5f,1f),1);
				// Each of the first two floor hits keeps two thirds of the speed, so a fall at
				// -0.9 rebounds at 0.6. After that the diamond falls through the floor.
				if(this.transform.position.y < -0.3f && bote < 2)
				{
					posicion = this.transform.position;
					posicion.y = -0.3f;
					this.transform.position = posicion;
					vel.y = -vel.y / 1.5f;
					this.audio.PlayOneShot(snd_bote);
					bote ++;
				}
				if(this.transform.position.y < -1)
				Destroy(this.gameObject);
			break;
			case "get":
				Vector3 escala = this.transform.localScale;
				// Width grows 0.06 per second from 0.01 and height copies it, so after about a
				// third of a second it passes 0.03 and the diamond is destroyed.
				escala.x = this.transform.localScale.x + 0.06f * Time.deltaTime;
				this.transform.localScale = escala;
				escala.y = this.transform.localScale.x;
				this.transform.localScale = escala;
				if(this.transform.localScale.x > 0.03f)
				Destroy(this.gameObject);
			break;
			case "death":
				vel.y -= 1 * Time.deltaTime;
				Vector3 posicionCaida = this.transform.position;
				posicionCaida.y = this.transform.position.y + vel.y * Time.deltaTime;
				this.transform.position = posicionCaida;
				if(this.transform.position.y < -1)
				Destroy(this.gameObject);
			break;
			
		}
	}
	
	public virtual void OnMouseDown() 
	{
		// Only a diamond still in play counts, so repeated clicks during the grow-out do not
		// double the coins again.
		if(state == "play")
		{
			state = "get";
			this.audio.PlayOneShot(snd_coger);
			G.coins = G.coins * 2;
			GameObject score1 = (GameObject)Instantiate(score, this.transform.position, Quaternion.identity);
			score1.SendMessage("SetScore","x2");
		}
	}
	
	public virtual void Kill()
	{
		state = "death";
	}
	public virtual void Main() {}
}
