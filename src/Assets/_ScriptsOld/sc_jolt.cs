/*
 * Shows a small flash that starts at a random angle and a scale of 0.2. It spins at a random rate
 * of up to 12 degrees per game-speed unit in either direction and destroys itself after 6 units.
 */
using UnityEngine;

public class sc_jolt : MonoBehaviour
{
	private float rot;
	
	private float spin;
	
	private float life;
	
	public sc_jolt()
	{
		this.life = 6f;
	}
	
	private void  Start ()
	{
		this.rot = Random.Range(0, 360);
		this.spin = Random.Range(- 12f, 12f);
		this.transform.eulerAngles = new Vector3(0f, 0f, this.rot);
		this.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
	}
	
	private void  FixedUpdate ()
	{
		this.rot += this.spin*glob.gamespeed;
		this.life -= glob.gamespeed;
		this.transform.eulerAngles = new Vector3(0f, 0f, this.rot);
		if (this.life <= 0f) {
			Object.Destroy(gameObject);
		}
	}
}
