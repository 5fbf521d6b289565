/*
 * Launches a pellet back across the origin from where it spawns, give or take up to 15 degrees. It
 * also falls by 0.1 per game-speed unit, passes its random starting speed of 0.3 to 1 through
 * glob.ScrConnect with a goal of 0 each step, and destroys itself after 120 units.
 */
using UnityEngine;

public class sc_powerpellet : MonoBehaviour
{
	private float speed;
	
	private float angle;
	
	private float life;
	
	public sc_powerpellet()
	{
		this.life = 120f;
	}
	
	private void  Start ()
	{
		this.speed = Random.Range(0.3f, 1f);
		// Adding 180 to the angle of the position vector points the pellet toward the origin.
		this.angle = (Mathf.Rad2Deg*Mathf.Atan2(this.transform.position.y, this.transform.position.x)) + 180 + Random.Range(- 15, 15);
	}
	
	private void  FixedUpdate ()
	{
		this.transform.position = new Vector3(this.transform.position.x + (Mathf.Cos(Mathf.Deg2Rad*this.angle)*this.speed*glob.gamespeed), (this.transform.position.y + (Mathf.Sin(Mathf.Deg2Rad*this.angle)*this.speed*glob.gamespeed)) - (0.1f*glob.gamespeed), 0f);
		this.speed = glob.ScrConnect(this.speed, 0f, 0.016f);
		this.life -= glob.gamespeed;
		if (this.life < 0f) {
			Object.Destroy(gameObject);
		}
	}
}
