/*
 * Spins a circle about its x axis at 10 degrees per game-speed unit, with its y and z rotations
 * fixed at -90 and 90.
 */
using UnityEngine;

public class sc_grabcircle : MonoBehaviour
{
	private float rot;
	
	private float rotplus;
	
	private void  Start ()
	{
		this.rot = 0f;
		this.rotplus = 10f;
	}
	
	private void  FixedUpdate ()
	{
		this.rot += this.rotplus*glob.gamespeed;
		this.transform.eulerAngles = new Vector3(this.rot, - 90f, 90f);
	}
}
