/*
 * Shows a charging orb that drifts forward and up while it grows toward full size. It sprays dust
 * around itself, gives off a ring effect at intervals, begins fading after 120 time units, and
 * destroys itself once alpha goes negative. While AllCameras.TIME_IS_FROZEN is set, the whole
 * update is skipped, including the fade and the destruction.
 */
using UnityEngine;

public class sc_chargy : MonoBehaviour
{
	private float rot;
	
	private float alpha;
	
	private float scale;
	
	private float mytime;
	
	private float loop;
	
	private float loop2;
	
	private float face;
	
	public sc_chargy()
	{
		this.alpha = 1f;
		this.scale = 0.1f;
		this.face = glob.B_face;
	}
	
	private void  FixedUpdate ()
	{
		if (!AllCameras.TIME_IS_FROZEN) {
			this.loop += glob.gamespeed;
			this.loop2 += glob.gamespeed;
			// Each time loop passes 1, six dust particles spawn at a random angle and a distance
			// between 2.3 and 9, slightly forward in z. The angle is measured from +y, because
			// sine gives x and cosine gives y.
			if (this.loop > 1f) {
				this.loop = 0f;
				for (int a = 0; a < 6; a++) {
					float dustAngle = Random.Range(0f, QMath.pi2);
					float dustDist = Random.Range(2.3f, 9f);
					Vector3 dustPos = this.transform.position + (new Vector3(0f, 0f, - 0.3f)) + (new Vector3(Mathf.Sin(dustAngle)*dustDist, Mathf.Cos(dustAngle)*dustDist, 0f));
					glob.MakeDust(glob.FX_Charge2, dustPos, 1f, - 0.1f, 0.8f, 0f, 999f, - 1f, 0f, dustAngle*Mathf.Rad2Deg, (dustAngle*Mathf.Rad2Deg) + 90f, 0f, - 0.07f*dustDist);
				}
			}
			// Every 3 units, a ring effect is placed ahead of the orb in its facing direction, at
			// a distance equal to the current scale.
			if (this.loop2 > 3f) {
				glob.NeweGenericEffect(glob.FX_vanish_ring2, this.transform.position + (new Vector3(this.scale*this.face*1f, 0f, - 0.3f)), 5f, - 0.4f, 0.2f, 0.1f, 20f, 1, Random.Range(- 15, 15));
				this.loop2 = 0f;
			}
			// rise uses the scale from before this frame's growth and is zeroed once scale is
			// capped at 1, so the orb climbs only while growing. At scale 0.5 and speed 1 it rises
			// 0.035. Scale grows from 0.1 by 0.04 per unit, so it reaches 1 after about 23 units.
			float rise = glob.gamespeed*0.07f*this.scale;
			if (this.scale >= 1f) {
				this.scale = 1f;
				rise = 0f;
			} else {
				this.scale += glob.gamespeed*0.04f;
			}
			this.rot += glob.gamespeed*4f;
			this.mytime += glob.gamespeed;
			this.transform.position += new Vector3(this.face*glob.gamespeed*0.1f*this.scale, rise, 0f);
			this.transform.localScale = new Vector3(this.scale, this.scale, 0f);
			this.renderer.material.color = new Color(100f, 100f, 100f, this.alpha);
			// Unlike the other effects, this uses 90 plus the sign times 90, so a positive face
			// gives a y rotation of 180.
			this.transform.eulerAngles = new Vector3(0f, 90f + (Mathf.Sign(this.face)*90f), this.rot);
			// After 120 units, alpha falls by 0.1 per unit, so the fade takes about 10 more units.
			if (this.mytime > 120f) {
				this.alpha -= glob.gamespeed*0.1f;
			}
			if (this.alpha < 0f) {
				Object.Destroy(gameObject);
			}
		}
	}
}
