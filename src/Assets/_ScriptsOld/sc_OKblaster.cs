/*
 * Emits layered flames around itself in bursts. Each burst spawns three groups, and each group is
 * a white core, a tinted middle layer and a larger tinted outer layer. The timer grows by game
 * speed, and a burst fires once it reaches timermax and resets it, so at speed 1 bursts come every
 * second frame. Life drops only on burst frames, so the emitter lasts about 16 bursts before
 * destroying itself.
 */
using UnityEngine;

public class sc_OKblaster : MonoBehaviour
{
	private float timer;
	
	private float timermax;
	
	private float life;
	
	private float c;
	
	public sc_OKblaster()
	{
		this.timermax = 1f;
		this.life = 15f;
		// The colour choice is captured at construction from glob.g_color.
		this.c = glob.g_color;
	}
	
	private void  FixedUpdate ()
	{
		if (this.timer >= this.timermax) {
			float midR;
			float midG;
			float midB;
			float outerR;
			float outerG;
			float outerB;
			// The values 0, 1 and 2 each pick a fixed pair of middle and outer colours. Any other
			// value, including a non-integer, gets the last pair.
			if (this.c == 0f) {
				midR = 1f;
				midG = 0.1f;
				midB = 0.5f;
				outerR = 1f;
				outerG = 0f;
				outerB = 0f;
			} else if (this.c == 1f) {
				midR = 0f;
				midG = 1f;
				midB = 1f;
				outerR = 0f;
				outerG = 0f;
				outerB = 1f;
			} else if (this.c == 2f) {
				midR = 1f;
				midG = 1f;
				midB = 0f;
				outerR = 1f;
				outerG = 0.5f;
				outerB = 0f;
			} else {
				midR = 0f;
				midG = 1f;
				midB = 0f;
				outerR = 0f;
				outerG = 1f;
				outerB = 1f;
			}
			this.timer = 0f;
			for (int i = 0; i < 3; i++) {
				float x = this.transform.position.x + Random.Range(- 0.5f, 0.5f);
				float y = this.transform.position.y + Random.Range(- 0.5f, 0.5f);
				// The core and middle layer share one random point within 0.5. The outer layer
				// uses a new point within 0.8, and the three layers sit at z 0.5, 0.6 and 0.7.
				GameObject flame = Object.Instantiate(glob.OBKOFLAME, new Vector3(x, y, 0.5f), Quaternion.identity) as GameObject;
				flame.renderer.material.color = new Color(1f, 1f, 1f, 1f);
				flame.transform.localScale = new Vector3(4.9f, 2.5f, 1f);
				flame = Object.Instantiate(glob.OBKOFLAME, new Vector3(x, y, 0.6f), Quaternion.identity) as GameObject;
				// The middle layer keeps the prefab's scale; only its colour changes.
				flame.renderer.material.color = new Color(midR, midG, midB, 0.7f);
				x = this.transform.position.x + Random.Range(- 0.8f, 0.8f);
				y = this.transform.position.y + Random.Range(- 0.8f, 0.8f);
				flame = Object.Instantiate(glob.OBKOFLAME, new Vector3(x, y, 0.7f), Quaternion.identity) as GameObject;
				flame.renderer.material.color = new Color(outerR, outerG, outerB, 0.7f);
				flame.transform.localScale = new Vector3(8.400001f, 6f, 1f);
			}
			this.life -= glob.gamespeed;
			if (this.life < 0f) {
				Object.Destroy(gameObject);
			}
		} else {
			this.timer += glob.gamespeed;
		}
	}
}
