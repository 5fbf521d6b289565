/*
 * Keeps a sprite centred on its owner's x and y while it spins, fades and grows using glob values
 * captured at construction. While AllCameras.TIME_IS_FROZEN is set, the spin, fade, growth and
 * lifetime all pause, but the sprite still follows the owner. It destroys itself when alpha, scale
 * or life goes negative.
 */
using UnityEngine;

public class scFinalSmash : MonoBehaviour
{
	private float face;
	
	private float anglespeed;
	
	private float rotx;
	
	private float roty;
	
	private float speed;
	
	private float scale;
	
	private float scalespeed;
	
	private float alpha;
	
	private float alphaspeed;
	
	private float life;
	
	private float angle;
	
	private CharVars master;
	
	public scFinalSmash()
	{
		this.face = glob.B_face;
		this.anglespeed = glob.B_radius;
		this.rotx = glob.B_curve;
		this.roty = glob.B_phantombreak;
		this.speed = glob.B_speed;
		this.scale = glob.FXscale;
		this.scalespeed = glob.FXgrowth;
		this.alpha = glob.FXalpha;
		this.alphaspeed = glob.FXalphaspeed;
		this.life = glob.FXlife;
		this.angle = glob.B_life;
		// master comes from glob.owner and is read every frame, so the owner object has to outlive
		// this effect.
		this.master = glob.owner;
	}
	
	private void  Start ()
	{
		this.Animate();
	}
	
	private void  FixedUpdate ()
	{
		this.Animate();
		if (!AllCameras.TIME_IS_FROZEN) {
			this.alpha += this.alphaspeed*glob.gamespeed;
			this.scale += this.scalespeed*glob.gamespeed;
			this.life -= glob.gamespeed;
		}
		// This check runs even while time is frozen, so values that are already negative still
		// remove the sprite.
		if (this.alpha < 0f || this.scale < 0f || this.life < 0f) {
			Object.Destroy(gameObject);
		}
	}
	
	private void  Animate ()
	{
		if (!AllCameras.TIME_IS_FROZEN) {
			this.angle += glob.gamespeed*this.anglespeed;
		}
		// It follows the owner in x and y only; its own z is kept.
		this.transform.position = new Vector3(this.master.transform.position.x, this.master.transform.position.y, this.transform.position.z);
		this.transform.localScale = new Vector3(this.scale, this.scale, 0f);
		this.renderer.material.color = new Color(100f, 100f, 100f, this.alpha);
		this.transform.eulerAngles = new Vector3(0f, 90f - (Mathf.Sign(this.face)*90f), this.angle);
	}
}
