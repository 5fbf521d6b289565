/*
 * Shows a sprite effect set up from glob FX fields at construction. Each FixedUpdate it fades,
 * grows, and either spins or slides sideways, and it destroys itself when alpha reaches zero or
 * life goes negative.
 */
using UnityEngine;

public class GenericEffect : MonoBehaviour
{
	private float alpha;
	
	private float alphaspeed;
	
	private float scale;
	
	private float growth;
	
	private float life;
	
	private float rot;
	
	private float rotspeed;
	
	private int face;
	
	public GenericEffect()
	{
		this.alpha = glob.FXalpha;
		this.alphaspeed = glob.FXalphaspeed;
		this.scale = glob.FXscale;
		this.growth = glob.FXgrowth;
		this.life = glob.FXlife;
		this.rotspeed = glob.FXrotspeed;
		// FXface both picks the motion mode and mirrors the sprite.
		this.face = glob.FXface;
	}
	
	private void  Start ()
	{
		this.Animate();
	}
	
	private void  FixedUpdate ()
	{
		// When face has a magnitude above 1, rotspeed becomes a horizontal drift instead of a
		// spin, and z is forced to 0 in that mode.
		if (Mathf.Abs(this.face) > 1) {
			this.transform.position = new Vector3(this.transform.position.x + glob.gamespeed*this.rotspeed, this.transform.position.y, 0f);
		} else {
			this.rot += this.rotspeed*glob.gamespeed;
		}
		this.alpha += this.alphaspeed*glob.gamespeed;
		this.scale += this.growth*glob.gamespeed;
		this.Animate();
		this.life -= glob.gamespeed;
		if (this.alpha <= 0f || this.life < 0f) {
			Object.Destroy(gameObject);
		}
	}
	
	private void  Animate ()
	{
		// Only the sign of face matters here: a negative face turns the sprite 180 degrees about
		// y.
		this.transform.eulerAngles = new Vector3(0f, 90f - (Mathf.Sign(this.face)*90f), this.rot);
		this.renderer.material.color = new Color(1f, 1f, 1f, this.alpha);
		this.transform.localScale = new Vector3(this.scale, this.scale, this.scale);
	}
}
