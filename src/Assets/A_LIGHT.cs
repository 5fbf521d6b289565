/*
 * Stores the light's initial color and a gray of its channel mean, swapping to gray whenever time
 * is frozen.
 */
using UnityEngine;

public class A_LIGHT : MonoBehaviour {
	public Color C1;
	public Color C2;
	void Start () {
		float r, g, b, t;
		r = light.color.r;
		g = light.color.g;
		b = light.color.b;
		t = (r + g + b) / 3;
		C1 = new Color(r, g, b);
		C2 = new Color(t, t, t);
	}
	
	void FixedUpdate () {
		if (AllCameras.TIME_IS_FROZEN) {
			light.color = C2;
		}
		else {
			light.color = C1;
		}
	}
}
