using UnityEngine;

[System.Serializable]
public class blink_object : MonoBehaviour
{
	public float waitTime;
	public float reboundValue;
	private float rebound;
	private float grade;
	private float feedbackCountDown;
	private bool feedbackIsOn;
	
	public blink_object ()
	{
		waitTime = 2;
		reboundValue = 0.2f;
	}
	
	public virtual void Start ()
	{
		// Random first delay so objects sharing waitTime don't pulse together.
		feedbackCountDown = Random.Range(0f , waitTime);
	}
	
	public virtual void Update ()
	{
		if (feedbackCountDown > 0) //count down as long as there is some time left
			feedbackCountDown -= Time.deltaTime;
		else if (!feedbackIsOn)  { //if time is 0 and feedback is inactive, reinitialize variables
			grade = 0;
			rebound = reboundValue;
			feedbackIsOn = true;
		}
		if (feedbackIsOn)	{ //if feedback is active
			// x and y get the same scale. The cosine swing shrinks as rebound drops 0.01 per
			// frame, not per second: from 0.2 that takes about 20 frames.
			float scale = 1 + Mathf.Cos(grade) * rebound;
			Vector3 localScale = transform.localScale;
			localScale.x = scale;
			transform.localScale = localScale;
			
			scale = transform.localScale.x;
			localScale = transform.localScale;
			localScale.y = scale;
			transform.localScale = localScale;
			grade += 30 * Time.deltaTime;
			if (rebound > 0) rebound -= 0.01f;
			else  { //rebound is 0
				feedbackIsOn = false;
				feedbackCountDown = waitTime;
			}
		}
	}
}
