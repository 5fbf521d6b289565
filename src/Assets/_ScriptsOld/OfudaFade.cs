/*
 * Fades out an afterimage that starts at the rotation in glob.B_dir and the facing in glob.B_face.
 * Each Update lowers alpha and changes scale. By default it shrinks from 0.4 by 0.05 per unit, so
 * it vanishes after about 8 units, before its alpha runs out at 10. Objects tagged feature2
 * instead spin and grow, and last until alpha runs out at about 25 units.
 */
using UnityEngine;

public class OfudaFade : MonoBehaviour
{
	private float spin;
	
	private float alpha;
	
	private float scale;
	
	private float rot;
	
	private float fade;
	
	private float shrink;
	
	private float face;
	
	public OfudaFade()
	{
		this.alpha = 1f;
		this.scale = 0.4f;
		this.rot = glob.B_dir;
		this.fade = 0.1f;
		this.shrink = 0.05f;
		this.face = glob.B_face;
	}
	
	private void  Start ()
	{
		// Only feature2 sets spin, so other objects never rotate. A negative shrink makes scale
		// grow, so for feature2 the alpha check ends it.
		if (this.tag == "feature2") {
			this.spin = - 20f;
			this.fade = 0.04f;
			this.shrink = - 0.03f;
		}
		this.renderer.material.color = new Color(1f, 1f, 1f, this.alpha);
		this.transform.localScale = new Vector3(this.scale, this.scale, this.scale);
		this.transform.eulerAngles = new Vector3(0f, 0f, this.rot);
	}
	
	private void  Update ()
	{
		this.alpha -= glob.gamespeed*this.fade;
		this.scale -= glob.gamespeed*this.shrink;
		// Multiplying by face reverses the spin for objects that face the other way.
		this.rot += this.spin*this.face*glob.gamespeed;
		this.renderer.material.color = new Color(1f, 1f, 1f, this.alpha);
		this.transform.localScale = new Vector3(this.scale, this.scale, this.scale);
		this.transform.eulerAngles = new Vector3(0f, 0f, this.rot);
		if (this.alpha < 0f || this.scale < 0f) {
			Object.Destroy(gameObject);
		}
	}
}
