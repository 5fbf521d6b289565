/*
 * Shows a clock effect that grows in, sweeps two separately spawned hand objects around its centre
 * while a time value counts down, ticks at intervals, and then shrinks away. Start spawns the
 * hands and, for clock types 1 and 2, replaces the constructor defaults. Each FixedUpdate first
 * advances growth, time and the tick counter, then sets the clock's scale, and only then places
 * the hands, because their offsets come from that scale. Once scale reaches zero the clock
 * destroys itself and both hands.
 */
using UnityEngine;

public class ClockSprite : MonoBehaviour
{
	private GameObject BIGHAND;
	
	private GameObject LITTLEHAND;
	
	private float time;
	
	private float timespeed;
	
	private float timespeedgoal;
	
	private float timespeeddrain;
	
	private float expandspeed;
	
	private float expandsize;
	
	private float scale;
	
	private float scalefinal;
	
	private float scaledrain;
	
	private float timerecord;
	
	private CharVars master;
	
	private int typeofclockiam;
	
	/// <summary>
	/// Reads glob.owner and glob.clock_type at construction, so the spawner must set both before
	/// instantiating. These defaults are what type 0 runs with, because Start overrides only types
	/// 1 and 2.
	/// </summary>
	public ClockSprite()
	{
		this.time = 63f;
		this.timespeed = 0.1f;
		this.expandspeed = 0.3f;
		this.scale = 6f;
		this.master = glob.owner;
		this.typeofclockiam = glob.clock_type;
	}
	
	private void  Start ()
	{
		// Starting at zero size lets expandsize grow the clock in over the first frames.
		this.transform.localScale = Vector3.zero;
		this.BIGHAND = Object.Instantiate(Resources.Load("Objects/effects/clockbighand"), this.transform.position, this.transform.rotation) as GameObject;
		this.LITTLEHAND = Object.Instantiate(Resources.Load("Objects/effects/clocklittlehand"), this.transform.position, this.transform.rotation) as GameObject;
		if (glob.clock_type == 1) {
			this.time = 180f;
			this.timespeed = 0.2f;
			this.timespeedgoal = 0f;
			this.timespeeddrain = 0.002f;
			this.expandsize = 0f;
			this.expandspeed = 0.3f;
			this.scale = 1f;
			this.scalefinal = 0f;
			this.scaledrain = 0.01f;
			this.timerecord = 0f;
		}
		if (glob.clock_type == 2) {
			this.time = 90f;
			this.timespeed = 0.3f;
			this.timespeedgoal = 0f;
			this.timespeeddrain = 0f;
			this.expandsize = 0f;
			this.expandspeed = 0.3f;
			this.scale = 1f;
			this.scalefinal = 0f;
			this.scaledrain = 0.003f;
			this.timerecord = 0f;
		}
	}
	
	private void  FixedUpdate ()
	{
		this.expandsize += this.expandspeed*glob.gamerunratio;
		this.scale -= glob.gamespeed*this.scaledrain;
		// The clock grows in at expandspeed and then follows the falling scale. For type 1 at
		// speeds of 1, expandsize goes 0.3, 0.6, 0.9, 1.2 while scale goes 0.99, 0.98, 0.97, 0.96,
		// so from the fourth frame on, scalefinal follows scale.
		this.scalefinal = Mathf.Min(this.scale, this.expandsize);
		
		this.time -= this.timespeed*glob.gamerunratio;
		this.timerecord -= glob.gamespeed*this.timespeed;
		
		this.timespeed = glob.ScrConnect(this.timespeed, this.timespeedgoal, this.timespeeddrain);
		
		// Only type 0 uses the tiered ticking below. Every other type ticks whenever timerecord
		// drops below 6, adding 6 each time.
		if (this.typeofclockiam == 0) {
			// Ticks get closer together as time falls: a step of 6 above 45, 3 below 45, and 1.5
			// below 22. Just under each boundary the threshold is higher (6 instead of 3, 2
			// instead of 1.5), so ticks resume sooner when timerecord was left high by the slower
			// tier.
			if (this.time < 22f) {
				if (this.time > 18f && this.timerecord < 2f) {
					this.timerecord += 1.5f;
					glob.PlaySound("SFX/tick", this.transform.position);
				} else if (this.timerecord < 1.5f) {
					this.timerecord += 1.5f;
					// Below zero, timerecord still advances, but no tick sound plays.
					if (this.time > 0f) {
						glob.PlaySound("SFX/tick", this.transform.position);
					}
				}
			} else if (this.time < 45f) {
				if (this.time > 40f && this.timerecord < 6f) {
					this.timerecord += 3f;
					glob.PlaySound("SFX/tick", this.transform.position);
				} else if (this.timerecord < 3f) {
					this.timerecord += 3f;
					glob.PlaySound("SFX/tick", this.transform.position);
				}
			} else if (this.timerecord < 6f) {
				this.timerecord += 6f;
				glob.PlaySound("SFX/tick", this.transform.position);
			}
		} else if (this.timerecord < 6f) {
			this.timerecord += 6f;
			glob.PlaySound("SFX/tick", this.transform.position);
		}
		
		// The hand placement below reads localScale.x, so this assignment must come first.
		this.transform.localScale = new Vector3(this.scalefinal, this.scalefinal, this.scalefinal);
		
		// The little hand turns at a twelfth of the big hand's rate. At time 63 it is at 5.25
		// degrees, offset 0.5 scale units along angle plus 90, so at angle 0 it points straight
		// up.
		this.LITTLEHAND.transform.eulerAngles = new Vector3(0f, 0f, this.time/12f);
		this.LITTLEHAND.transform.position = new Vector3(this.transform.position.x + Mathf.Cos((this.time/12f + 90f)*Mathf.Deg2Rad)*0.5f*this.transform.localScale.x, this.transform.position.y + Mathf.Sin((this.time/12f + 90f)*Mathf.Deg2Rad)*0.5f*this.transform.localScale.x, this.transform.position.z - 0.5f*this.transform.localScale.x);
		this.LITTLEHAND.transform.localScale = new Vector3(this.scalefinal*0.5f, this.scalefinal*0.5f, this.scalefinal*0.5f);
		
		
		
		// The big hand uses time directly as degrees and sits 0.8 scale units out, at a slightly
		// different z depth from the little hand.
		this.BIGHAND.transform.eulerAngles = new Vector3(0f, 0f, this.time);
		this.BIGHAND.transform.position = new Vector3(this.transform.position.x + Mathf.Cos((this.time + 90f)*Mathf.Deg2Rad)*0.8f*this.transform.localScale.x, this.transform.position.y + Mathf.Sin((this.time + 90f)*Mathf.Deg2Rad)*0.8f*this.transform.localScale.x, this.transform.position.z - (0.4f*this.transform.localScale.x));
		this.BIGHAND.transform.localScale = new Vector3(this.scalefinal*0.7f, this.scalefinal*0.7f, this.scalefinal*0.7f);
		
		// Once time passes zero, scale loses an extra 0.2 per game-speed unit each frame, so the
		// clock collapses quickly.
		if (this.time < 0f) {
			this.scale -= glob.gamespeed*0.2f;
		}
		
		// The hands are separate objects and not children, so they must be destroyed explicitly.
		if (this.scale <= 0f) {
			Object.Destroy(this.BIGHAND);
			Object.Destroy(this.LITTLEHAND);
			Object.Destroy(gameObject);
		}
	}
}
