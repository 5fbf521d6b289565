/*
 * Starts a card at a random angle, spins it on all three axes, drifts it sideways and down each
 * tick, and destroys it when life drops below 0.
 */
using UnityEngine;

public class CardFlow : MonoBehaviour
{
	
	float rotx;
	float roty;
	float rotz;
	float speed;
	float xspeed;
	float yspeed;
	float life = 120;
	
	
	void Start()
	{
		rotx = Random.Range(0,360);
		roty = Random.Range(0,360);
		rotz = Random.Range(0,360);
		speed = Random.Range(-15,15);
		xspeed = Random.Range(-0.2f,0.2f);
		// yspeed lies in -0.2..-0.1, so every card sinks.
		yspeed = -0.1f - Random.Range(0,0.1f);
		
		
		transform.eulerAngles = new Vector3(rotx,roty,rotz);
	}
	
	
	void FixedUpdate ()
	{
		rotx = rotx + glob.gamespeed;
		roty = roty + glob.gamespeed;
		rotz = rotz + glob.gamespeed;
		
		
		transform.position += new Vector3(xspeed * glob.gamespeed * 0.5f, yspeed * glob.gamespeed * 0.5f, 0);
		
		transform.eulerAngles = new Vector3(rotx,roty,rotz);
		
		// At gamespeed 1, life 120 first goes negative on the 121st tick.
		life = life - glob.gamespeed;
		if (life < 0)
		{
			Destroy (this.gameObject);
		}
	}
}
