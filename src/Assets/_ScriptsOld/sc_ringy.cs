/*
 * Shows a rising ring of spark objects that turns about the vertical axis. Every pulse_max units
 * it fires a bullet and spawns a pulse effect. After 40 units it destroys its 30 sparks along with
 * itself.
 */
using UnityEngine;

public class sc_ringy : MonoBehaviour
{
	public GameObject[] spark;
	
	private float rot;
	
	private float pulse;
	
	private int parts;
	
	private float life;
	
	private CharVars master;
	
	private float face;
	
	private float pulse_max;
	
	public sc_ringy()
	{
		this.parts = 30;
		this.life = 40f;
		this.master = glob.owner;
		this.face = glob.B_face;
		this.pulse_max = 7f;
	}
	
	private void  Start ()
	{
		// Only the first parts slots are filled and used.
		this.spark = new GameObject[this.parts + 1];
		for (int i = 0; i < this.parts; i++) {
			this.spark[i] = Object.Instantiate(glob.OBREIMU_SPARK, this.transform.position, Quaternion.identity) as GameObject;
		}
	}
	
	private void  FixedUpdate ()
	{
		this.pulse += glob.gamespeed;
		if (this.pulse > this.pulse_max) {
			// No bullet is fired while game speed is zero, but the pulse effect still spawns.
			if (glob.gamespeed > 0f) {
				glob.NewBullet(this.transform.position.x, this.transform.position.y, 0f, 90f, this.face, "Models/bullets/of4", this.master, 7f, 12, 2, 2f, 3f, 0f);
			}
			this.pulse = 0f;
			// This is set just before instantiating the pulse, so a component that reads
			// glob.FXrotspeed at construction gets the ring's current spin.
			glob.FXrotspeed = this.rot;
			Object.Instantiate(glob.OBRINGY_PULSE, this.transform.position, Quaternion.identity);
		}
		this.transform.position += new Vector3(0f, glob.gamespeed*0.1f, 0f);
		this.rot += glob.gamespeed*0.1f;
		for (int i = 0; i < this.parts; i++) {
			// Doubling sine and cosine and clamping them to 1 traces a rounded square instead of a
			// circle. At a step of 30 degrees, sine becomes 1 and cosine 1.73 is clamped to 1,
			// giving a distance of 1.414 at 45 degrees.
			float step = Mathf.Deg2Rad*i/this.parts*360f;
			float sinv = Mathf.Sin(step)*2f;
			float cosv = Mathf.Cos(step)*2f;
			if (sinv > 1f) {
				sinv = 1f;
			}
			if (sinv < - 1f) {
				sinv = - 1f;
			}
			if (cosv > 1f) {
				cosv = 1f;
			}
			if (cosv < - 1f) {
				cosv = - 1f;
			}
			float dist = glob.PointDistance(0f, 0f, sinv, cosv);
			float dir = Mathf.Atan2(sinv, cosv);
			// The shape is turned by rot, scaled by 0.7 and laid in the x-z plane at the ring's
			// height. Its z is set absolutely and does not follow the ring's z.
			this.spark[i].transform.position = new Vector3(this.transform.position.x + (Mathf.Sin(dir + this.rot)*dist*0.7f), this.transform.position.y, Mathf.Cos(dir + this.rot)*dist*0.7f);
		}
		this.life -= glob.gamespeed;
		if (this.life < 0f) {
			for (int i = 0; i < this.parts; i++) {
				Object.Destroy(this.spark[i]);
			}
			Object.Destroy(gameObject);
		}
	}
}
