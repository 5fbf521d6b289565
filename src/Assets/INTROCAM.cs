/*
 * Plays a timed intro by advancing a counter each physics tick and showing each tagged group of
 * objects only inside its own window of that counter. The windows run feature1 to feature4, then
 * SHOTS. The scene moves to level 1 once the counter passes 460 or space is held.
 */
using UnityEngine;

public class INTROCAM : MonoBehaviour {

	float life = 0;

	void Start () {
		// Running once in Start sets the visibility before the first physics tick, and it also
		// advances life once.
		ShowFeatures();
	}

	void FixedUpdate () {
		ShowFeatures();
	}

	void ShowFeatures () {

		// At gamespeed 1, life gains 0.3 per tick, so the 460 cutoff comes after about 1534 ticks.
		life += glob.gamespeed*0.3f;

		var GO = GameObject.FindGameObjectsWithTag("feature1");
		
		foreach(GameObject Obj in GO) {
			if (glob.about(life,10,100)) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}

		GO = GameObject.FindGameObjectsWithTag("feature2");
		
		foreach(GameObject Obj in GO) {
			if (glob.about(life,110,200)) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}

		GO = GameObject.FindGameObjectsWithTag("feature3");
		
		foreach(GameObject Obj in GO) {
			if (glob.about(life,210,300)) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}

		GO = GameObject.FindGameObjectsWithTag("feature4");
		
		foreach(GameObject Obj in GO) {
			if (glob.about(life,310,400)) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}

		GO = GameObject.FindGameObjectsWithTag("SHOTS");
		
		foreach(GameObject Obj in GO) {
			if (glob.about(life,410,500)) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}




		if (life > 460) {
			Application.LoadLevel(1);
		}

		if (Input.GetKey("space")) {
			Application.LoadLevel(1);
		}
	}
}
