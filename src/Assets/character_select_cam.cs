/*
 * Runs the two-player character select screen. Each player moves a card cursor with keys and an
 * analog stick, and the cursor is clamped to the screen area. When a cursor rests inside one of
 * two boxes, it sets glob.character_1 or glob.character_2, and the tagged preview objects follow
 * those values. The camera distance is also picked by aspect ratio. Space or a start button loads
 * level 2.
 */
using UnityEngine;

public class character_select_cam : MonoBehaviour {

	GameObject P1, P2;

	// Use this for initialization
	void Start () {
		P1 = Instantiate(glob.CARD_p1,new Vector3(-3.3F,0,15.16F),Quaternion.identity) as GameObject;
		P2 = Instantiate(glob.CARD_p2,new Vector3(0,0,15.16F),Quaternion.identity) as GameObject;
	}
	
	void FixedUpdate () {
		float a, b;

		a = 0;
		b = 0;

		// If both opposite keys are held, the later check wins, so Left beats Right and Down beats
		// Up.
		if (Input.GetButton("Right1k")) {
			a = 0.25f;
		}
		if (Input.GetButton("Left1k")) {
			a = -0.25f;
		}

		if (Input.GetButton("Up1k")) {
			b = 0.25f;
		}
		if (Input.GetButton("Down1k")) {
			b = -0.25f;
		}

		P1.transform.position += new Vector3(Input.GetAxis("AnalogStickSide1") + a,-Input.GetAxis("AnalogStickVert1") + b,0);

		// The Max pass and then the Min pass clamp x to -8.7..8.7 and y to -6.8..10.7.
		P1.transform.position = new Vector3(Mathf.Max(P1.transform.position.x,-8.7f),Mathf.Max(P1.transform.position.y,-6.8f),P1.transform.position.z);
		P1.transform.position = new Vector3(Mathf.Min(P1.transform.position.x,8.7f),Mathf.Min(P1.transform.position.y,10.7F),P1.transform.position.z);
		
		a = 0;
		b = 0;

		if (Input.GetButton("Right2k")) {
			a = 0.25f;
		}
		if (Input.GetButton("Left2k")) {
			a = -0.25f;
		}
		
		if (Input.GetButton("Up2k")) {
			b = 0.25f;
		}
		if (Input.GetButton("Down2k")) {
			b = -0.25f;
		}

		P2.transform.position += new Vector3(Input.GetAxis("AnalogStickSide2") + a,-Input.GetAxis("AnalogStickVert2") + b,0);

		P2.transform.position = new Vector3(Mathf.Max(P2.transform.position.x,-8.7f),Mathf.Max(P2.transform.position.y,-6.8f),P2.transform.position.z);
		P2.transform.position = new Vector3(Mathf.Min(P2.transform.position.x,8.7f),Mathf.Min(P2.transform.position.y,10.7F),P2.transform.position.z);


		a = P1.transform.position.x;
		b = P1.transform.position.y;

		// The choice is written only while the cursor is inside a box. Leaving the box keeps the
		// last value.
		if (a > -1.26f && a < 1.42f  && b > 1.99f && b < 4.58) {
			glob.character_1 = 0;
		}

		if (a > -4.63f && a < -1.95f  && b > 1.99f && b < 4.58) {
			glob.character_1 = 1;
		}

		a = P2.transform.position.x;
		b = P2.transform.position.y;

		if (a > -1.26f && a < 1.42f  && b > 1.99f && b < 4.58) {
			glob.character_2 = 0;
		}

		if (a > -4.63f && a < -1.95f  && b > 1.99f && b < 4.58) {
			glob.character_2 = 1;
		}

		float a1;

		// For example, 1280 by 720 gives 1.7777778, which selects z = -1.59. A ratio not listed
		// leaves the camera where it is.
		a1 = (Screen.width*1.0f)/(Screen.height*1.0f)*1.0f;

		if (a1 == 1.25f) {
			transform.position = new Vector3(0,1.94F,-6.63F);
		}
		if (a1 == 1.3333334f) {
			transform.position = new Vector3(0,1.94F,-5.15F);
		}
		if (a1 == 1.5f) {
			transform.position = new Vector3(0,1.94F,-2.78F);
		}
		if (a1 == 1.6f) {
			transform.position = new Vector3(0,1.94F,-1.69F);
		}
		if (a1 == 1.7777778f) {
			transform.position = new Vector3(0,1.94F,-1.59F);
		}

		// feature1 and feature2 preview player one's choice, and feature3 and feature4 preview
		// player two's choice.
		var GO = GameObject.FindGameObjectsWithTag("feature1");
		
		foreach(GameObject Obj in GO) {
			if (glob.character_1 == 0) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}

		GO = GameObject.FindGameObjectsWithTag("feature2");
		
		foreach(GameObject Obj in GO) {
			if (glob.character_1 == 1) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}		
		
		GO = GameObject.FindGameObjectsWithTag("feature3");
		
		foreach(GameObject Obj in GO) {
			if (glob.character_2 == 0) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}

		GO = GameObject.FindGameObjectsWithTag("feature4");
		
		foreach(GameObject Obj in GO) {
			if (glob.character_2 == 1) {
				Obj.renderer.enabled = true;
			}
			else {
				Obj.renderer.enabled = false;
			}
		}

		if (Input.GetKey("space") || Input.GetButtonDown("Start2") || Input.GetButtonDown("Start1k")) {
			Application.LoadLevel(2);
		}
		
	}
}
