/*
 * Sends a flame straight toward the world origin from where it spawns, turned to face its
 * direction of travel. It moves 3.5 units per game-speed unit and destroys itself after 5 units.
 */
using UnityEngine;

public class sc_KOflame : MonoBehaviour
{
	private float angle;
	
	private float speed;
	
	private float life;
	
	public sc_KOflame()
	{
		this.life = 5f;
	}
	
	private void  Start ()
	{
		this.speed = 3.5f;
		Vector3 pos = this.transform.position;
		// Taking Atan2 of the negated position points toward the origin. For example, spawning at
		// (10, 0) gives an angle of pi, so the flame moves along negative x.
		this.angle = Mathf.Atan2(- pos.y, - pos.x);
		this.transform.eulerAngles = new Vector3(0f, 0f, this.angle*Mathf.Rad2Deg);
	}
	
	private void  FixedUpdate ()
	{
		this.transform.position = new Vector3(this.transform.position.x + (Mathf.Cos(this.angle)*this.speed*glob.gamespeed), this.transform.position.y + (Mathf.Sin(this.angle)*this.speed*glob.gamespeed), this.transform.position.z);
		this.life -= glob.gamespeed;
		if (this.life < 0f) {
			Object.Destroy(gameObject);
		}
	}
}
