/*
 * Spins a circle the opposite way from sc_grabcircle while it shrinks over and over. Each shrink
 * runs faster than the last, and a slash sound plays as each new cycle starts.
 */
using UnityEngine;

public class sc_grabcircle2 : MonoBehaviour
{
	private float rot;
	
	private float rotplus;
	
	private float scale;
	
	private float timing;
	
	private float timeminus;
	
	private bool MakeSFX;
	
	private void  Start ()
	{
		this.scale = 1f;
		this.timing = 60f;
		this.timeminus = 1f;
		this.rot = 0f;
		this.rotplus = - 10f;
	}
	
	private void  FixedUpdate ()
	{
		// timing is exactly 60 only on the frame after a reset, and MakeSFX is first set by a
		// reset. So the sound plays at the start of every cycle except the first.
		if (this.timing == 60f && this.MakeSFX) {
			glob.PlaySound("sfx/slash/slash3", this.transform.position);
		}
		if (this.timing <= 0f) {
			this.MakeSFX = true;
			this.timing = 60f;
			// The countdown rate rises by 0.2 per cycle up to 3, so a cycle shortens from 60 units
			// to 20.
			this.timeminus = Mathf.Min(3f, this.timeminus + 0.2f);
		} else {
			this.timing -= glob.gamespeed*this.timeminus;
		}
		// Scale runs from 0.85 when timing is 60 down to 0.25 when timing is 0.
		this.scale = 0.25f + (this.timing*0.01f);
		this.rot += this.rotplus*glob.gamespeed;
		this.transform.eulerAngles = new Vector3(this.rot, - 90f, 90f);
		this.transform.localScale = new Vector3(this.scale, this.scale, this.scale);
	}
}
