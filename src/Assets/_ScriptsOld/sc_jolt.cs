using UnityEngine;

public class sc_jolt : MonoBehaviour
{
	private float r;
	
	private float s;
	
	private float l;
	
	public sc_jolt()
	{
		this.l = 6f;
	}
	
	private void  Start ()
	{
		this.r = Random.Range(0, 360);
		this.s = Random.Range(- 12f, 12f);
		this.transform.eulerAngles = new Vector3(0f, 0f, this.r);
		float a = 0.2f;
		this.transform.localScale = new Vector3(a, a, a);
	}
	
	private void  FixedUpdate ()
	{
		this.r += this.s*glob.gamespeed;
		this.l -= glob.gamespeed;
		this.transform.eulerAngles = new Vector3(0f, 0f, this.r);
		if (this.l <= 0f) {
			Object.Destroy(gameObject);
		}
	}
}
