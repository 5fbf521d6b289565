/*
 * Orbits a knife around its owner each fixed step, opening the orbit to full size over its first
 * steps and spinning in the owner's facing direction. Its life drains at the owner's MySpeed, and
 * once it runs out the knife shrinks away and is destroyed.
 */
using UnityEngine;

public class sc_spin_knife : MonoBehaviour
{
	float rotation;
	float spread;
	
	CharVars master = glob.owner;
	float face = 1;
	/// <summary>
	/// Read from glob.float1 at creation and used as a radian offset on the orbit.
	/// </summary>
	float angle = glob.float1;//IMMIDIATE
	float life = 40;
	float scale = 1;
	
	// Use this for initialization
	void Start()
	{
		face = master.face;
	}
	
	// Update is called once per FIXED frame
	void FixedUpdate()
	{
		// Rises by 0.2 per step and is clamped at 0.8, which it reaches after about four steps.
		if(spread >= 0.8f)
		{
			spread = 0.8f;
		}
		else
		{
			spread += 0.2f;
		}
		
		// At full spread the knife traces an ellipse 1.6 across in x and z and 0.4 in y around the
		// owner.
		transform.position = new Vector3(
		master.transform.position.x + Mathf.Cos(rotation * 0.008f + angle) * 2 * spread,
		master.transform.position.y + Mathf.Sin(rotation * 0.008f + angle) * 0.5f * spread,
		master.transform.position.z + Mathf.Sin(rotation * 0.008f + angle) * 2 * spread);
		
		rotation += glob.gamespeed * 22 * face;
		
		transform.eulerAngles = new Vector3(rotation * face, 90 * face, 0);
		
		life -= glob.gamespeed * master.MySpeed;
		
		if(life < 0)
		{
			scale -= glob.gamespeed * 0.1f;
			transform.localScale = new Vector3(scale, scale, scale);
			
			if(scale <= 0)
			{
				Destroy(gameObject);
			}
		}
	}
}
