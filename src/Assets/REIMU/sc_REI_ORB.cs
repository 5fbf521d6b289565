/*
 * Moves a helper orb around its owner and has it shoot each physics tick in the pattern picked by
 * the owner's message_to_option. Position and life advance only while time is not frozen. Once
 * life falls below zero, the orb shrinks until it is destroyed.
 */
using UnityEngine;

public class sc_REI_ORB : MonoBehaviour {
	
	/// <summary>
	/// These initializers capture glob.owner and glob.B_dir when the component is created.
	/// </summary>
	CharVars master = glob.owner;
	
	float life = 255;
	float R = glob.B_dir;
	float size = 0.2f;
	float length;
	
	// Use this for initialization
	void Start () {
		FixedUpdate();
	}
	
	void FixedUpdate () {

		if (!AllCameras.TIME_IS_FROZEN) {
			length = glob.ScrConnect(length,1,0.1f);
			R += glob.gamespeed*0.09f;
			transform.position = master.transform.position + new Vector3(Mathf.Sin(R)*length,-Mathf.Cos(R)*0.5f*length,-Mathf.Sin(R+QMath.halfpi)*length);
			transform.localScale = new Vector3(size,size,size);
			
			transform.eulerAngles = new Vector3(0,0,life*7);
			life -= glob.gamespeed;
		}
		
		// This shrink check sits outside the frozen-time test. Starting from size 0.2, the orb is
		// removed after 20 units of gamespeed.
		if (life < 0) {
			size -= glob.gamespeed*0.01f;
			if (size <= 0) {
				Destroy(this.gameObject);
			}
		}
		
		// SHOOT is called every tick, including during frozen time and during the shrink.
		SHOOT();
	}
	
	void SHOOT () {
		
		Vector3 pos = transform.position;
		
		// Only values 1 to 5 fire, and any other value fires nothing.
		if (master.message_to_option == 1) {
			glob.damage_hault = 0.6f;
			glob.NewBullet(pos.x,pos.y,0.3f,-90 + 90*master.face,master.face,"Models/bullets/of1",master,50,9,3,0.4f,1.7f,0);
		}
		else {
		if (master.message_to_option == 2) {
			glob.damage_hault = 0.6f;
			// Options 2 and 3 overwrite the shared glob.PTRAIL settings, and those values stay in
			// glob after the call.
			glob.PTRAIL = "Objects/effects/Ptrail1";
			glob.PTRAIL_HEIGHT = 0.2f;
			glob.PTRAIL_LENGTH = 7;
			glob.PTRAIL_TEX = Resources.Load("gfx/trail4") as Texture;
			glob.NewBullet(pos.x,pos.y,0.5f,-90 + 90*master.face,master.face,"Models/bullets/needle",master,50,0,3,0.6f,1.7f,0);
		}


		else {
			if (master.message_to_option == 3) {
				glob.damage_hault = 0.6f;
				glob.PlaySound("SFX/beam/beam2",transform.position);
				glob.PTRAIL = "Objects/effects/Ptrail1";
				glob.PTRAIL_HEIGHT = 0.4f;
				glob.PTRAIL_LENGTH = 10;
				glob.PTRAIL_TEX = Resources.Load("gfx/trail3") as Texture;
				// This loop runs for i = 80 and i = 90, giving two bullets at -90 + 80*face and
				// -90 + 90*face.
				for(int i=80; i<100; i+=10) {
					glob.NewBullet(pos.x,pos.y,0.5f,-90 + i*master.face,master.face,"Models/bullets/of2",master,50,11,6,0.6f,0.17f,0);
				}
			}
			else {
				if (master.message_to_option == 4) {
					glob.damage_hault = 0.6f;
					glob.NewBullet(pos.x,pos.y,0,-90 + 90*master.face,master.face,"Models/bullets/amulet",master,63,10,5,0.4f,1.7f,0);
				}
				else {
					if (master.message_to_option == 5) {
						glob.damage_hault = 0.6f;
						// R sweeps by two degrees per frame of the owner, mirrored by face. The
						// bullet starts one unit out at angle R+90, converted with QMath.deg2rad.
						float R = master.frame*2*master.face - master.face*90;
						pos = transform.position;
						glob.NewBullet(pos.x + Mathf.Cos(QMath.deg2rad*(R+90)),transform.position.y+Mathf.Sin(QMath.deg2rad*(R+90)),0.2f,90 + R,master.face,"Models/bullets/of3",master,23,8,1,0.5f,1.7f,0);
					}
				}
			}
		}	
		}
	}
}
