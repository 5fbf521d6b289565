/*
 * Fires four bullets spread by a sine phase every time more than 2 units of gamespeed pass, then
 * removes itself after 40 units.
 */
using UnityEngine;

public class sc_ReimuDownB : MonoBehaviour {

	CharVars master = glob.owner;

	float face = glob.B_face;
	float time;
	
	float life = 40;
	
	void Start () {
		
	}
	
	void FixedUpdate () {
		
		time += glob.gamespeed;
		
		if (time > 2) {
			
			float R = life*0.3f;
		
	
			time = 0;
			
			for(int i=0; i<4; i++) {
				glob.NewBullet(transform.position.x + Mathf.Sin(R*0.1f + QMath.pi2/4*i),transform.position.y,0.3f,90,face,"Models/bullets/of4",master,7,12,2,1,3,0);
				
				// glob.FXlife is overwritten on each pass, so only the last bullet's offset
				// remains.
				glob.FXlife = Mathf.Sin(R*0.1f + QMath.pi2/4*i);
			}
		}
		
		
		life -= glob.gamespeed;
		
		if (life < 0) {
			Destroy(this.gameObject);
		}
	}
}
