/*
 * Sends a spark off at a random whole-degree angle at 0.4 per game-speed unit while its y scale
 * drops by 0.2 per unit. It destroys itself after about 5 units, with its z held at 0.
 */
using UnityEngine;

public class sc_hitspark : MonoBehaviour
{
	private float angle;
	
	private float speed;
	
	private float scale;
	
	public sc_hitspark()
	{
		this.speed = 0.4f;
		this.scale = 1f;
	}
	
	private void  Start ()
	{
		this.angle = Random.Range(0, 360);
		this.transform.eulerAngles = new Vector3(0f, 0f, this.angle);
		this.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	
	private void  Update ()
	{
		this.transform.position = new Vector3(this.transform.position.x + (Mathf.Cos(Mathf.Deg2Rad*this.angle)*this.speed*glob.gamespeed), this.transform.position.y + (Mathf.Sin(Mathf.Deg2Rad*this.angle)*this.speed*glob.gamespeed), 0f);
		// The x scale is fixed at 0.5; only y shrinks, starting from 1.
		this.transform.localScale = new Vector3(0.5f, this.scale, 1f);
		this.scale -= glob.gamespeed*0.2f;
		if (this.scale < 0f) {
			Object.Destroy(gameObject);
		}
	}
}
