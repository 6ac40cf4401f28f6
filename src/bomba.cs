/*
 * Runs a bomb that drops into the scene, bounces once on the floor at y = -0.3 and then explodes.
 * Clicking it explodes it early and halves the coin total. Kill lets another object explode it at
 * once.
 */
using UnityEngine;

[System.Serializable]
public class bomba : MonoBehaviour
{
	public GameObject explosion;
	int bote = 0;
	Vector2 vel;
	public GameObject score;
	
	// Use this for initialization
	public virtual void Start ()
	{
		this.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
		
		// A bomb that starts right of centre drifts left, and one that starts left drifts right,
		// so it heads toward the middle.
		if(this.transform.position.x > 0)
		vel = new Vector2(Random.Range(-0.4f, -0.1f), 0);
		else
		vel = new Vector2(Random.Range(0.1f, 0.4f), 0);
		
	}
	
	// Update is called once per frame
	public virtual void FixedUpdate ()
	{
		vel.y -= 0.75f * Time.deltaTime;
		Vector3 posicion = this.transform.position;
		posicion.x = this.transform.position.x + vel.x * Time.deltaTime;
		this.transform.position = posicion;
		posicion.y = this.transform.position.y + vel.y * Time.deltaTime;
		this.transform.position = posicion;
		if(this.transform.position.y < -0.3f)
		{
			if(bote < 1)
			{
				// The first floor hit reflects the fall speed at two thirds strength, so -0.6
				// becomes 0.4, and pins the bomb to the floor. The next hit explodes it.
				vel.y = -vel.y / 1.5f;
				bote ++;
				posicion = this.transform.position;
				posicion.y = -0.3f;
				this.transform.position = posicion;
			}
			else
			{
				Destroy(this.gameObject);
				// Destroy takes effect at the end of the frame, so the position can still be read
				// here.
				Instantiate(explosion, this.transform.position, Quaternion.identity);
			}
		}
	}
	
	public virtual void OnMouseDown() 
	{
		Destroy(this.gameObject);
		Instantiate(explosion, this.transform.position, Quaternion.identity);
		G.coins /= 2;
		GameObject score1 = (GameObject)Instantiate(score, this.transform.position, Quaternion.identity);
		// The spawned score popup shows 1/2 to mark the halved coins.
		score1.SendMessage("SetScore","1/2");
	}
	
	public virtual void Kill()
	{
		Destroy(this.gameObject);
		Instantiate(explosion, this.transform.position, Quaternion.identity);
	}
	public virtual void Main() {}
}
