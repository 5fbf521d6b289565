/*
 * Moves, grows and fades a slash sprite each physics tick, using tuning values copied from glob
 * when the component is created. It destroys the object once alpha reaches 0 or life drops below
 * 0.
 */
using UnityEngine;

public class AngledSlashEffect : MonoBehaviour
{
	
	float rot;
	float rotx;
	float roty;
	float rotz;
	
	float alpha = glob.FXalpha;
	float speed;
	float alphaspeed = glob.FXalphaspeed;
	float scale = glob.FXscale;
	float growth = glob.FXgrowth;
	float life = glob.FXlife;
	float rotspeed = glob.FXrotspeed;
	float face = glob.FXface;
	
	void Start()
	{
		// The integer Random.Range excludes 15. The tilt is 45..74 degrees where sin(x) is zero or
		// positive, and -75..-46 where it is negative.
		rotx = Random.Range(-15,15) + 60 * Mathf.Sign(Mathf.Sin(transform.position.x));
		roty = 0;
		rotz = -rotspeed;
		// speed stays 0 unless face is 1, so only then does the sprite drift along rotz.
		if (face == 1)
		{
			speed = 0.02f;
		}
		transform.eulerAngles = new Vector3(rotx, roty, rotz);
	}
	
	
	void FixedUpdate ()
	{
		// Example with rotz -30, face 1, speed 0.02 and gamespeed 1: x grows by about 0.0173 and y
		// by 0.01 per tick; z is forced to 0.
		transform.position = new Vector3(transform.position.x + Mathf.Cos(Mathf.Deg2Rad * rotz) * speed * glob.gamespeed, transform.position.y + Mathf.Sin(Mathf.Deg2Rad * rotz * -face) * speed * glob.gamespeed,0);
		
		renderer.material.color = new Color(100f,100f,100f,alpha);
		transform.localScale = new Vector3(scale * 0.6f, scale * 0.5f * 0.6f,0);
		
		alpha = alpha + alphaspeed * glob.gamespeed;
		scale = scale + growth * glob.gamespeed;
		life -= glob.gamespeed;
		if (alpha <= 0 || life < 0)
		{
			Destroy(this.gameObject);
		}
	}
}
