/*
 * Runs a trail segment that takes its texture from glob.PTRAIL_TEX. Once something else sets
 * shrink, it narrows along x by twice shrinkspeed per game-speed unit, and it destroys itself when
 * its x scale goes negative.
 */
using UnityEngine;

public class SC_trail1 : MonoBehaviour
{
	public bool shrink;
	
	public float shrinkspeed;
	
	public float scaleM;
	
	private float scaleMM;
	
	public SC_trail1()
	{
		this.shrink = false;
		this.scaleM = 10f;
		this.scaleMM = glob.PTRAIL_LENGTH;
	}
	
	private void  Start ()
	{
		// This replaces the constructor's 10 with glob.PTRAIL_LENGTH, which was captured at
		// construction.
		this.scaleM = this.scaleMM;
		this.renderer.material.mainTexture = glob.PTRAIL_TEX;
	}
	
	private void  FixedUpdate ()
	{
		if (this.shrink) {
			this.transform.localScale -= new Vector3(this.shrinkspeed*glob.gamespeed*2f, 0f, 0f);
		}
		if (this.transform.localScale.x < 0f) {
			Object.Destroy(gameObject);
		}
	}
}
