/*
 * Resolves contact between this character's collision spheres and one opponent's CharVars. Grab
 * spheres tested against the opponent's defend spheres (or body spheres when there are none) start
 * grabs, and attack spheres tested against defend then body spheres produce blocks or hits with
 * knockback. SetHitBox and SetHitBoxDirect append spheres to the per-kind arrays and counters on
 * VARS, and AttackEnemies reads those, so they run before it in a frame for their spheres to
 * count. The ghost-platform methods search tagged platforms on every call and snap or stop
 * vertical movement against their sloped tops. Other helpers store attack parameters, release
 * throws on trigger frames, separate overlapping grounded characters and draw damage in OnGUI.
 */
using UnityEngine;

public partial class CharacterBehavoir : MonoBehaviour {
	
	/// <summary>
	/// Two spheres touch when their centre distance is under the mean of their scales, so scale
	/// works as a diameter: scales 1 and 0.6 touch when the centres are closer than 0.8. Both
	/// characters' CharVars are changed in place.
	/// </summary>
	void AttackEnemies(CharVars w){
		
		Vector3 first_position;
		Vector3 second_position;
		
		float first_scale;
		float second_scale;
		
		bool isdefendbox = true;
		
		// N and isdefendbox pick which of w's sphere sets the grab loop tests, so grabs reach body
		// spheres only when w has no defend spheres.
		int N = w.hb_defend_no;
		
		bool STOR;
		
		if(w.hb_defend_no == 0){
			isdefendbox = false;
			N = w.hb_body_no;
		}
		for(int i = 0; i < VARS.hb_grab_no; i++){
			first_position = VARS.hb_grab_pos[i];
			first_scale = VARS.hb_grab_scale[i];
		for(int j = 0; j < N; j++){
			// Once a grab lands, VARS.grabbing becomes true and every later iteration of both
			// loops fails this test, so at most one grab starts per call. A negative
			// can_be_grabbed, such as the -80 set by ThrowFrames, also blocks it.
			if(!VARS.grabbing && !w.grabbed && !w.grabbing && w.can_be_grabbed > 0){
				
				if(isdefendbox){
					second_position = w.hb_defend_pos[j];
					second_scale = w.hb_defend_scale[j];
				}else{
					second_position = w.hb_body_pos[j];
					second_scale = w.hb_body_scale[j];
				}
				
				float difference = Vector3.Distance(first_position, second_position);
				
				if(difference < (first_scale + second_scale) / 2){
					
					//if close to a wall, move para back
					if(distWall < 1)
						xnudge = -50 * faceold;
					
					VARS.grabbing = true;
					VARS.grabpartner = w;
					// Hold time grows with the victim's damage: damage_total 30 gives 100 for both
					// characters.
					VARS.grabtime = 70 + w.damage_total * 1;
					w.grabbed = true;
					w.grabpartner = VARS;
					w.grabtime = 70 + w.damage_total * 1;
					w.in_enemy_arms = true;
					VARS.fantasy_heavens ++;
					// Both animation indices are read before any frame is changed, so the branches
					// below compare the poses the characters were in when contact happened.
					int our_grab_ani = glob.SetAni(VARS.frame);
					int their_grab_ani = glob.SetAni(w.frame);
					
					
					
					if(our_grab_ani == 120){ //wake up grab
						VARS.frame = 12100;
						w.frame = GetGrabPoseProper(w, ENframe_wakeup);
					}else if(VARS.jumpgrab == 1){//AAAH u thought this was a gorund grab
						// Holding this stick direction turns the grabber around before the air
						// pose is chosen.
						if(stickHolANY[3] == 1){
							VARS.face *= -1;
						}
						
						// Clearing jumpgrab keeps the next grab from taking the air branch, and
						// doublejumps is raised to at least 1 without lowering a larger count.
						VARS.jumpgrab = 0;
						VARS.air_grab_bonus = true;
						doublejumps = Mathf.Max(doublejumps, 1);
						
						if(VARS.grab_up){
							w.frame = GetGrabPoseProper(w, ENframe_up);
							VARS.frame = 12400;
							use_fast_fall = false;
						}else if(VARS.grab_down){
							w.frame = GetGrabPoseProper(w, ENframe_down);
							VARS.frame = 12300;
							use_fast_fall = false;
						}else{
							
							w.frame = GetGrabPoseProper(w, ENframe_side);
					
							VARS.frame = 12200;
							use_fast_fall = false;
						}
						
						OneFrameEffects(Character_ID, w);
					}else{
						// Only a face-to-face contact while the opponent is in animation 47, 48 or
						// 49 starts the grab-circle contest. Any other ground grab gives the fixed
						// pair of frames 9200 and 9500.
						if(w.face != VARS.face){ //STARE DUEL GRAB, AAAAAAAAHHH
							if(their_grab_ani == 47 || their_grab_ani == 48 || their_grab_ani == 49){
							
								// 99999 keeps both hold timers from running out while the contest
								// lasts.
								VARS.grabtime = 99999;
								w.grabtime = 99999;
							
								//set player objects in same point
								transform.position = new Vector3((transform.position.x + w.transform.position.x)/2, (transform.position.y + w.transform.position.y)/2,(transform.position.z + w.transform.position.z)/2);
								w.transform.position = transform.position;
							
								VARS.frame = 12500;
								w.frame = 12500;
							
								// Both characters are given the same frame and position, and VARS
								// holds both the grabbed and grabbing flags while w holds neither.
								VARS.grabbed = true;
								w.grabbed = false;
								VARS.grabbing = true;
								w.grabbing = false;
							
								w.grapplelock = true;
								VARS.grapplelock = true;
							
								w.xspeedbump = 0;
								w.yspeedbump = 0;
								VARS.xspeedbump = 0;
							
								// The grab-circle components are stored in gcirc1 and gcirc2, and
								// hasgcirc marks that they exist.
								GameObject G1 = Instantiate(glob.OBGRAB1, w.transform.position, Quaternion.identity) as GameObject;
								gcirc1 = G1.GetComponent<sc_grabcircle>();
								GameObject G2 = Instantiate(glob.OBGRAB2, w.transform.position, Quaternion.identity) as GameObject;
								gcirc2 = G2.GetComponent<sc_grabcircle2>();
								
								hasgcirc = true;
								
								VARS.WinGrapple = true;
								w.WinGrapple = true;
							
							
								glob.PlaySound("SFX/click", transform.position);//match, GRAB CIRCIE
								// Both sides start the same countdown of 60 that drops by 1 per
								// tick.
								VARS.CIRCtiming = 60; 
								VARS.CIRCtimeminus = 1;
								VARS.CIRCtimeclockdown = true; 
								w.CIRCtiming = 60; 
								w.CIRCtimeminus = 1;
								w.CIRCtimeclockdown = true;
							}else{
								VARS.frame = 9200;
								w.frame = 9500;
							}
						}else{
							VARS.frame = 9200;
							w.frame = 9500;
						}
						
						
						
						
						
					}
					
					// Runs after every branch, the contest included, so the victim always ends up
					// facing opposite the grabber.
					w.face = -VARS.face;
					glob.PlaySound("sfx/grab", first_position);
					w.xspeedbump = 0;
					w.yspeedbump = 0;
					glob.NeweGenericEffect(glob.FX_grab, w.transform.position, 1, -0.1f, 0.5f, -0.03f, 10, (int)VARS.face, 15);
					glob.NeweGenericEffect(glob.FX_grab_x, w.transform.position, 1, -0.1f, 0.5f, 0.03f, 10, (int)VARS.face, 2);
				}
			}
		}
		}
		
		
		for(int i = 0; i < VARS.hb_attack_no; i++){
			first_position = VARS.hb_attack_pos[i];
			first_scale = VARS.hb_attack_scale[i];
		
			
		
			// STOR is true when this attack's painset is still listed among w's offenders. Along
			// with previous_pain, this keeps one attack instance from hitting the same target
			// again while its entry lasts.
			STOR = false;
			for(int s = 0; s < w.storm_offenders_number; s++){
				if(VARS.painset == w.storm_offenders[s])
					STOR = true;
			}
		
			
			
			//attack block
			for(int j = 0; j < w.hb_defend_no; j++){
				// Checked on every sphere because a contact sets previous_pain, which stops the
				// remaining defend spheres and the whole body loop for this painset. Since defend
				// spheres are tested first, a block wins over a body hit.
				if(w.previous_pain != VARS.painset && !STOR) {

					second_position = w.hb_defend_pos[j];
					second_scale = w.hb_defend_scale[j];
				
					float difference = Vector3.Distance(first_position, second_position);
				
					if(difference < (first_scale + second_scale) / 2) {
					
						
						w.previous_pain = VARS.painset;
						// The list grows to 19 entries, each with a timer of 15. After that, the
						// entry with the smallest timer is overwritten. With timers [3, 15, 7, …],
						// index 0 is replaced, and on a tie the first index wins because the test
						// is strict.
						if(w.storm_offenders_number < 19){
							w.storm_offenders[w.storm_offenders_number] = VARS.painset;
							w.storm_offenders_time[w.storm_offenders_number] = 15;
							w.storm_offenders_number ++;
						
						}else{
							
							int lowest_time = 0;
							float lowest_timer = 999999f;
							
							for(int s = 0; s < w.storm_offenders_number; s++){
								if(w.storm_offenders_time[s] < lowest_timer){
									lowest_timer = w.storm_offenders_time[s];
									lowest_time = s;
								}
							}
							
							
							w.storm_offenders[lowest_time] = VARS.painset;
							w.storm_offenders_time[lowest_time] = 15;
							
						}
					
						// A breaker attack whose ANI is 71 to 78 breaks the block. It spawns
						// shards every 9 degrees (40 of them) and sends w to the first damage
						// frame instead of the block pose.
						if(VARS.breaker && ANI > 70 && ANI < 79){ //breaker attacks BLOCK VFX
							for(int i2 = 0; i2 < 360; i2 += 9)
								glob.MakeDust(glob.FX_shard, w.transform.position + new Vector3(Random.Range(-1f,1f) * 0.5f,Random.Range(-1f,1f) * 0.5f,Random.Range(-1f,1f) * 0.5f), 1f, 0f, 0.4f, -0.02f, 999f, VARS.face, i2, Random.Range(0,360), Random.Range(0,360), Random.Range(-5,5), 0.2f);
							
							glob.NeweGenericEffect(glob.FX_flash3, w.transform.position, 1f, -0.03f, 1, -0.1f, 10, 1, 20f);
							glob.NeweGenericEffect(glob.FX_flash4, w.transform.position, 1f, -0.03f, 0f, 0.4f, 20, 1, 20f);
							
							glob.PlaySound("sfx/break", first_position);
							
							w.frame = AllCameras.frame_damage_start[0];
							w.jitter = -20;
							w.damage_frame_speed = 0.5f;
						}else{ //normal block VFX
							glob.MakeDust(glob.FX_block, first_position, 1f, -0.1f, 1f, 0.3f, 999f, VARS.face, VARS.face * 90 + 90, 90,Random.Range(0,360), Random.Range(-5,5), 0);
					
							glob.PlaySound("sfx/block", first_position);
					
							// landed_hit_impact stores the stun as a negative number.
							landed_hit_impact = -VARS.attack_initialstun;
					
							if(w.AirBorn == 0)
								w.frame = 4000;
						
							// With attack_direction 0, launch base 5 and face 1, the attacker's
							// xspeedbump becomes -5, pushing it away from the blocker.
							VARS.xspeedbump = -(Mathf.Cos(Mathf.Deg2Rad * VARS.attack_direction) * VARS.attack_launch_base * VARS.face);//push owner back a bit
						}
						
					}				   
				}
			
			}
		
			for(int j = 0; j < w.hb_body_no; j++){
				if(w.previous_pain != VARS.painset && !STOR) {

					second_position = w.hb_body_pos[j];
					second_scale = w.hb_body_scale[j];
				
					float difference = Vector3.Distance(first_position, second_position);
				
					if(difference < (first_scale + second_scale) / 2) {
					
						
						w.previous_pain = VARS.painset;
						if(w.storm_offenders_number < 19){
							w.storm_offenders[w.storm_offenders_number] = VARS.painset;
							w.storm_offenders_time[w.storm_offenders_number] = 15;
							w.storm_offenders_number ++;
						
						}else{
							
							int lowest_time = 0;
							float lowest_timer = 999999f;
							
							for(int s = 0; s < w.storm_offenders_number; s++){
								if(w.storm_offenders_time[s] < lowest_timer){
									lowest_timer = w.storm_offenders_time[s];
									lowest_time = s;
								}
							}
							
							
							w.storm_offenders[lowest_time] = VARS.painset;
							w.storm_offenders_time[lowest_time] = 15;
							
						}

						// Frames 9500 to 9799 are the range the ground-grab branch puts the victim
						// in. Up to 5 pummel_block gives the blocked pose 9700. Above that, the
						// hit lands with raw attack_strength, not scaled by smashcharge, and with
						// no knockback.
						if(w.frame >= 9500 && w.frame <= 9799){ //walling
							if(w.pummel_block <= 5){
								w.frame = 9700;
								glob.PlaySound("sfx/block", first_position);
							}else
							{
								w.frame = 9600;
								glob.PlaySound(VARS.attack_sfx, first_position);
								w.damage_total += VARS.attack_strength;
								glob.NewHitWam(new Vector3(first_position.x,first_position.y,-0.5f),transform.rotation,VARS.attack_vfx, VARS.attack_vfx_angle);
					
							}
						}else{
							
							glob.PlaySound(VARS.attack_sfx, first_position);
						
							landed_hit_impact = -VARS.attack_initialstun;
							VARS.fantasy_heavens ++;
							
							w.jitter = -VARS.attack_initialstun;
							// Knockback stun grows with the victim's damage percent and LIGHTNESS
							// and is stored as a negative count.
							w.stopstun = -(VARS.attack_delaystun_base + VARS.attack_delaystun_multiplyer * w.damage_percent * w.LIGHTNESS);
							w.frozen_in_time = 0;
							w.damage_frame_speed = VARS.attack_set_damage_ani_speed;
						
							// Mirrors the launch angle for a left-facing attacker: 30 degrees
							// becomes 150.
							float ang = VARS.attack_direction;
							if(VARS.face == -1){
								ang *= -1;
								ang += 180;
							}
						
						
							//DI
							if(w.di_angle > -999){
								// Up to ten wraps bring the angle into 0 to 360 before steering,
								// for example -30 becomes 330. A di_angle of -999 or lower skips
								// steering.
								for(int i2 = 0; i2 < 10; i2++){
									if(ang > 360)
										ang -= 360;
									if(ang < 0)
										ang += 360;
								}
								
								// di_angle is in radians and is converted to degrees, and the
								// attack's DIspan is passed along to limit the steering.
								ang = glob.ConnectLoop(ang, Mathf.Rad2Deg * w.di_angle, VARS.attack_DIspan);
							}
						
						
						
							// The launch size is base + multiplier × percent × LIGHTNESS. With
							// base 4, multiplier 0.1, percent 50 and LIGHTNESS 1, the size is 9.
							// At 90 degrees that gives yspeedbump 9 and xspeedbump near 0.
							w.yspeedbump = Mathf.Sin(Mathf.Deg2Rad * ang) * (VARS.attack_launch_base + VARS.attack_launch_multiplyer * w.damage_percent * w.LIGHTNESS);
							w.xspeedbump = Mathf.Cos(Mathf.Deg2Rad * ang) * (VARS.attack_launch_base + VARS.attack_launch_multiplyer * w.damage_percent * w.LIGHTNESS);
							
							// The victim turns to face against its horizontal launch. A purely
							// vertical launch leaves its facing unchanged.
							if(w.xspeedbump != 0)
								w.face = - Mathf.Sign(w.xspeedbump);
							
							w.slide_di = true;
							
							//ani
							if(VARS.attack_definite_frame == 9){
								if(w.AirBorn == 0)
									w.frame = 8300;
								else
									w.frame = AllCameras.frame_damage_start[2];
							}else if(w.CROUCH_CANCLE && w.damage_total < 65 && VARS.attack_priority < 5) { //crouch cancle
								for(int i2 = 0; i2 < 360; i2 += 36)
									glob.MakeDust(glob.FX_shard, w.transform.position + new Vector3(Random.Range(-1f,1f) * 0.5f,Random.Range(-1f,1f) * 0.5f,Random.Range(-1f,1f) * 0.5f), 1f, 0f, 0.4f, -0.02f, 999f, VARS.face, i2, Random.Range(0,360), Random.Range(0,360), Random.Range(-5,5), 0.2f);
								
								
								if(w.xspeedbump > 0)
									w.yspeedbump = Mathf.Abs(w.yspeedbump);
								else
									w.yspeedbump = -Mathf.Abs(w.yspeedbump);
								
								w.xspeedbump += w.yspeedbump * 1.5f;
								w.yspeedbump = 0;
								
								w.frame = 600;
							}else
								w.frame = AllCameras.frame_damage_start[VARS.attack_definite_frame];
					
							// The +100 offset applies to whichever frame was chosen above, 600 and
							// 8300 included, when the victim is airborne or launched upward.
							if(w.AirBorn == 1 || w.yspeedbump > 0)
								w.frame += 100;
						
							// Tumble needs damage percent above attack_launch_percent × LIGHTNESS
							// plus airborne or a strong launch. In use_hp mode it needs raw
							// damage_total above attack_launch_percent, with lower speed
							// thresholds of 5.
							if((w.damage_percent > VARS.attack_launch_percent * w.LIGHTNESS && (w.AirBorn == 1 || Mathf.Abs(w.yspeedbump) > 11 || (w.yspeedbump > 5 && Mathf.Abs(w.xspeedbump) > 11)))
							   || (w.use_hp && w.damage_total > VARS.attack_launch_percent  && (w.AirBorn == 1 || Mathf.Abs(w.yspeedbump) > 5 || (w.yspeedbump > 5 && Mathf.Abs(w.xspeedbump) > 5)))){
								if(w.AirBorn == 0 && w.yspeedbump < 0) //Downward spikes dont get grounded
									w.yspeedbump *= -1;
								
								w.frame = 8100;
								// Because stopstun is negative, this lengthens it: -20 becomes -20
								// + (-54 × 0.3) = -36.2.
								w.stopstun += (w.stopstun - 34F) * 0.3f; //more time to spin
								w.in_flight = false;
								w.floattimer = 0;
								
							}
						
							
							if(w.yspeedbump < 0)
								w.spiked = true;
							else
								w.spiked = false;
						
					    	// A landed hit sets both hold timers to -1.
					    	VARS.grabtime = -1;
							w.grabtime = -1;
						
							glob.NewHitWam(new Vector3(second_position.x,second_position.y,-0.5f),transform.rotation,VARS.attack_vfx, VARS.attack_vfx_angle);
							
							// Damage is scaled by smashcharge, unlike the pummel hit on walled
							// victims above.
							w.damage_total += VARS.attack_strength * VARS.smashcharge; //ATTACK DAMAGE
							
							
							if(ANI == 51 || ANI == 53 || ANI == 55 || ANI == 57 || ANI == 59) //air dodges avoign being screwed over
								air_attack_jump_cancle = true;
							
							if(ANI == 51)//nair
									nair_cancle = true;
							
							// A floating attacker's floattimer grows by 1.7 × attack_strength per
							// landed hit.
							if(VARS.floattimer > 0)
								VARS.floattimer += VARS.attack_strength * 1.7f;
						}
					}				   
				}
			
			}
		
		}
	}
	
	/// <summary>
	/// Puts w into the second damage-start frame with stopstun 20, no jitter and half-speed damage
	/// animation.
	/// </summary>
	void EnemyReadyToBeOwned(CharVars w){
		w.frame = AllCameras.frame_damage_start[1];
		w.stopstun = 20;
		w.jitter = 0;
		w.damage_frame_speed = 0.5f;
	}
	
	/// <summary>
	/// ghostplattimer is set to 1 while rising. A negative value marks a drop-through: it forces a
	/// fall of at least 2 and disables landing until gamespeed has counted it back up to 0.
	/// </summary>
	void CheckGhostPlatforms(){
		if(yspeed > 0){
			ghostplattimer = 1;
			VARS.spiked = false;
		}
		
		if(ghostplattimer < 0 && yspeed > -2)
			yspeed = -2;
		
		ghostplattimer += glob.gamespeed;
		
		bool CanPlatform = true;
		
		if(ghostplattimer < 0)
			CanPlatform = false;
		
		// Drop-through starts from DownThroughPlatform while standing on a platform, or from
		// stickHol[2] while not on one, but only when ani_options for the current animation is 1.
		// From a platform it sets the timer and yspeed to -12 and makes the character airborne.
		if((DownThroughPlatform && on_ghost_platform) || (stickHol[2] == 1 && !on_ghost_platform)){ //goigng on platform
			if(ani_options[ANI] == 1){
				
				CanPlatform = false;
				
				if(on_ghost_platform){
					ghostplattimer = -12;
					yspeed = -12;
					
					airborn = 1;
					airbornold = 1;
					
					on_ghost_platform = false;
				}
			}
		}
		
		
		// on_ghost_platform is cleared and then rebuilt from the scan, so it reflects only this
		// call's contact.
		on_ghost_platform = false;
		
		GameObject[] GhostP = GameObject.FindGameObjectsWithTag("GoThroughPlatforms");
		foreach(GameObject Platforms in GhostP){
			GhostPlatform script = Platforms.GetComponent<GhostPlatform>();
			
			float x1 = transform.position.x;
			// y1 is the feet height, 0.5 below the transform.
			float y1 = transform.position.y - 0.5f;
			
			
			float x2 = script.transform.position.x;
			// The surface height under x1 comes from a line through the platform centre with slope
			// tan(rot), in radians. With x2 - x1 = 2 and rot 0.1, y2 is about 0.2 below the
			// centre.
			float y2 = script.transform.position.y - Mathf.Tan(script.rot) * (x2 - x1);
			
			
			// Landing needs x1 within the half width (scaled by cos(rot)), a fall or zero yspeed,
			// feet at or above the surface, and the projected next feet height, lowered by 0.7, at
			// or below it. The translate then puts the feet exactly on the surface.
			if(Mathf.Abs(x1 - x2) < script.transform.localScale.x * 0.5f * Mathf.Cos(script.rot) && yspeed <= 0 && y1 >= y2 && y1 + yspeed * glob.gamespeed * MySpeed * 0.05 - 0.7f <= y2){ //mx + b = y --- m is angle -- slope intercept form
					if(CanPlatform){
						slopeangle = script.rot;
						DRAWVAR = slopeangle;
						rigidbody.transform.Translate(0,y2 - y1 + 0.5f,0);
						airborn = 0;
						airbornold = 0;
						on_ghost_platform = true;
					}
				

			}
			
		}
	}
	
	/// <summary>
	/// Returns true when no platform surface lies within 2 units below the point shifted by Xshift.
	/// Otherwise it returns Dont unchanged.
	/// </summary>
	bool PlatformBarrior(bool Dont, float Xshift){
		bool Do = false;
		
		GameObject[] GhostP = GameObject.FindGameObjectsWithTag("GoThroughPlatforms");
		foreach(GameObject Platforms in GhostP){
			GhostPlatform script = Platforms.GetComponent<GhostPlatform>();
			
			float x1 = transform.position.x + Xshift;
			float y1 = transform.position.y;
			
			
			float x2 = script.transform.position.x;
			float y2 = script.transform.position.y - Mathf.Tan(script.rot) * (x2 - x1);
			
			
			if(Mathf.Abs(x1 - x2) < script.transform.localScale.x * 0.5f * Mathf.Cos(script.rot) && y1 - y2 < 2 && y2 < y1){ 
				Do = true;
			}
			
		}
		
		if(!Do)
			Dont = true;
		
		return Dont;
	}
	
	
	/// <summary>
	/// Only the launch and delay-stun base and multiplier values are scaled by VARS.POWER: POWER
	/// 1.2 turns launch_base 5 into 6. Every other argument is stored as given, and AttackEnemies
	/// reads all of them.
	/// </summary>
	void SetAttack(float strength, float direction, float DIspan, float initial_stun, float delay_stun_base, float launch_base, float delaystun_multiplyer, float launch_multiplyer, string sfx, int vfx, float vfx_angle, int flame, int priority, int bounce_splat_suspend, float bounce_angle, int definite, float shake, int status, float status_power,float ani_sp, int launch_percent){
		VARS.attack_strength = strength;
		VARS.attack_direction = direction;
		VARS.attack_DIspan = DIspan;
		VARS.attack_initialstun = initial_stun;
		VARS.attack_delaystun_base = delay_stun_base * VARS.POWER;
		VARS.attack_launch_base = launch_base * VARS.POWER;
		VARS.attack_delaystun_multiplyer = delaystun_multiplyer * VARS.POWER;
		VARS.attack_launch_multiplyer = launch_multiplyer * VARS.POWER;
		VARS.attack_sfx = sfx;
		VARS.attack_vfx = vfx;
		VARS.attack_vfx_angle = vfx_angle;
		VARS.attack_flame = flame;
		VARS.attack_priority = priority;
		VARS.attack_bounce_splat_suspend_slide = bounce_splat_suspend;
		VARS.attack_bounce_angle = bounce_angle;
		VARS.attack_definite_frame = definite;
		VARS.attack_screen_shake = shake;
		VARS.attack_status = status;
		VARS.attack_status_power = status_power;
		VARS.attack_set_damage_ani_speed = ani_sp;
		VARS.attack_launch_percent = launch_percent;
	}
	
	void ThrowFrames(float FRAME_SPEED_ABSOLUTE){
		bool release = false;
		
		// On the trigger frames of the three jump throws, the partner's can_be_grabbed is set to
		// -80, which fails the positive check the grab loop needs.
		if(glob.CheckOneFrame(VARS.frame, frame_jDthrow, FRAME_SPEED_ABSOLUTE, animation_condition) || glob.CheckOneFrame(VARS.frame, frame_jFthrow, FRAME_SPEED_ABSOLUTE, animation_condition) || glob.CheckOneFrame(VARS.frame, frame_jUthrow, FRAME_SPEED_ABSOLUTE, animation_condition)){
			VARS.grabpartner.can_be_grabbed = -80;
		}
		
		//THROW THEM
        if (glob.CheckOneFrame(VARS.frame, frame_fthrow, FRAME_SPEED_ABSOLUTE, animation_condition) || glob.CheckOneFrame(VARS.frame, frame_uthrow, FRAME_SPEED_ABSOLUTE, animation_condition)
			|| glob.CheckOneFrame(VARS.frame, frame_dthrow, FRAME_SPEED_ABSOLUTE, animation_condition) || glob.CheckOneFrame(VARS.frame, frame_bthrow, FRAME_SPEED_ABSOLUTE, animation_condition) 
			|| glob.CheckOneFrame(VARS.frame, frame_WUthrow, FRAME_SPEED_ABSOLUTE, animation_condition) || glob.CheckOneFrame(VARS.frame, frame_jUthrow, FRAME_SPEED_ABSOLUTE, animation_condition)
			|| glob.CheckOneFrame(VARS.frame, frame_jFthrow, FRAME_SPEED_ABSOLUTE, animation_condition) || glob.CheckOneFrame(VARS.frame, frame_jDthrow, FRAME_SPEED_ABSOLUTE, animation_condition)) {
            	release = true;
        }
		
		
		// Any throw trigger frame ends the hold and stuns the partner. A partner held in enemy
		// arms is placed at the grab-bone position recorded by SetGrabBone, with z set to 0.
		if(release){
			xspeed = 0; //stop i guss
			VARS.grabtime = -999;
			VARS.grabpartner.grabtime = -999;
			VARS.grabpartner.frame = AllCameras.frame_damage_start[1]; //STUN
			VARS.grabtime = -999; //stop power
			VARS.grabpartner.grabbed = false;
			
			if(VARS.in_enemy_arms)
				VARS.grabpartner.transform.position = new Vector3(VARS.grabposition.x, VARS.grabposition.y, 0);
		}
	}
	
	void TouchAnother(GameObject MYfoe, CharVars w){
		
		float difference = Vector3.Distance(transform.position, MYfoe.gameObject.transform.position);
					
		// Pushing apart needs both characters grounded, within 0.6, neither grabbed, and neither
		// in animation 128.
		if(difference < 0.6f && MYfoe.gameObject != gameObject && VARS.AirBorn == 0 && w.AirBorn == 0 && !w.grabbed && !VARS.grabbed && ANI != 128 && glob.SetAni(w.frame) != 128){
			float SlideX;
			float SlideY;
			
			Vector3 V = rigidbody.transform.position;
			
			if(V.x > MYfoe.gameObject.transform.position.x){
							  // Both characters move along the slope in opposite directions by
							  // 0.03, and the other is also lowered by 0.05.
							  SlideX = glob.Xslide(0, slopeangle, 0.03f);
							  SlideY = glob.Yslide(0, slopeangle, 0.03f, 0);
				
							  rigidbody.transform.Translate(SlideX,SlideY,0);//MAYBE
							  w.rigidbody.transform.Translate(-SlideX,-SlideY - 0.05f,0);
			}else if(V.x < MYfoe.gameObject.transform.position.x){
							
							  SlideX = glob.Xslide(0, slopeangle, -0.03f);
							  SlideY = glob.Yslide(0, slopeangle, -0.03f, 0);
				
							  rigidbody.transform.Translate(SlideX,SlideY,0);//MAYBE
							  w.rigidbody.transform.Translate(-SlideX,-SlideY - 0.05f,0);
			}else{
				// When the x values are exactly equal, a random horizontal nudge picks a side.
				rigidbody.transform.Translate(Random.Range(-0.1f,0.1f),0,0);
			}
		}
	}
	
	void EdgeHogCheck(GameObject MYfoe, CharVars w){
		
		
		
		// An opponent hanging on a ledge within 2 units bars this character's ledge grab. Nothing
		// here sets CanLedgeGrab back to true.
		if(w.LedgeGrabbing){
			float difference = Vector3.Distance(transform.position, MYfoe.gameObject.transform.position);
			if(difference < 2)
				VARS.CanLedgeGrab = false;
			
			
		}
		
		
		
		
	}
	
	/// <summary>
	/// The bone path depends on Character_ID. It must exist under MyMod, because Find returns null
	/// and .gameObject would then throw.
	/// </summary>
	void SetGrabBone(){
		string bon;
		
		if(Character_ID == 0)
			bon = glob.bone_GRAB_sakuya;
		else
			bon = glob.bone_GRAB_other;
		
		GameObject GO1B1 = MyMod.transform.Find(bon).gameObject;
	
		VARS.grabposition = GO1B1.transform.position;
		VARS.grabrotation = GO1B1.transform.rotation;
	}
	
	//EN
	void SetHitBoxDirect(float x, float y, float scale, int col, bool relative){
		Vector3 first_position;
		
		if(relative){
			first_position = new Vector3(transform.position.x + VARS.face * x, transform.position.y + y, transform.position.z);
		}else{
			first_position = new Vector3(x, y, transform.position.z);
		}
		
		
		if(col == 1){
			VARS.hb_attack_pos[VARS.hb_attack_no] = first_position;
			VARS.hb_attack_scale[VARS.hb_attack_no] = scale;
			VARS.hb_attack_no += 1;
		}
		else if(col == 2){
			VARS.hb_grab_pos[VARS.hb_grab_no] = first_position;
			VARS.hb_grab_scale[VARS.hb_grab_no] = scale;
			VARS.hb_grab_no += 1;
		}
		else if(col == 3){
			VARS.hb_defend_pos[VARS.hb_defend_no] = first_position;
			VARS.hb_defend_scale[VARS.hb_defend_no] = scale;
			VARS.hb_defend_no += 1;
		}
		else if(col == 4){
			VARS.hb_reflect_pos[VARS.hb_reflect_no] = first_position;
			VARS.hb_reflect_scale[VARS.hb_reflect_no] = scale;
			VARS.hb_reflect_no += 1;
		}
		else{
			VARS.hb_body_pos[VARS.hb_body_no] = first_position;
			VARS.hb_body_scale[VARS.hb_body_no] = scale;
			VARS.hb_body_no += 1;
		}
		
		if(glob.draw_hitboxes){
			// A debug sphere is instantiated for every call while draw_hitboxes is on.
			GameObject GO1 = Instantiate(glob.OBTESTBALL, first_position, Quaternion.identity) as GameObject;
			GO1.transform.localScale = new Vector3(scale, scale, scale);
			if(col == 1){
				GO1.renderer.material.color = new Color(255,0,0, 0.3f);
			}
			else if(col == 2){
				GO1.renderer.material.color = new Color(0,0,255, 0.3f);
			}
			else if(col == 3){
				GO1.renderer.material.color = new Color(255,255,255, 0.3f);
			}
			else if(col == 4){
				GO1.renderer.material.color = new Color(0,255,255, 0.3f);
			}
			else{
				GO1.renderer.material.color = new Color(0,255,0, 0.2f);
			}
		}
		
	}
	
	/// <summary>
	/// The sphere sits at one bone, or at the midpoint of two, using this transform's z.
	/// </summary>
	void SetHitBox(bool two_bones, string bone1, string bone2, float scale, int col){
		Vector3 first_position;
		
		GameObject GO1B1 = MyMod.transform.Find(bone1).gameObject;
		GameObject GO1B2;
		
		if(two_bones){
			GO1B2 = MyMod.transform.Find(bone2).gameObject;
			first_position = new Vector3(0.5f * (GO1B2.transform.position.x + GO1B1.transform.position.x), 0.5f * (GO1B2.transform.position.y + GO1B1.transform.position.y), transform.position.z);
		}else{
			first_position = new Vector3(GO1B1.transform.position.x, GO1B1.transform.position.y, transform.position.z);
		}
		
		if(col == 1){
			VARS.hb_attack_pos[VARS.hb_attack_no] = first_position;
			VARS.hb_attack_scale[VARS.hb_attack_no] = scale;
			VARS.hb_attack_no += 1;
		}
		else if(col == 2){
			VARS.hb_grab_pos[VARS.hb_grab_no] = first_position;
			VARS.hb_grab_scale[VARS.hb_grab_no] = scale;
			VARS.hb_grab_no += 1;
		}
		else if(col == 3){
			VARS.hb_defend_pos[VARS.hb_defend_no] = first_position;
			VARS.hb_defend_scale[VARS.hb_defend_no] = scale;
			VARS.hb_defend_no += 1;
		}
		else if(col == 4){
			VARS.hb_reflect_pos[VARS.hb_reflect_no] = first_position;
			VARS.hb_reflect_scale[VARS.hb_reflect_no] = scale;
			VARS.hb_reflect_no += 1;
		}
		else{
			VARS.hb_body_pos[VARS.hb_body_no] = first_position;
			VARS.hb_body_scale[VARS.hb_body_no] = scale;
			VARS.hb_body_no += 1;
		}
		
		if(glob.draw_hitboxes){
			GameObject GO1 = Instantiate(glob.OBTESTBALL, first_position, Quaternion.identity) as GameObject;
			GO1.transform.localScale = new Vector3(scale, scale, scale);
			if(col == 1){
				GO1.renderer.material.color = new Color(255,0,0, 0.3f);
			}
			else if(col == 2){
				GO1.renderer.material.color = new Color(0,0,255, 0.3f);
			}
			else if(col == 3){
				GO1.renderer.material.color = new Color(255,255,255, 0.3f);
			}
			else if(col == 4){
				GO1.renderer.material.color = new Color(0,255,255, 0.3f);
			}
			else{
				GO1.renderer.material.color = new Color(0,255,0, 0.2f);
			}
		}
		
	}
	
	void PlayVoice(int clip1, int clip2, int clip3){
		// Random.Range(0,4) gives 0 to 3, so each clip has a 1 in 4 chance and 0 plays nothing.
		int rand = Random.Range(0,4);
		int choice = 0;
		
		if(rand == 1)
			choice = clip1;
		else if(rand == 2)
			choice = clip2;
		else if(rand == 3)
			choice = clip3;
			
	
		if(rand != 0 && glob.use_voices){
			glob.PlaySound(voice[choice], transform.position);
		}
		
	}
	
	void CrossUpMagic(){
		
		glob.PlaySound("SFX/spinning0", transform.position);
		
		// Six spawns at 0, 60 through 300 degrees. glob.owner and glob.float1 are set before each
		// one, and nothing spawns while timehax_on is above 0.
		for(float i = 0; i < 360; i += 60){
			glob.owner = VARS;
			glob.float1 = Mathf.Deg2Rad * i;
	    	if(glob.timehax_on <= 0)
	    	    Instantiate(glob.OBKNIFE1, transform.position, Quaternion.identity);   
		}
		
		
		
		
	}
	
	/// <summary>
	/// Mirrors an angle around vertical: 30 gives 60 facing right and 120 facing left.
	/// </summary>
	float Sang(float angle){
		return 90 - VARS.face * angle;
	}
	
	void OnGUI(){
		
		bool flash = false;
		
		// Negative jitter is set when a hit lands, so the damage display flashes during hitstun.
		if(VARS.jitter < 0)
			flash = true;
		
		// Each player's slot starts at width × (controller_number - 1) / PLAYERS, in integer math:
		// width 1200, controller 2 and 4 players gives 300.
		if(glob.gamespeed != 0 && glob.PLAYERS > 0)	// PLAYERS is 0 once a level load back to select is asked for
			glob.DrawDamage(Screen.width * (controller_number - 1)/ glob.PLAYERS, 11+controller_number, VARS.damage_total, VARS.stock, flash);
	}
	
}
