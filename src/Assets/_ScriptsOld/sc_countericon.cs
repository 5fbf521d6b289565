/*
 * Destroys its icon after 30 units of game time, counted down in Update.
 */
using UnityEngine;

public class sc_countericon : MonoBehaviour
{
	private float life;
	
	public sc_countericon()
	{
		this.life = 30f;
	}
	
	private void  Update ()
	{
		this.life -= glob.gamespeed;
		if (this.life <= 0f) {
			Object.Destroy(gameObject);
		}
	}
}
