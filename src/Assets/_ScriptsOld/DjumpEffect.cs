/*
 * Shows a flat flash that starts at alpha 1 and scale 0.2 and fades by 0.1 per game-speed unit, so
 * it lasts about 10 units. Its width and depth grow by 0.1 per unit while its height stays a fifth
 * of its width, and it destroys itself once alpha reaches zero.
 */
using UnityEngine;

public class DjumpEffect : MonoBehaviour
{
	private float alpha;
	
	private float alphaspeed;
	
	private float scale;
	
	private float growth;
	
	public DjumpEffect()
	{
		this.alpha = 1f;
		this.alphaspeed = -0.1f;
		this.scale = 0.2f;
		this.growth = 0.1f;
	}
	
	private void  Start ()
	{
		// Calling Animate here means the first rendered frame already has the starting alpha and
		// scale.
		this.Animate();
	}
	
	private void  FixedUpdate ()
	{
		this.alpha += this.alphaspeed*glob.gamespeed;
		this.scale += this.growth*glob.gamespeed;
		this.Animate();
		if (this.alpha <= 0f) {
			Object.Destroy(gameObject);
		}
	}
	
	private void  Animate ()
	{
		this.renderer.material.mainTexture = Resources.Load("Models/Characters/Sakuya/MaidTextures/yellow1") as Texture;
		this.renderer.material.color = new Color(1f, 1f, 1f, this.alpha);
		this.transform.localScale = new Vector3(this.scale, this.scale*0.2f, this.scale);
	}
}
