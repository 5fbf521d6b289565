/*
 * Turns the object about Y by rotspeed times game speed, halting while frozen.
 */
using UnityEngine;

public class CLOUD_SPINNER : MonoBehaviour {

	public float rotspeed;
	float rot;

	void FixedUpdate () {

		if (!AllCameras.TIME_IS_FROZEN) {
			rot += rotspeed * glob.gamespeed * 0.3f;
		}

		transform.eulerAngles = new Vector3(0,rot,0);
	}
}
