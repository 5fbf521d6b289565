/*
 * Plays animation clip glob.t on a model that tracks its owner's position. Instead of letting the
 * clip run on its own, it scrubs the clip using its own frame counter, and it destroys itself once
 * that counter passes 35.
 */
using UnityEngine;

public class sc_kick : MonoBehaviour
{
	private float frame;
	
	private float face;
	
	private CharVars master;
	
	public sc_kick()
	{
		// The facing comes from glob.float1; Rot turns a face of 1 to 180 degrees and a face of -1
		// to 0.
		this.face = glob.float1;
		this.master = glob.owner;
	}
	
	private void  Rot ()
	{
		this.transform.eulerAngles = new Vector3(0f, 90f + (this.face*90f), 0f);
	}
	
	private void  Start ()
	{
		this.animation.Play(glob.t);
		this.Rot();
	}
	
	private void  FixedUpdate ()
	{
		// While the owner's jitter is negative, the frame advances at a tenth of its normal rate
		// of 2 per unit.
		if (this.master.jitter < 0f) {
			this.frame += glob.gamespeed*2f*0.1f;
		} else {
			this.frame += glob.gamespeed*2f;
		}
		// The clip time is set directly to the frame times glob.f.
		this.animation[glob.t].time = this.frame*glob.f;
		this.transform.position = this.master.transform.position;
		if (this.frame > 35f) {
			Object.Destroy(gameObject);
		}
	}
}
