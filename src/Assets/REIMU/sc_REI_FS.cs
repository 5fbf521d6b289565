/*
 * Drives one orb that circles its owner and pulses a separately spawned flair. While the owner's
 * fantasy_heavens is below 7, the orb sways and expires when life runs out. At 7 or more, the orb
 * swings faster, reshapes its ellipse and fires FX_REI_PH shots until its ammo runs out.
 */
using UnityEngine;

public class sc_REI_FS : MonoBehaviour {

	/// <summary>
	/// Field initializers copy glob.owner, glob.B_dir and glob.B_life when the component is
	/// created, so those globals must be set before instantiating it.
	/// </summary>
	CharVars master = glob.owner;

	float life = 800f;
	float R = glob.B_dir;
	float size = 0.2f;
	float length,orb_no = glob.B_life;
	float FIRE;
	float H = 0.5F;
	float W = 2;
	int ammo = 108;
	bool on;

	GameObject FLAIR;

	// Use this for initialization
	void Start () {

		FLAIR = Instantiate(glob.FX_REIFINAL_FLAIR,transform.position,transform.rotation) as GameObject;
		// Calling FixedUpdate here places the orb on its orbit before its first rendered frame.
		FixedUpdate();
	}
	
	void FixedUpdate () {

		if (!AllCameras.TIME_IS_FROZEN) {

			length = glob.ScrConnect(length,1,0.1f);

			if (master.fantasy_heavens < 7) {
				R += glob.gamespeed*0.075f*Mathf.Sin(life*0.03f);
			}
			else {
				R += glob.gamespeed*0.275f*Mathf.Sin(life*0.02f);
				H = glob.ScrConnect(H,1,0.03f);
				W = glob.ScrConnect(W,1,0.03f);
			}

			// For example, with R = 0, H = 0.5 and length = 1, x is 0 and y is -0.5.
			transform.position = master.transform.position + new Vector3(Mathf.Sin(R)*length*W,-Mathf.Cos(R)*H*length,-Mathf.Sin(R+QMath.halfpi)*length*W);
			transform.localScale = new Vector3(size,size,size);

			transform.eulerAngles = new Vector3(0,0,life*7);
			life -= glob.gamespeed;

			if (master.fantasy_heavens >= 7) {
				// FIRE builds up by gamespeed each tick, so a shot fires roughly every other tick
				// at gamespeed 1.
				if (FIRE > 1) {
					// glob.owner and glob.B_dir are written before Instantiate because the spawned
					// shot reads them as it is created.
					glob.owner = master;
					glob.B_dir = R + -QMath.halfpi;
					Instantiate(glob.FX_REI_PH,transform.position,transform.rotation);

					FIRE = 0;

					ammo--;

					if (ammo == 50 && orb_no == 7) {
						glob.PlaySound("SFX/beam/jolt3",transform.position);
					}

					// This tests whether ammo is a multiple of three. For example, ammo 105 gives
					// 35 on both sides, so the ring plays.
					if (Mathf.Round(ammo/3f) == ammo/3f && orb_no == 7) {
						glob.NeweGenericEffect(glob.FX_pink_ring,master.transform.position,1,-0.09f,0.1f,0.3f,20,1,5);
					}
				}
				else {
					FIRE += glob.gamespeed;
				}
			}

			FLAIR.transform.position = transform.position + new Vector3(0,0,-0.2f);
			FLAIR.transform.localScale = transform.localScale*11;

			if (master.fantasy_heavens >= orb_no) {
				FLAIR.renderer.material.color = new Color(1,1,1,Mathf.Abs(Mathf.Sin(life*0.15f)));


				// The on flag limits the activation ring and sounds to the first tick the
				// threshold is reached.
				if (!on) {
					glob.NeweGenericEffect(glob.FX_vanish_ring,transform.position,1,-0.09f,0.1f,0.1f,20,1,5);
					on = true;

					// The sound path comes from orb_no, so orb_no 3 gives "SFX/beam/r3".
					glob.PlaySound("SFX/beam/r" + orb_no.ToString(),transform.position);


					if (orb_no == 7) {
						glob.PlaySound("SFX/beam/jolt3",transform.position);
						glob.PlaySound("SFX/beam/spell",transform.position);
					}
				}

			}
			else {
				FLAIR.renderer.material.color = new Color(1,1,1,0);
			}

			// In firing mode, life expiry is ignored and only empty ammo removes the orb. FLAIR is
			// a separate object, so it must be destroyed alongside this one.
			if (life < 0 && master.fantasy_heavens < 7) {
				glob.NeweGenericEffect(glob.FX_vanish_ring,transform.position,1,-0.09f,0.1f,0.1f,20,1,5);	
				Destroy(FLAIR);
				Destroy(this.gameObject);
			}

			if (ammo <= 0) {
				glob.NeweGenericEffect(glob.FX_vanish_ring,transform.position,1,-0.09f,0.1f,0.1f,20,1,5);	
				Destroy(FLAIR);
				Destroy(this.gameObject);
			}
		}	
	}
}
