/*
 * Holds one character's fight state and advances its timers each physics step, scaled by
 * glob.gamespeed. FixedUpdate first runs grapple timing, phantom-level thresholds and
 * storm-offender expiry. It then handles respawn placement and KO checks against the blast limits
 * and star point that AllCameras fills, and finally grab release and recovery from time freeze.
 * Other characters reach these public fields, for example through grabpartner, and AllCameras
 * reads reviving and the look position to frame the camera. The hitbox and offender arrays are
 * allocated in Start.
 */
using UnityEngine;

public class CharVars : MonoBehaviour 
{

    public int Character_ID;
    /// <summary>
    /// Part ids passed together with MyMod and Character_ID to pallet.alt_pallet when recolouring.
    /// </summary>
    public int model_head = 1;
    public int model_rhand = 11;
    public int model_lhand = 21;
    public int old_head = 0;
    public int old_handr = 0;
    public int old_handl = 0;
	
	/// <summary>
	/// Facing sign. Start sets -1 when spawned right of x=0, and PhantomBreak copies phantomdir
	/// into it.
	/// </summary>
	public float face=1.0f;
	/// <summary>
	/// Remaining lives. DieCheck lowers it on each KO and reloads scene 1 when it reaches 0.
	/// </summary>
	public int stock=3;
	public float head_blink=-40f;
	
    public float message_to_option = 0f;
    public float graze=0.0f;
    public float flicker=0.0f;
	public float CIRCtiming=999;
	public float CIRCtimeminus=1;
	
	public bool WinGrapple=true;
    public bool CIRCtimeclockdown = false;
    public float antitimehax = 0;
    
    public GameObject MyMod;
	
	public float attackoption=0;
    public float double_speed_clock=0;
	public bool use_double_speed=false;
    public bool has_final_smash = true;
    
	public bool	grab_up=false;
    public bool grab_down = false;
    public bool in_enemy_arms = false;
    public bool air_grab_bonus=false;
    /// <summary>
    /// Set to -80 when released from being grabbed. It grows by gamespeed on each unfrozen step
    /// while jitter is positive and frame lies outside 7900–8197.
    /// </summary>
    public float can_be_grabbed = 1.0f;
    public float special_gravity_limit = -999.0f;
    public bool CROUCH_CANCLE = false;
	public float MySpeed=1.0f;
	public float jumpgrab=999f;
    public int COUNT_Gnb = 0;
    public int COUNT_Anb = 0;
    public int COUNT_sb = 0;
    public int COUNT_db = 0;
    public int COUNT_ub = 0;
    
	public float NOf_fire_team =Random.Range(0f,10f);
	public float painset=Random.Range(0f,100f);

    public int controlslot=0;
 	public int fantasy_heavens=0;
    public int lifestate = 0;
    public float fantasy_heavens_bullet=0;
	
	public float yspeedbump=0.0f;
	public float xspeedbump=0.0f;
	
    public bool use_hp = false;
	public float damage_total=0.0f;
	public float damage_percent=0.0f;
	
	public float tech_angle;
	
	public bool in_flight=false;
	public float floattimer=0;
	
	public bool grabbing=false;
	public bool grabbed=false;
	public bool grapplelock=false;
	public CharVars grabpartner;
	public float grabtime=0;
	public float pummel_block=0;
	public Vector3 grabposition;
	public Quaternion grabrotation;
	
	/// <summary>
	/// Counts down by gamespeed; at 0 or below, black-and-white is undone and can_be_grabbed
	/// recovery resumes.
	/// </summary>
	public float frozen_in_time=0;
	
	public bool breaker=false;
	
	public float smashcharge=0;
	
	public int team;
	
	public float bullet_hb_x=0;
	public float bullet_hb_y=0;
    public float bullet_hb_z = 0;
	
	public float bullet_hb_r=0.3f;
	
	public float phantom_level=0;
	/// <summary>
	/// Holds last step's level, so PhantomBreak fires only on the step the level crosses a
	/// threshold.
	/// </summary>
	public float phantom_levelPRE;
	public int phantomdir = 1;
	
	public float my_x=0;
	public float my_y=0;
	public float my_look_x=0;
	public float my_look_y=0;
	
	public int AirBorn=0;
	
	public bool LedgeGrabbing=false;
	public bool CanLedgeGrab=false;
	public float stopstun = 0.0f;
	
	public float damage_frame_speed=0;
	public float frame=100;
	public float jitter=1;
	public float di_angle;
	public bool slide_di=false;
    /// <summary>
    /// Respawn countdown. Above 0 the character is parked at y -9999, and between -10 and 0 it is
    /// held at the revive point; the default -90 skips both.
    /// </summary>
    public float reviving = -90.0f;

	public float POWER=1;
	public float LIGHTNESS=1;

	/// <summary>
	/// Parallel lists of up to 25 entries and their remaining times; StormCountdown drops expired
	/// entries.
	/// </summary>
	public float[] storm_offenders;
	public float[] storm_offenders_time;
	public int storm_offenders_number = 0;

    public int hb_body_no = 0;
    public float[] hb_body_scale;
    public Vector3[] hb_body_pos;
    
    public int hb_attack_no = 0;
    public float[] hb_attack_scale;
    public Vector3[] hb_attack_pos;

    public int hb_grab_no = 0;
    public float[] hb_grab_scale;
    public Vector3[] hb_grab_pos;

    public int hb_defend_no = 0;
    public float[] hb_defend_scale;
    public Vector3[] hb_defend_pos;

    public int hb_reflect_no = 0;
    public float[] hb_reflect_scale;
    public Vector3[] hb_reflect_pos;

    public int GR_normal = 9500;
    public int GR_leg = 12900;
    public int GR_waist = 13000;
    public int GR_shoulder = 13100;
    public int GR_face = 13200;
    
	void Start()
	{
		if(transform.position.x>0){face=-1;}  

		ready=true;

		storm_offenders_number = 0;
		storm_offenders = new float[25];
		storm_offenders_time = new float[25];

        hb_body_pos = new Vector3[20];
        hb_body_scale = new float[20];
		
        hb_attack_pos = new Vector3[8];
        hb_attack_scale = new float[8];
		
        hb_grab_pos = new Vector3[8];
        hb_grab_scale = new float[8];
	
        hb_defend_pos = new Vector3[20];
        hb_defend_scale = new float[20];
		
        hb_reflect_pos = new Vector3[20];
        hb_reflect_scale = new float[20];
	}
	
	public bool ready;
	
	/// <summary>
	/// Counts each entry's time down by gamespeed and removes an entry whose time has reached 0 by
	/// shifting later entries down one slot. Example: times 3, 0, 5 with count 3 become 3 minus
	/// gamespeed and 5, with count 2. The shift reads the slot at the count, so the count must stay
	/// below 25.
	/// </summary>
	void StormCountdown()
	{
		for(int i=0; i<storm_offenders_number; i++)
		{
			if(storm_offenders_time[i]>0){storm_offenders_time[i]-=1*glob.gamespeed;}
			else
			{
				for(int j=i; j<storm_offenders_number; j++)
				{
					storm_offenders_time[j]=storm_offenders_time[j+1];
					storm_offenders[j]=storm_offenders[j+1];
				}
					storm_offenders_number-=1;
			}
		}
	}

	void FixedUpdate()
	{
        graze -= 1 * glob.gamespeed;
        // A hit sound queued elsewhere is played once at struck_point and then cleared.
        if (struck_sound != string.Empty) { glob.PlaySound(struck_sound, struck_point); struck_sound = string.Empty; }
        if (is_struck > 0) { is_struck -= 1 * glob.gamespeed; }
        flicker += 1 * glob.gamespeed;
        antitimehax -= 1 * glob.gamespeed;
		double_speed_clock-=glob.gamespeed;
		// Grapple timing and the phantom check run before respawn and KO handling, so DieCheck can
		// still override a frame they set in the same step.
		GrappleLockRules();
		PhantomBreak(phantom_levelPRE, phantom_level);
		StormCountdown();
		
		if(graceperiod>0){graceperiod-=glob.gamespeed;}
		
        // reviving only counts down while stock remains.
        if (stock > 0) { reviving -= glob.gamespeed; }
		
		// After a KO sets reviving to 70 at gamespeed 1, the character stays parked for 70 steps.
		// It is then held at the revive point with zeroed speed and a grace period of 150 for
		// about 10 more steps.
		if(reviving>0.0f){transform.position = new Vector3(0,-9999.0f,0);}
		else if(reviving > -10f)
		{
			transform.position = new Vector3(AllCameras.REVIVE_x,AllCameras.REVIVE_y,0);
			yspeedbump=0; xspeedbump=0; graceperiod=150;
		}

		// With use_hp set, damage_percent stays 0; otherwise it mirrors damage_total.
		if(use_hp){damage_percent=0.0f;}
		else{damage_percent=damage_total;}

		frozen_in_time-=glob.gamespeed;
		DieCheck();

		// A grab ends when grabtime has run out or glob.SetAni returns 1 or 1000 for the frame.
		// Both partners are put on frame 9400 unless grabtime is -999 or lower, and all four grab
		// flags are cleared.
		if(grabtime<0 || glob.SetAni(frame)==1 || glob.SetAni(frame)==1000){
			if(grabbed || grabbing)
			{
				
				if(grabbed || grabbing){
					if(grabtime>-999f){grabpartner.frame=9400; frame=9400;}
				}
				if(grabbed){can_be_grabbed=-80.0f;}

				grabpartner.grabbed=false;
				grabpartner.grabbing=false;
				grabbed=false;
				grabbing=false;
			}
		}
		
        if (frozen_in_time <= 0.0f)
        {
            if (jitter > 0)
            {
                // Recovery of can_be_grabbed pauses during frames 7900–8197.
                if (frame < 7900.0f || frame > 8197.0f)
                {
                    can_be_grabbed += 1*glob.gamespeed;
                }
            }
            if (is_black_and_white == true)
            {
                is_black_and_white = false;
                pallet.alt_pallet(model_head, model_rhand, model_lhand, MyMod, Character_ID, 0, 0, 0, 3);
            }
        }

		grabtime-=glob.gamespeed;
		pummel_block+=glob.gamespeed;


  
		// Position and phantom level are recorded last, so the next step compares against this
		// step's end state.
		my_x = transform.position.x;
		my_y = transform.position.y;
		phantom_levelPRE=phantom_level;
	}
	
	/// <summary>
	/// Compares last step's phantom level x1 with the current x2. Crossing 10 or 20 starts damage
	/// animation 0 or 1 from AllCameras' tables. Crossing 30 sets frame 8100, resets the level to 0
	/// and adds upward speed 10. Each case pushes the character 3 against phantomdir. A jump from 8
	/// to 25 runs both the 10 and 20 cases, and the second frame wins.
	/// </summary>
	void PhantomBreak(float x1, float x2)
	{
	if(x1<10 && x2>=10){frame=AllCameras.frame_damage_start[0];damage_frame_speed=1;
		face=phantomdir; glob.PlaySound("SFX/bam4", transform.position);xspeedbump=-(face*3);}
	if(x1<20 && x2>=20){frame=AllCameras.frame_damage_start[1];damage_frame_speed=1; 
		face=phantomdir; glob.PlaySound("SFX/bam3", transform.position);xspeedbump=-(face*3);}
	if(x1<30 && x2>=30){frame=8100;damage_frame_speed=1;phantom_level=0;
		face=phantomdir; glob.PlaySound("SFX/bam5", transform.position);xspeedbump=-(face*3); yspeedbump=10; stopstun=-30;}
	}
	
    public string attack_sfx = "bam3";
	public int attack_launch_percent = 50;
	
	public float attack_set_damage_ani_speed = 1;
	//custom tweak freedom:
	public float ARMOR=0;//knockback resistance;
	public float is_struck;
	public Vector3 struck_point;
    public string struck_sound=string.Empty;
    public bool vanish = false;
    public bool vanish_old = false;

    /// <summary>
    /// Handles both KO paths. Rising above blast_y_max during frames 8000–8298 (via glob.about), or
    /// with negative jitter, starts the star sequence at 13600. Leaving the side or bottom blast
    /// limits KOs only while reviving is below -10, so the parked position at y -9999 does not
    /// trigger a second KO.
    /// </summary>
    void DieCheck()
    {
        int Xi;
        if (transform.position.y > AllCameras.blast_y_max) 
        {
            if (glob.about(frame, 8000, 8298) || jitter<0)
            {
                // The sequence restarts at 13600 only when not already inside it, so it runs on
                // uninterrupted.
                if (frame < 13600.0f || frame > 13698.0f) { frame = 13600.0f; }
            }
        }

        if (frame >= 13600.0f && frame <= 13698.0f) { transform.position = new Vector3(AllCameras.STAR_x, AllCameras.STAR_y, 0); face = 1.0f; xspeedbump = 0; yspeedbump = 0; }

        // 13680 lies inside the pinned range, so the last star frames stay pinned. The KO then
        // sets frame 1000, which leaves the range.
        if (frame >= 13680f)
        {
            glob.PlaySound("SFX/starKO", transform.position);
            stock--;
            reviving = 70.0f; damage_total = 0; frame = 1000.0f;
            glob.NeweGenericEffect(glob.FX_star, new Vector3(bullet_hb_x,bullet_hb_y,bullet_hb_z), 1.0f, 0, 2.0f, -0.2f, 999.0f, 1, 1.0f);
        }
        
        if (transform.position.x > AllCameras.blast_x_max||transform.position.x < AllCameras.blast_x_min||transform.position.y < AllCameras.blast_y_min)
        {
            if (reviving < -10.0f)
            {
                // g_color is set before the Instantiate calls.
                glob.g_color=controlslot;
                Instantiate(glob.OBKOBLASTER, transform.position, transform.rotation);
                for (Xi = 0; Xi < 20; Xi++) { Instantiate(glob.OBPOWERPELLET, transform.position, transform.rotation); }

                reviving = 70.0f; damage_total = 0; frame = 1000; glob.PlaySound("SFX/KO", transform.position);

                stock-=1;
            }
        }

        // At zero stock the shared game state is reset and scene 1 loads, as with backspace in
        // AllCameras.
        if (stock == 0)
        {
                glob.timehax_on = 0.0f;
                glob.gamerunratio = 1.0f;
                glob.PLAYERS = 0;
                Application.LoadLevel(1);

        }
    }

    public float graceperiod=0;
	
	public int attack_vfx=0;
	public float attack_vfx_angle=0;
	public int attack_flame=0;
	public int attack_priority=0;
	public int attack_bounce_splat_suspend_slide=0;
	public float attack_bounce_angle=0;
	public int attack_definite_frame=0;
	public float attack_screen_shake=0;
	
    public int attack_status = 0;
	public float attack_status_power=0;
	
	public float previous_pain;
	public float attack_strength;
	public float attack_direction;
	public float attack_DIspan;
	public float attack_initialstun;
	public float attack_delaystun_base;
	public float attack_launch_base;
	public float attack_delaystun_multiplyer;
	public float attack_launch_multiplyer;
	
	public bool spiked=false;
	
	public bool is_black_and_white = false;

    /// <summary>
    /// While the clock runs, each time CIRCtiming reaches 0 it restarts at 60, the drain rate rises
    /// by 0.2 up to 3, WinGrapple is set true only if pummel_block is at most 8, and frame becomes
    /// 12700. Example at gamespeed 1: rates 1.2, 1.4 and 1.6 give rounds of 50, about 43 and about
    /// 38 steps.
    /// </summary>
    void GrappleLockRules()
    {
        if (CIRCtimeclockdown == true)
        {
            if (CIRCtiming <= 0)
            {
                CIRCtiming = 60;
                CIRCtimeminus = Mathf.Min(3, (CIRCtimeminus + 0.2f));
                if (pummel_block <= 8) { WinGrapple = true; } else { WinGrapple = false; }
                frame = 12700;
            }

            CIRCtiming -= glob.gamespeed * CIRCtimeminus;
            // Leaving frames 12500–12799 stops the clock.
            if (frame < 12500f || frame > 12799f) { CIRCtimeclockdown = false; }
        }

        // When glob.SetAni returns 127 while grabbing, the winner is given frame 12800 if the
        // other side lost, and the grab and clock flags on both are cleared. If both lost, both
        // grabtimes become -99, and FixedUpdate's release check acts on that later in the same
        // step. If both won, nothing changes.
        if (grabbing == true && glob.SetAni(frame) == 127)
        {
            if (grabpartner.WinGrapple == false && WinGrapple == true)
            { frame = 12800; grabbing = false; grabpartner.grabbing = false; CIRCtimeclockdown = false; grabpartner.CIRCtimeclockdown = false; grabbed = false; grabpartner.grabbed = false; }
            if (grabpartner.WinGrapple  == true && WinGrapple ==false)
            { grabpartner.frame = 12800; grabbing = false; grabpartner.grabbing = false; CIRCtimeclockdown = false; grabpartner.CIRCtimeclockdown = false; grabbed = false; grabpartner.grabbed = false; }

            else if (grabpartner.WinGrapple == false && WinGrapple == false) { grabpartner.grabtime = -99; grabpartner.CIRCtimeclockdown = false; grabtime = -99; CIRCtimeclockdown = false; }
        }
    }
}
