/*
 * Moves one projectile each fixed step by a motion routine chosen from its type, and resolves its
 * contacts with other teams' bullets and with players. Start takes the attack tuning either from
 * fixed presets or from the owner's current attack fields, then spawns the visible model and an
 * optional trail. FixedUpdate advances the timers, runs the type's motion, runs the clash and hit
 * checks, and destroys the bullet once life or attack_priority is at or below zero. A player hit
 * goes through BulletHit, where storm picks knockback (StrikeDown), plain damage (DO_DAMAGE), or
 * skipping a wave the player already remembers.
 */
using UnityEngine;

public class sc_bullet : MonoBehaviour
{
	//---------------------stuff
	
	bool hastrail;
	/// <summary>
	/// Trail is the prefab loaded from the path in theP, MyTrail is its spawned copy, and
	/// Trail_vars is the copy's component; when the bullet goes away only its shrink flag is set.
	/// </summary>
	GameObject Trail;
	GameObject MyTrail;
	SC_trail1 Trail_vars;
	
	//---------------------
	
	
	GameObject USEMODEL = glob.BULLETMODEL;
	
	/// <summary>
	/// These initializers read glob when the component is created, so whatever spawns a bullet must
	/// fill the glob B_ values and glob.owner first; later changes to glob do not reach this
	/// bullet.
	/// </summary>
	float direction = glob.B_dir;
	float speed = glob.B_speed;
	float face = glob.B_face;
	CharVars master = glob.owner;
	float life = glob.B_life;
	
	/// <summary>
	/// Start replaces this with master.NOf_fire_team; bullets and players with the same team value
	/// are ignored by every contact and homing check.
	/// </summary>
	float teamID = 5;
	float r = glob.B_radius;
	GameObject MyMod;
	/// <summary>
	/// storm picks the hit behaviour in BulletHit and the after-hit behaviour in BulletParryClash;
	/// type 12 overrides it to 7 in Start.
	/// </summary>
	int storm = glob.B_class;
	/// <summary>
	/// Set true every FixedUpdate and cleared by a clash or hit, and both contact checks require
	/// it, so a bullet resolves at most one contact per fixed step.
	/// </summary>
	bool canhit = true;
	
	float phantombreak = glob.B_phantombreak;
	float curve = glob.B_curve;
	
	/// <summary>
	/// One-shot flag so KillingDoll, BounceAir and BounceFloor each negate direction only once.
	/// </summary>
	bool activated;
	/// <summary>
	/// Dispatched in FixedUpdate; KillingDoll and BounceFloor can set it to 0, which then falls
	/// through to Normal.
	/// </summary>
	int type = glob.B_type;
	Vector3 startpos;
	
	/// <summary>
	/// Copied from master.painset in Start; BulletHit stores it on a struck player so later bullets
	/// carrying the same value are recognised there.
	/// </summary>
	float waveID;
	
	//important area
	float strength;
	float Atdirection;
	float DIspan;
	float initial_stun;
	float delay_stun_base;
	float launch_base;
	float delaystun_multiplyer;
	float launch_multiplyer;
	string sfx;
	int vfx;
	float vfx_angle;
	int flame;
	/// <summary>
	/// attack_priority is the bullet's remaining clash strength and falls in BulletBulletClash;
	/// attack_priority_power is fixed in Start and is the amount taken from the other bullet.
	/// </summary>
	int attack_priority;
	int attack_priority_power;
	int bounce_splat_suspend;
	float bounce_angle;
	int definite;
	float shake;
	int status;
	float status_power;
	float ani_sp;
	int launch_percent;
	
	//---------------------
	
	string theP = glob.PTRAIL;
	/// <summary>
	/// Used as the trail's y scale in TrailUpdate.
	/// </summary>
	float thePH = glob.PTRAIL_HEIGHT;
	
	/// <summary>
	/// Grows by this step's travel in TrailUpdate; the drawn width is twice this value, capped at
	/// the trail's scaleM.
	/// </summary>
	float traillength;
	
	/// <summary>
	/// Set to 8 by a storm 6 hit; while it is positive Normal moves at a tenth of the speed, counts
	/// it down, and TrailUpdate shortens the trail.
	/// </summary>
	float stop;
	/// <summary>
	/// Multiplies every per-step move and timer in this class; it is reset to 1 whenever
	/// glob.timehax_on is not positive.
	/// </summary>
	float timedrain = 1;
	
	/// <summary>
	/// Counts up with movement; type 13 switches its homing phases on it and TimeTravel counts it
	/// back down.
	/// </summary>
	float time;
	
	/// <summary>
	/// Sentinel meaning no target: TargetCloseEnemy returns NoTarget when nothing qualifies, and
	/// HomeInConstant compares against it.
	/// </summary>
	Vector3 Htarg = new Vector3(1.11f,2.22f,3.33f);
	Vector3 NoTarget = new Vector3(1.11f,2.22f,3.33f);
	
	/// <summary>
	/// Per-type emission timer; each special type resets it to 0 once its own threshold is passed.
	/// </summary>
	float shot_timer = 0;
	
	/// <summary>
	/// Cooldown for storm 5, 6 and 8 contacts: a contact sets it to -7 and it rises by
	/// glob.gamespeed each step, so at gamespeed 1 the next one can act 7 steps later.
	/// </summary>
	float can_attack = 1;
	
	/// <summary>
	/// Type 12 shifts its depth by this value and type 13 picks its dust effect from it.
	/// </summary>
	float ZGATE = glob.FXlife;
	
	/// <summary>
	/// Scales only the strength copied from master, not the preset strengths.
	/// </summary>
	float DAM_BALANCE = glob.damage_hault;
	
	// Use this for initialization
	void Start()
	{
		// Layer 2 is Unity's built-in Ignore Raycast layer; the SHOTS tag is what
		// BulletBulletClash searches for.
		gameObject.layer = 2;
		tag = "SHOTS";
		
		
		//---------important area-------------
		
		if(type == 4)//physical bullet, green knife
		{
			// Type 4 uses fixed tuning that ignores the owner's attack fields.
			strength = 1.5f;
			Atdirection = 10;
			DIspan = 40;
			initial_stun = 2;
			delay_stun_base = 2;
			launch_base = 2;
			delaystun_multiplyer = 2;
			launch_multiplyer = 2;
			sfx = "SFX/slash/slash3";
			vfx = 0;
			vfx_angle = 0;
			flame = 0;
			attack_priority = 4;
			attack_priority_power = attack_priority;
			bounce_splat_suspend = 0;
			bounce_angle = 0;
			definite = 0;
			shake = 0;
			status = 0;
			status_power = 0;
			ani_sp = 1f;
			launch_percent = 1;
		}
		else if(type == 12)//physical bullet, knife big fast
		{	
			// Storm 7 means BulletHit only strikes a player whose jitter is above 3.
			storm = 7;
			
			strength = 2;
			Atdirection = 92;
			DIspan = 3;
			initial_stun = 1;
			delay_stun_base = 7;
			launch_base = 7;
			delaystun_multiplyer = 0;
			launch_multiplyer = 0;
			sfx = "SFX/beam/jolt1";
			vfx = 1;
			vfx_angle = 0;
			flame = 0;
			attack_priority = 4;
			attack_priority_power = attack_priority;
			bounce_splat_suspend = 0;
			bounce_angle = 0;
			definite = 0;
			shake = 0;
			status = 0;
			status_power = 0;
			ani_sp = 1f;
			launch_percent = 70;
			
			// Shifts the bullet in depth by ZGATE; only if z then sits at exactly 0 is the hit
			// radius enlarged to 2.3.
			transform.position += new Vector3(0,0,ZGATE);
			if(transform.position.z == 0)
			{
				r = 2.3f;
			}
		}
		else//auto set attacks------------
		{
			// Every other type copies the owner's attack settings as they are when Start runs;
			// later changes on master do not reach this bullet.
			strength = master.attack_strength * DAM_BALANCE;
			Atdirection = master.attack_direction;
			DIspan = master.attack_DIspan;
			initial_stun = master.attack_initialstun;
			delay_stun_base = master.attack_delaystun_base;
			launch_base = master.attack_launch_base;
			delaystun_multiplyer = master.attack_delaystun_multiplyer;
			launch_multiplyer = master.attack_launch_multiplyer;
			sfx = master.attack_sfx;
			vfx = master.attack_vfx;
			vfx_angle = master.attack_vfx_angle;
			flame = master.attack_flame;
			attack_priority = master.attack_priority;
			attack_priority_power = attack_priority;
			bounce_splat_suspend = master.attack_bounce_splat_suspend_slide;
			bounce_angle = master.attack_bounce_angle;
			definite = master.attack_definite_frame;
			shake = master.attack_screen_shake;
			status = master.attack_status;
			status_power = master.attack_status_power;
			ani_sp = master.attack_set_damage_ani_speed;
			launch_percent = master.attack_launch_percent;
		}
		//---------------------------------
		//^^^^^^^^^^^^^^^important area^^^^^^^^^^^^^^^
		
		waveID = master.painset;
		teamID = master.NOf_fire_team;
		
		
		shot_timer = 0;
		
		// BounceAir reflects once the bullet rises 4 units above this start point.
		startpos = transform.position;
		
		
		// The model is a separate object; each motion routine copies the bullet position onto it,
		// and the death path destroys it with the bullet.
		MyMod =
		Instantiate(USEMODEL, transform.position, transform.rotation) as GameObject;
		
		MyMod.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
		
		// Pitch follows -direction; the roll face * 90 - 90 is 0 for face 1 and -180 for face -1,
		// which mirrors the model.
		MyMod.transform.eulerAngles
		= new Vector3(-direction, 90, face * 90 - 90);
		
		
		//------------TRAILS---------------
		
		if(theP != string.Empty)
		{
			// A non-empty glob.PTRAIL path switches the trail on; its prefab is loaded from
			// Resources.
			hastrail = true;
			
			Trail = (GameObject)Resources.Load(theP);
		}
		
		if(hastrail)
		{
			MyTrail =
			Instantiate(Trail, transform.position, transform.rotation) as GameObject;
			
			Trail_vars = MyTrail.GetComponent<SC_trail1>();
			
			// The trail's shrink speed is the bullet speed at Start, so later speed changes do not
			// affect it.
			Trail_vars.shrinkspeed = speed;
		}
	}
	
	void OnDestroy()
	{
		//---------------------stuff
		
		if(hastrail)
		{
			// Only raises the trail's shrink flag; the trail object itself is not destroyed here.
			Trail_vars.shrink = true;
		}
		
		//---------------------
	}
	
	void TrailUpdate()
	{
		// With stop positive the trail shortens by 0.3 of a step's travel, but only if it stays
		// above zero; otherwise it grows by a full step. Example with speed, gamespeed and
		// timedrain all 1 and traillength 0.2: 0.2 - 0.3 is not positive, so it grows to 1.2.
		if(stop > 0 && traillength - speed * glob.gamespeed * timedrain * 0.3f > 0)
		{
			traillength -= speed * glob.gamespeed * timedrain * 0.3f;
		}
		else
		{
			traillength += speed * glob.gamespeed * timedrain;
		}
		
		MyTrail.transform.localScale = new Vector3(Mathf.Min(2 * traillength, Trail_vars.scaleM), thePH, 0);
		
		// The trail sits 0.1 behind the bullet in z and is rotated to the travel direction.
		MyTrail.transform.position =
		transform.position + new Vector3(0, 0, 0.1f);
		
		MyTrail.transform.eulerAngles
		= new Vector3(0, 0, direction);
	}
	
	void FixedUpdate()
	{
		can_attack += glob.gamespeed;
		
		if(glob.timehax_on > 0)
		{
			// While glob.timehax_on is positive, timedrain is updated through glob.ScrConnect with
			// the arguments 0 and 0.1.
			timedrain = glob.ScrConnect(timedrain, 0, 0.1f);
		}
		else
		{
			timedrain = 1;
		}
		
		// curve adds degrees to the heading each step; curve 2 at gamespeed and timedrain 1 turns
		// the bullet 2 degrees per step.
		direction += curve * glob.gamespeed * timedrain;
		
		shot_timer += glob.gamespeed * timedrain;
		canhit = true;
		
		if(type == 1)//time travel
		{
			TimeTravel();
		}
		else if(type == 2)//bouncing knife
		{
			BounceAir();
		}
		else if(type == 3)//ground bounce
		{
			BounceFloor();
		}
		else if(type == 4)//physical bullet, green knife
		{
			
			// Until the timer passes 100, type 4 neither moves nor loses life, because life drains
			// only inside the motion routines.
			if(shot_timer > 100)
			Normal();
		}
		else if(type == -1)//LAST GASP
		{
			// Same hold as type 4, released after 15 timer units.
			if(shot_timer > 15f)
			Normal();
		}
		else if(type == 5)//LAST SPARK
		{
			KillingDoll();
		}
		else if(type == 6)//ciel death knives
		{
			if(shot_timer > 6)
			{
				// Each time the timer passes 6 a new bullet is spawned here, its heading offset by
				// sin(x * 25) * 30, so it stays within 30 degrees either side of this bullet's
				// direction.
				glob.NewBullet(transform.position.x, transform.position.y, 0.3f, direction + Mathf.Sin(transform.position.x * 25) * 30, face, "Models/bullets/knifem4", master, 50, 4, 2, r, 3, 0);
				shot_timer = 0;
			}
			
			Normal();
		}
		else if(type == 8)//lightning bullet
		{
			if(shot_timer > 0.4)
			{
				shot_timer = 0;
				
				// A jolt effect spawns each time the timer passes 0.4, offset by up to 0.3 in x
				// and y.
				Instantiate(glob.FX_jolt, transform.position + new Vector3(Random.Range(-0.3f, 0.3f),Random.Range(-0.3f, 0.3f),0), Quaternion.identity);
			}
			
			Normal();
		}
		else if(type == 9)//ofuda home
		{
			if(shot_timer > 1)
			{
				// glob.B_dir (and for type 10 also glob.B_face) is set to this bullet's values
				// just before its shadow effect is instantiated.
				glob.B_dir = direction;
				
				shot_timer = 0;
				
				Instantiate(glob.FX_ofuda_shadow, 	transform.position, transform.rotation);
			}
				
			// Turns toward the nearest enemy with 2 as the rate argument, then moves with Normal.
			HomeInConstant(2);
			
			Normal();
		}
		else if(type == 10)//amulet
		{
			if(shot_timer > 6)
			{
				speed = glob.ScrConnect(speed, 0.3f, 0.15f);
				
				glob.B_face = face;
				glob.B_dir = direction;
				
				shot_timer = 0;
				
				Instantiate(glob.FX_amulet_shadow, 	transform.position + new Vector3(0, 0, 0.2f), transform.rotation);
			}
			HomeInConstant(2);
			Normal();
		}
		else if(type == 13)//laser bullet
		{
			// Type 13 works in phases on time: below 40, speed is updated by glob.ScrConnect with
			// 0; from 40 to 50 it homes with rate 15; after that it homes with rate 2 while speed
			// is updated with 2.
			if(time < 40)
			{
				speed = glob.ScrConnect(speed, 0f, 0.015f);
			}
			else if(time < 50)
			{
				HomeInConstant(15);
			}
			else
			{
				HomeInConstant(2);
				speed = glob.ScrConnect(speed, 2f, 0.01f);
			}
			
			
			if(shot_timer > 1)
			{
				shot_timer = 0;
				
				GameObject FX_;
				// ZGATE 0 and 1 pick their own dust effect; any other value uses FX_dust4.
				if(ZGATE == 0)
				{
					FX_ = glob.FX_dust2;
				}
				else if(ZGATE == 1)
				{
					FX_ = glob.FX_dust3;
				}
				else
				{
					FX_ = glob.FX_dust4;
				}
				
				glob.MakeDust(FX_, 	transform.position + new Vector3(Random.Range(-0.2f, 0.2f),Random.Range(-0.2f, 0.2f),0.4f), 1, -0.1f, 1, -0.05f, 999, 1, 180, 90, Random.Range(0, 360), Random.Range(-5, 5), 0);
			}
			Normal();
		}
		else
		{
			Normal();
		}
		
		
		
		
		HitWallCheck();
		
		
		//^^^^^^^^^special bullets^^^^^^^^^


		if(glob.timehax_on <= 0 && canhit && attack_priority > 0 && life > 0)
		{
			//vvvvvvvvvbullet to bullet clash detectionvvvvvvvvv
			
			BulletBulletClash();
			
			//^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^


			//vvvvvvvvvbullet hit stuff detectionvvvvvvvvv

			
			BulletParryClash();
			
			//^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^
		}


		//---------hit area-----------draw balls?
		
		if(glob.draw_hitboxes)
		{
			GameObject DRAWTESTBALL =
				Instantiate(glob.OBTESTBALL, transform.position, Quaternion.identity) as GameObject;
		
				// Debug sphere scaled to the hit radius; a new one is instantiated every step
				// while glob.draw_hitboxes is on.
				DRAWTESTBALL.transform.localScale = new Vector3(r, r, r);
				DRAWTESTBALL.renderer.material.color =
					new Color (255,0,0, 0.3f);
		}
		
		
		//---------------------
		
		//death
		
		if(life <= 0 || attack_priority <= 0)
		{
			OnDestroy();
			
			// The model is a separate object, so it has to be destroyed along with the bullet.
			Destroy(MyMod);
			Destroy(gameObject);
		}
		
		//----------update trail stuff?--------------
		
		if(hastrail)
		{
			// Runs after the motion so the trail uses this step's position.
			TrailUpdate();
		}
		
		//---------------------
	}
	
	void HitWallCheck()
	{
	}
	
	void HomeInConstant(float home)
	{
		// A range of 999999 lets any qualifying enemy count; if none qualifies Htarg equals
		// NoTarget and direction is left as it is.
		Htarg = TargetCloseEnemy(999999f);
		
		Vector3 h = transform.position;
		
		if(Htarg != NoTarget)
		{
			// -90 - atan2(dx, dy) in degrees is the heading from bullet to target: a target
			// straight to the right gives 0, one straight above gives -270, which is 90. home is
			// passed on as the third argument; callers use 2 or 15.
			direction = glob.AngleLoopToTarget(direction, -90 - Mathf.Rad2Deg * Mathf.Atan2(h.x - Htarg.x, h.y - Htarg.y), home);
		}
	}
	
	
	void Normal()
	{
		
		// Step distance: 0 while the owner is frozen in time, and a tenth while stop is positive.
		float bulletspeed = speed * glob.gamespeed * timedrain;
		
		if(master.frozen_in_time > 0)
		{
			bulletspeed = 0;
		}
		
		//move forward
		if(stop > 0)
		{
			stop -= glob.gamespeed;
			bulletspeed *= 0.1f;
		}
		
		// direction is in degrees: 0 moves along +x and 90 along +y.
		transform.position =
		new Vector3(transform.position.x + Mathf.Cos(Mathf.Deg2Rad * direction) * bulletspeed,
		transform.position.y + Mathf.Sin(Mathf.Deg2Rad * direction) * bulletspeed,
		transform.position.z);
		
		MyMod.transform.position =
		transform.position;
		
		
		// Types 7 and 10 tumble their model by life instead of heading: 35 degrees per life unit
		// for type 7, and 20 times face for type 10.
		if(type == 7)//knife spin
		{
			MyMod.transform.eulerAngles
			= new Vector3(-life * 35, 90, face * 90 - 90);
		}
		else if(type == 10)//amulet
		{
			MyMod.transform.eulerAngles
			= new Vector3(-life * 20 * face, 90, face * 90 - 90);
		}
		else
		{
			MyMod.transform.eulerAngles
			= new Vector3(-direction, 90, face * 90 - 90);
		}
		
		
		time += glob.gamespeed * timedrain;
		
		// life drains only when a motion routine runs, and at the timedrain rate.
		life -= glob.gamespeed * timedrain;
		
		//------wall stuff---------
		
		float dist = glob.GetDistFromRay(transform.position, new Vector3(Mathf.Cos(Mathf.Deg2Rad * direction), Mathf.Sin(Mathf.Deg2Rad * direction), 0));
		
		// If the obstacle along the heading is no farther than this step's travel, life goes to
		// -999 and the death check later in this FixedUpdate removes the bullet. Example: a step
		// of 0.5 with an obstacle 0.4 away kills it.
		if(dist <= bulletspeed)
		{
			life = -999;
		}
	}
	
	
	
	/// <summary>
	/// Type 5 reflects once off an obstacle by negating direction, which mirrors it across the x
	/// axis (30 becomes -30). When life drops below 5 it swaps to the knife2 model and becomes type
	/// 0 with life 40 and speed 0.5. Every step, speed is updated by glob.ScrConnect with 0 and
	/// 0.005.
	/// </summary>
	void KillingDoll()
	{
		float bulletspeed = speed * glob.gamespeed * timedrain;
		
		if(master.frozen_in_time > 0)
		{
			bulletspeed = 0;
		}
		
		transform.position =
		new Vector3(transform.position.x + Mathf.Cos(Mathf.Deg2Rad * direction) * bulletspeed,
		transform.position.y + Mathf.Sin(Mathf.Deg2Rad * direction) * bulletspeed,
		transform.position.z);
		
		MyMod.transform.position =
		transform.position;
		
		MyMod.transform.eulerAngles
		= new Vector3(-life * 35, 90, face * 90 - 90);
		
		time += glob.gamespeed * timedrain;
		
		life -= glob.gamespeed * timedrain;
		
		//------wall stuff---------
		
		float dist = glob.GetDistFromRay(transform.position, new Vector3(Mathf.Cos(Mathf.Deg2Rad * direction), Mathf.Sin(Mathf.Deg2Rad * direction), 0));
		
		if(dist <= bulletspeed && activated == false)
		{
			activated = true;
			direction *= -1;
			
			glob.PlaySound("SFX/bladebounce", transform.position);
		}
		
		//---------end--------------
		
		if(life < 5)
		{
			Destroy(MyMod.gameObject);
			
			MyMod =
			Instantiate((GameObject)Resources.Load("Models/bullets/knife2"), transform.position, transform.rotation) as GameObject;
			
			MyMod.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			
			MyMod.transform.eulerAngles
			= new Vector3(-direction, 90, face * 90 - 90);
			
			type = 0;
			// For face 1 the base heading is 0 (+x) and for face -1 it is -180 (-x); the sine term
			// adds up to 10 degrees either way.
			direction = -90 + face * 90 + Mathf.Sin(transform.position.y * -3 * face) * 10;
			life = 40;
			speed = 0.5f;
		}
		
		speed = glob.ScrConnect(speed, 0, 0.005f);
	}
	
	void TimeTravel()
	{
		// Runs in reverse only while glob.SetAni(master.frame) returns 107 or 108 and time
		// manipulation is off; otherwise it moves forward through Normal.
		if(glob.SetAni(master.frame) == 108 || glob.SetAni(master.frame) == 107)
		{
			if(glob.timehax_on <= 0)
			{
				float bulletspeed = speed * glob.gamespeed * timedrain;
				
				if(master.frozen_in_time > 0)
				{
					bulletspeed = 0;
				}
				
				// Moves backward along the heading, shortens the trail at twice the step's travel,
				// counts time down and drains life at 0.3 of the usual rate; once time reaches 0,
				// life drops by a further 99 each step.
				transform.position =
				new Vector3(
				transform.position.x + Mathf.Cos(Mathf.Deg2Rad * direction) * -bulletspeed,
				transform.position.y + Mathf.Sin(Mathf.Deg2Rad * direction) * -bulletspeed,
				transform.position.z);
				
				traillength -= speed * glob.gamespeed * timedrain * 2;
				
				
				MyMod.transform.position =
				transform.position;
				
				MyMod.transform.eulerAngles
					= new Vector3(180 - direction, 90, face * 90 - 90);
				
				
				time -= glob.gamespeed * timedrain;
				
				life -= glob.gamespeed * 0.3f * timedrain;
				
				if(time <= 0)
				{
					life -= 99;
				}
				
			}
			else
			{
				Normal();
			}
		}
		else
		{
			Normal();
		}
	}
	
	void BounceAir()
	{
		Normal();
		
		//if activated, bounce
		
		if(transform.position.y > startpos.y + 4 && activated == false)
        {
			glob.PlaySound("SFX/bladebounce", transform.position);
			
			activated = true;
			direction *= -1;
        }
	}
	
	void BounceFloor()
	{

		float bulletspeed = speed * glob.gamespeed * timedrain;
		
		if(master.frozen_in_time > 0)
		{
			bulletspeed = 0;
		}

		//move forward
		transform.position =
		new Vector3(transform.position.x + Mathf.Cos(Mathf.Deg2Rad * direction) * bulletspeed,
		transform.position.y + Mathf.Sin(Mathf.Deg2Rad * direction) * bulletspeed,
		transform.position.z);

		//move model based on position set

		MyMod.transform.position =
		transform.position;

		//rotate model based on direction
		MyMod.transform.eulerAngles
		= new Vector3(-direction, 90, face * 90 - 90);

		//misc

		time += glob.gamespeed * timedrain;

		life -= glob.gamespeed * timedrain;

		//------wall stuff---------

		float dist = glob.GetDistFromRay(transform.position, new Vector3(Mathf.Cos(Mathf.Deg2Rad * direction), Mathf.Sin(Mathf.Deg2Rad * direction), 0));

		// BounceFloor moves without Normal's stop handling. Its first obstacle contact reflects
		// the heading and sets type 0, so later steps run Normal, where the next obstacle contact
		// kills the bullet.
		if(dist <= bulletspeed && activated == false)
		{
			type = 0;
			activated = true;
			direction *= -1;
			
			glob.PlaySound("SFX/bladebounce", transform.position);
		}
		//---------end--------------
	}
	
	void BulletBulletClash()
	{
		//------bullet to bullet stuff-------
			
		GameObject[] FindBullets = GameObject.FindGameObjectsWithTag("SHOTS");
	
		foreach(GameObject AnObject in FindBullets)
		{
			sc_bullet O = AnObject.GetComponent<sc_bullet>();
			if(O.teamID != teamID && canhit && O.canhit)
			{
				int other_at = O.attack_priority_power;
				int my_at = attack_priority_power;
				
				// Overlap means the centre distance is under the sum of the radii. Each side loses
				// the other's fixed power: my power 4 with priority 4 against power 2 with
				// priority 2 leaves me at 2 and the other at -2, so only the other reaches the
				// death check.
				if(glob.PointDistance(transform.position.x, transform.position.y, O.transform.position.x, O.transform.position.y) < r + O.r)
				{
					canhit = false;
					O.canhit = false;
					
					glob.PlaySound("SFX/bladebounce", transform.position);
					
					attack_priority -= other_at;
					O.attack_priority -= my_at;
				}
			}
		}
	}
	
	void BulletParryClash()
	{
		//---------------------bullet to crush stuff-----------------
		
		GameObject[] FindBullets = GameObject.FindGameObjectsWithTag("PLAYERS");
	
		foreach(GameObject anObject in FindBullets)
		{
			CharVars w = anObject.GetComponent<CharVars>();
			// Only players on another team with lifestate above -1 and graze below 0 can be hit;
			// lifestate 3 takes the block path. Type 6 bullets are excluded by the hit test below
			// and never touch players.
			if(w.NOf_fire_team != teamID && canhit && w.lifestate > -1 && w.graze < 0)
			{
				float SIZE = w.bullet_hb_r;
				
				//twice the size if instant block.
				if(w.lifestate == 3)
				{
					SIZE *= 2;
				}
				
				//---------------hit
				if(glob.PointDistance(transform.position.x, transform.position.y, w.bullet_hb_x, w.bullet_hb_y) < r + SIZE && type != 6)
				{
					//---------attack code
					
					if(w.lifestate == 3)
					{
						// Storm 5 and 6 (and storm 8 on the hit path) act only when can_attack is
						// at least 0 and then restart the -7 cooldown; other storms act on every
						// contact.
						if(storm == 5)
						{
							if(can_attack >= 0)
							{
								BulletBlocked(w);
								can_attack = -7;
							}
						}
						else if(storm == 6)
						{
							if(can_attack >= 0)
							{
								BulletBlocked(w);
								can_attack = -7;
							}
						}
						else
						{
							BulletBlocked(w);
						}
					}
					else
					{
						if(storm == 5)
						{
							if(can_attack >= 0)
							{
								BulletHit(w);
								can_attack = -7;
							}
						}
						else if(storm == 6)
						{
							if(can_attack >= 0)
							{
								BulletHit(w);
								can_attack = -7;
							}
						}
						else if(storm == 8)
						{
							if(can_attack >= 0)
							{
								BulletHit(w);
								can_attack = -7;
							}
						}
						else
						{
							BulletHit(w);
						}
					}
					
					canhit = false;//dont hit twice
					// This after-hit part runs even during the cooldown: storm 5 stops, storm 6
					// slows for 8 units, storm 8 keeps going, and every other storm sets life to
					// -999 so the death check later in this FixedUpdate removes the bullet.
					if(storm == 5)
					{
						speed = 0;
					}
					else if(storm == 6)
					{
						stop = 8;
					}
					else if(storm == 8)
					{
					}
					else
					{
						life = -999;//dead
					}
				}
			}
		}
	}
	
	void BulletBlocked(CharVars w)
	{
		glob.MakeDust(glob.FX_block, transform.position, 1, -0.1f, 1, 0.3f, 999, face, face * 90 + 90, 90, Random.Range(0, 360), Random.Range(-5, 5), 0);

		glob.PlaySound("SFX/block", transform.position);

		if(w.AirBorn == 0)
		{
			// A grounded blocker has its frame set to 4000; an airborne one keeps its frame.
			w.frame = 4000;
		}
	}
	

	
	/// <summary>
	/// After the hit effect, storm 0 strikes a given wave only once, and storm 1 strikes the first
	/// time and afterwards only adds damage. Storms 2, 3 and 6 set jitter to -initial_stun, record
	/// sound and damage without knockback, and 2 also adds phantombreak and spawns a second effect.
	/// Storms 4, 5 and 8 strike every time, and storm 7 only when jitter is above 3. Any other
	/// storm value does nothing past the effect.
	/// </summary>
	void BulletHit(CharVars w)
	{
		//effect popup
		
		glob.NewHitWam(transform.position, transform.rotation, vfx, direction);
		
		//storm stuff. the wave ID marks which attack struck; a wave already on the offender list does not strike again
		
		if(storm == 0)
		{
			if(!WaveAlreadyHit(w))
			{
				StrikeDown(w);
				RememberWave(w);
			}
		}
		else if(storm == 1)
		{
			if(!WaveAlreadyHit(w))
			{
				StrikeDown(w);
				RememberWave(w);
			}
			else
			{
				DO_DAMAGE(w);
			}
		}
		else if(storm == 2)
		{
			w.frozen_in_time = 0;
			w.jitter = -initial_stun;
			SOUND(w);
			DO_DAMAGE(w);
			
			w.phantom_level += phantombreak;
			w.phantomdir = -(int)face;
			
			glob.NewHitWam(transform.position, transform.rotation, vfx, direction);
		}
		else if(storm == 3)
		{
			w.frozen_in_time = 0;
			w.jitter = -initial_stun;
			SOUND(w);
			DO_DAMAGE(w);
		}
		else if(storm == 4)
		{
			StrikeDown(w);
		}
		else if(storm == 5)
		{
			StrikeDown(w);
		}
		else if(storm == 6)
		{
			w.frozen_in_time = 0;
			w.jitter = -initial_stun;
			SOUND(w);
			DO_DAMAGE(w);
		}
		else if(storm == 7)
		{
			if(w.jitter > 3)
			{
				StrikeDown(w);
			}
		}
		else if(storm == 8)
		{
			StrikeDown(w);
		}
	}
	
	bool WaveAlreadyHit(CharVars w)
	{
		// Scans every stored entry without stopping early and reports whether waveID is among
		// them.
		bool found = false;
		
		for(int i = 0; i < w.storm_offenders_number; i ++)
		{
			if(waveID == w.storm_offenders[i])
			{
				found = true;
			}
		}
		
		return found;
	}
	
	void RememberWave(CharVars w)
	{
		// Up to 19 entries are appended with time 150; once 19 are held, the entry with the
		// smallest time (the first one if tied) is overwritten and gets time 90.
		if(w.storm_offenders_number < 19)
		{
			w.storm_offenders[w.storm_offenders_number] = waveID;
			w.storm_offenders_time[w.storm_offenders_number] = 150;
			w.storm_offenders_number ++;
		}
		else
		{
			//list full, overwrite the entry with the least time left
			int slot = 0;
			float least = 999999f;
			
			for(int i = 0; i < w.storm_offenders_number; i ++)
			{
				if(w.storm_offenders_time[i] < least)
				{
					least = w.storm_offenders_time[i];
					slot = i;
				}
			}
			
			w.storm_offenders[slot] = waveID;
			w.storm_offenders_time[slot] = 90;
		}
	}
	
	void SOUND(CharVars w)
	{
		// Only the first bullet while is_struck is at or below 0 sets the point and sound; it then
		// sets is_struck to 2.
		if(w.is_struck <= 0)
		{
			w.struck_point = transform.position;
			w.is_struck = 2;
			w.struck_sound = sfx;
		}
	}
	
	void StrikeDown(CharVars w)
	{
		SOUND(w);
		
		w.jitter = -initial_stun;
		
		// Grows with damage: base 2, multiplier 2 and damage_percent 10 give -22.
		w.stopstun = -(delay_stun_base + delaystun_multiplyer * w.damage_percent);
		w.frozen_in_time = 0;
		
		w.damage_frame_speed = ani_sp;
		
		//----attack di----
		
		float A = Atdirection;
		
		// Facing left mirrors the angle, so 10 becomes 170.
		if(face == -1)
		{
			A *= -1;
			A += 180;
		}
		
		// Only when di_angle is above -999 is the angle adjusted: A is wrapped into 0 to 360 in up
		// to ten passes, then passed to glob.ConnectLoop with the DI angle in degrees and DIspan.
		if(w.di_angle > -999)
		{
			for(int a = 0; a < 10; a ++)
			{
				if(A > 360)
				{
					A -= 360;
				}
				if(A < 0)
				{
					A += 360;
				}
			}
			A = glob.ConnectLoop(A, (Mathf.Rad2Deg * w.di_angle), DIspan);
		}
		
		// Launch strength is launch_base + launch_multiplyer * damage_percent along A. Example: A
		// 10, base 2, multiplier 2, percent 10 gives 22, so about 3.82 up and 21.67 across.
		w.yspeedbump = Mathf.Sin(Mathf.Deg2Rad * A) * (launch_base + launch_multiplyer * w.damage_percent);
		w.xspeedbump = Mathf.Cos(Mathf.Deg2Rad * A) * (launch_base + launch_multiplyer * w.damage_percent);

		//-----

		if(w.xspeedbump != 0)
		{
			// The player turns to face against its horizontal launch.
			w.face = -Mathf.Sign(w.xspeedbump);
		}

		w.slide_di = true;
	
	
		//definite
		w.frame = AllCameras.frame_damage_start[definite];


		//---------
		if(w.AirBorn == 1 || w.yspeedbump > 0)
		{
			// The start frame comes from AllCameras.frame_damage_start at index definite, plus 100
			// when the player is airborne or launched upward.
			w.frame += 100;
		}

		//---------

		if(w.damage_percent > launch_percent && (w.AirBorn == 1 || Mathf.Abs(w.yspeedbump) > 11 || (w.yspeedbump > 5 && Mathf.Abs(w.xspeedbump) > 11)) ||
		w.use_hp && w.damage_total > launch_percent && (w.AirBorn == 1 || Mathf.Abs(w.yspeedbump) > 5 || (w.yspeedbump > 5 && Mathf.Abs(w.xspeedbump) > 5)))
		{
			// Reached when damage_percent exceeds launch_percent and the player is airborne or
			// launched hard (|y| over 11, or y over 5 with |x| over 11), or when the player uses
			// hp, damage_total exceeds launch_percent and the looser limits of 5 hold. A grounded
			// player launched downward is bounced upward instead.
			if(w.AirBorn == 0 && w.yspeedbump < 0)
			{
				w.yspeedbump *= -1;
			}

			w.frame = 8100f;
			// Makes stopstun more negative: -22 becomes -22 + (-56 * 0.3) = -38.8.
			w.stopstun += (w.stopstun - 34) * 0.3f;

			w.in_flight = false;
			w.floattimer = 0;
		}


		//freaking spikes
		if(w.yspeedbump < 0)
		{
			// Marks a downward launch.
			w.spiked = true;
		}
		else
		{
			w.spiked = false;
		}

		w.grabtime = -1;//break grabs
		
		DO_DAMAGE(w);
	}
	
	void DO_DAMAGE(CharVars w)
	{
		// When the owner's Character_ID is 1, the strength also fills a meter; at 7.6 or more the
		// meter resets to 0 and fantasy_heavens rises by one, with any overshoot lost. Example:
		// six hits of 1.5 reach 9.0, which resets the meter and drops 1.4.
		w.damage_total += strength;
		
		if(master.Character_ID == 1)
		{
			master.fantasy_heavens_bullet += strength;
			
			if(master.fantasy_heavens_bullet >= 7.6)
			{
				master.fantasy_heavens_bullet = 0;
				master.fantasy_heavens ++;
			}
		}
	}
	
	/// <summary>
	/// Keeps the nearest hitbox centre by shrinking the range to each closer match; it returns that
	/// point with z 0, or NoTarget if none qualifies.
	/// </summary>
	Vector3 TargetCloseEnemy(float max_home_range)
	{
		GameObject[] FindBullets = GameObject.FindGameObjectsWithTag("PLAYERS");
		
		Vector3 target = NoTarget;
		
		foreach(GameObject anObject in FindBullets)
		{
			CharVars w = anObject.GetComponent<CharVars>();
			if(w.NOf_fire_team != teamID && w.graze < 0f)
			{
				Vector3 c = transform.position;
				Vector3 d = new Vector3(w.bullet_hb_x, w.bullet_hb_y, 0f);
				if(glob.PointDistance(c.x, c.y, d.x, d.y) < max_home_range)
				{
					max_home_range = glob.PointDistance(c.x, c.y, d.x, d.y);
					target = d;
				}
			}
		}
		
		return target;
	}
}
