/*
 * Holds every shared setting of the game in static fields, preloads prefabs, textures and bone
 * paths, and provides spawning, movement, animation and HUD helpers. To spawn something, the
 * caller writes its parameters into shared static fields (the B_, FX and Gpoint groups, or
 * sound_file) and then instantiates a prefab, leaving the values where other code can read them
 * after the spawn. Each call overwrites those fields, so they only ever hold the values of the
 * most recent call. Most per-step math helpers multiply their step by gamespeed. The animation
 * helpers use a frame number in which each block of 100 frames is one animation.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so nothing here needs a glob instance in the scene; deriving from
/// MonoBehaviour lets the static methods call Instantiate without qualifying it.
/// </summary>
public class glob : MonoBehaviour {
/// <summary>
/// The B_ fields and owner are spawn parameters filled by NewBullet; MakeDust reuses several of
/// them for unrelated values, so a reader must take them right after the matching call.
/// </summary>
public static int B_class = 0;
public static float B_radius = 0.5f;
public static float B_phantombreak;
public static float B_curve;
public static float B_life = 20.0f;
public static float B_speed = 0.2f;
public static float B_dir = 20.0f;
public static float B_face = 1.0f;
public static CharVars owner;
public static int B_type = 0;
public static int g_color = 0;
/// <summary>
/// Static initializers like this one run Resources.Load once, when the class is first used; a path
/// that does not resolve to a GameObject leaves the field null.
/// </summary>
public static GameObject BULLETMODEL = Resources.Load("Models/bullets/knife2") as GameObject;
public static GameObject OBBULLET = Resources.Load("Objects/bullets/ob_knife2") as GameObject;
public static GameObject OBHITWAM1 = Resources.Load("Objects/effects/ob_hitwam1") as GameObject;
public static GameObject OBHITSPARK1 = Resources.Load("Objects/effects/ob_hitspark") as GameObject;
public static GameObject OBPOWERPELLET = Resources.Load("Objects/effects/ob_powerpellet") as GameObject;
public static GameObject OBKOFLAME = Resources.Load("Objects/effects/ob_KOflame") as GameObject;
public static GameObject OBKOBLASTER = Resources.Load("Objects/effects/ob_KOblaster") as GameObject;
public static GameObject OBGRAB1 = Resources.Load("Objects/effects/GrabPlane1") as GameObject;
public static GameObject OBGRAB2 = Resources.Load("Objects/effects/GrabPlane2") as GameObject;
public static GameObject OBCOUNTER = Resources.Load("Objects/effects/ob_counter") as GameObject;
public static GameObject OBAIRJUMP = Resources.Load("Objects/effects/AirJumpEffect") as GameObject;
public static string sound_file = "SFX/wiff1";
public static GameObject SAKUYA = Resources.Load("Models/Characters/Sakuya/MaidDesign1/model") as GameObject;
public static GameObject REIMU = Resources.Load("Models/Characters/Reimu/MikoDesign1/Miko") as GameObject;
public static GameObject OBSOUND = Resources.Load("Objects/ob_sound") as GameObject;
public static GameObject OBTRAIL = Resources.Load("Objects/effects/ob_trail") as GameObject;
/// <summary>
/// Filled only by NewTrail, just before it instantiates OBTRAIL.
/// </summary>
public static Vector3 Gpoint1;
public static Vector3 Gpoint2;
public static Vector3 Gpoint3;
public static Vector3 Gpoint4;
/// <summary>
/// NewBullet sets this back to 1 after every spawn.
/// </summary>
public static float damage_hault = 1.0f;
public static GameObject OBKNIFE1= Resources.Load("Objects/bullets/ob_knife1") as GameObject;
public static GameObject OBKICK= Resources.Load("Objects/bullets/kick_wheel") as GameObject;
public static GameObject OBREIMU_DOWN_B = Resources.Load("Objects/bullets/ReimuDownB") as GameObject;
public static GameObject OBREIMU_SPARK = Resources.Load("Objects/effects/box_ring") as GameObject;
public static GameObject OBRINGY= Resources.Load("Objects/bullets/RINGY") as GameObject;
public static GameObject OBRINGY_PULSE = Resources.Load("Objects/bullets/RINGY_PULSE") as GameObject;
public static GameObject OBTESTBALL = Resources.Load("Objects/ob_test_ball") as GameObject;
public static Texture tper = Resources.Load("gfx/a") as Texture;
public static Texture t0 = Resources.Load("gfx/9") as Texture;
public static float f = 0.0416666675f;
public static string t = "Take 001";
/// <summary>
/// Time scale that ScrConnect, ConnectLoop, AngleLoopToTarget, FrameAnimate, mult_drain and
/// ApplyGravity multiply their steps by; DrawDamage draws nothing while it is negative.
/// </summary>
public static float gamespeed = 1.0f;
public static float gamerunratio = 1.0f;
public static float gamestoptimeratio = 1.0f;
public static float timehax_on = 0.0f;
public static bool use_voices = false;
public static bool draw_hitboxes = false;
public static float float1;
/// <summary>
/// When this is above 4, DrawDamage shrinks the whole HUD so that more panels fit on screen.
/// </summary>
public static int PLAYERS = 0;
/// <summary>
/// Stores the four points in Gpoint1-Gpoint4 and spawns OBTRAIL at the origin with no rotation; the
/// new object is returned to the caller.
/// </summary>
public static GameObject NewTrail(Vector3 point1,Vector3 point2,Vector3 point3,Vector3 point4)
{
	Gpoint1 = point1;
	Gpoint2 = point2;
	Gpoint3 = point3;
	Gpoint4 = point4;
	GameObject B = Instantiate(OBTRAIL,new Vector3(0,0,0),Quaternion.identity) as GameObject;
	return B;
}
/// <summary>
/// Copies every argument into the B_ fields and owner, then spawns OBBULLET at (x, y, 0) with
/// identity rotation and returns it; face, type and the rest are only stored, not used here.
/// </summary>
public static GameObject NewBullet(float x,float y, float speed, float dir, float face, string graphic, CharVars creator, float life, int type,int bclass,float radius,float phantombreak,float curve) 
{

	Vector3 pos = new Vector3 (x, y, 0);
	// The graphic is loaded again on every call and replaces BULLETMODEL, so that field always
	// holds the model of the last bullet spawned.
	BULLETMODEL = Resources.Load(graphic) as GameObject;
	B_speed = speed;
	B_dir = dir;
	B_face = face;
	B_life = life;
	B_type = type;
	B_class = bclass;
	B_radius = radius;
	B_phantombreak = phantombreak;
	B_curve = curve;
	owner = creator;
	GameObject B = Instantiate(OBBULLET,pos,Quaternion.identity) as GameObject;
	// This reset comes after Instantiate returns, so the next spawn starts from 1 again.
	damage_hault = 1.0f;
	return B;
}

/// <summary>
/// Picks a fixed combination of hit effects for vfx values 0 to 6; any other value spawns nothing.
/// Rot is only applied to the directly instantiated OBHITWAM1 and OBHITSPARK1 objects (cases 0, 5
/// and 6), because NeweGenericEffect always spawns with identity rotation, and angle is only read
/// in cases 5 and 6.
/// </summary>
public static void NewHitWam (Vector3 Pos, Quaternion Rot, int vfx, float angle)
{
	if (vfx == 0)
	{
		Instantiate(OBHITWAM1,Pos,Rot);
		for (int i = 0; i < 4; i++)
		{
			Instantiate (OBHITSPARK1,Pos,Rot);
		}
	}
	if (vfx == 1)
	{
		NeweGenericEffect(FX_flash1,Pos,1.0f,-0.03f,0.7f,-0.1f,5,1,20.0f);
		NeweGenericEffect(FX_grab_x,Pos,1.0f,-0.03f,0.2f,0.1f,5,1,20.0f);
	}
	if (vfx == 2)
	{
		NeweGenericEffect(FX_flash2,Pos,1.0f,-0.03f,0.7f,-0.1f,5,1,20.0f);
		NeweGenericEffect(FX_grab_x,Pos,1.0f,-0.03f,0.2f,0.05f,5,1,40.0f);
	}
	if (vfx == 3)
	{
		NeweGenericEffect(FX_flash3,Pos,1.0f,-0.03f,1.0f,-0.1f,5,1,20.0f);
		NeweGenericEffect(FX_flash4,Pos,1.0f,-0.03f,0,0.4f,5,1,20.0f);
	}
	if (vfx == 4)
	{
		NeweGenericEffect(FX_spark,Pos,1.0f,-0.03f,1.0f,-0.1f,5,1,20.0f);
		NeweGenericEffect(FX_flash5,Pos,1.0f,-0.03f,0,0.4f,5,1,20.0f);
	}
	if (vfx == 5)
	{
		for (int i = 0; i < 2; i++)
		{
			Instantiate (OBHITSPARK1,Pos,Rot);
		}
		NeweGenericEffect(FX_grab_x,Pos,1.0f,-0.03f,0.1f,0.03f,5,1,20.0f);
		NeweGenericEffect(FX_spark,Pos,1.0f,-0.03f,0.5f,-0.1f,5,1,20.0f);
		// The slash effect gets a life of 999 instead of 5, and the caller's angle is passed in
		// the rotspeed slot.
		NeweGenericEffect(FX_slash2,Pos,3.0f,-0.3f,0,0.2f,999,1,angle);
	}
	if (vfx == 6)
	{
		for (int i = 0; i < 4; i++)
		{
			Instantiate (OBHITSPARK1,Pos,Rot);
		}
		NeweGenericEffect(FX_grab_x,Pos,1.0f,-0.03f,0.1f,0.03f,5,1,20.0f);
		NeweGenericEffect(FX_flash3,Pos,1.0f,-0.03f,0.0f,0.4f,5,1,20.0f);
		NeweGenericEffect(FX_slash1,Pos,3.0f,-0.3f,0.0f,0.3f,999,1,angle);
	}
}
/// <summary>
/// Effect parameters written by NeweGenericEffect (and partly by MakeDust) right before the effect
/// prefab is instantiated.
/// </summary>
public static int FXface = 1;
public static float FXalpha = 1.0f;
public static float FXalphaspeed = -0.1f;
public static float FXscale = 0.2f;
public static float FXgrowth = 0.1f;
public static float FXlife = 1000.0f;
public static float FXrotspeed;
	public static GameObject FX_grab = Resources.Load("Objects/effects/FX_grab") as GameObject;
	public static GameObject FX_grab_x = Resources.Load("Objects/effects/FX_grab_x") as GameObject;
	public static GameObject FX_spark = Resources.Load("Objects/effects/FX_spark") as GameObject;
	public static GameObject FX_flash1 = Resources.Load("Objects/effects/FX_flash1") as GameObject;
	public static GameObject FX_flash2 = Resources.Load("Objects/effects/FX_flash2") as GameObject;
	public static GameObject FX_flash3 = Resources.Load("Objects/effects/FX_flash3") as GameObject;
	public static GameObject FX_flash4 = Resources.Load("Objects/effects/FX_flash4") as GameObject;
	public static GameObject FX_flash5 = Resources.Load("Objects/effects/FX_flash5") as GameObject;
	public static GameObject FX_flash6 = Resources.Load("Objects/effects/FX_flash6") as GameObject;
	public static GameObject FX_vanish = Resources.Load("Objects/effects/FX_vanish") as GameObject;
	public static GameObject FX_vanish_ring = Resources.Load("Objects/effects/FX_vanish_ring") as GameObject;
	public static GameObject FX_pink_ring = Resources.Load("Objects/effects/FX_ping_ring") as GameObject;
	public static GameObject FX_vanish_ring2 = Resources.Load("Objects/effects/FX_vanish_ring2") as GameObject;
	
	public static GameObject FX_slash1 = Resources.Load("Objects/effects/FX_slash1") as GameObject;
	public static GameObject FX_slash2 = Resources.Load("Objects/effects/FX_slash2") as GameObject;
	
	public static GameObject FX_dust1 = Resources.Load("Objects/effects/FX_dust1") as GameObject;
	public static GameObject FX_dust2 = Resources.Load("Objects/effects/FX_dust2") as GameObject;
	public static GameObject FX_dust3 = Resources.Load("Objects/effects/FX_dust3") as GameObject;
	public static GameObject FX_dust4 = Resources.Load("Objects/effects/FX_dust4") as GameObject;
	
	public static GameObject FX_REI_PH = Resources.Load("Objects/effects/REI_PH") as GameObject;
	public static GameObject FX_Charge = Resources.Load("Objects/effects/Charge") as GameObject;
	public static GameObject FX_Charge2 = Resources.Load("Objects/effects/Charge2") as GameObject;
	public static GameObject FX_shard = Resources.Load("Objects/effects/FX_shard") as GameObject;
	
	public static GameObject FX_magi_circ1 = Resources.Load("Objects/effects/FX_magi_circ1") as GameObject;
	public static GameObject FX_magi_circ2 = Resources.Load("Objects/effects/FX_magi_circ2") as GameObject;
	public static GameObject FX_magi_circ3 = Resources.Load("Objects/effects/FX_magi_circ3") as GameObject;
	
	public static GameObject FX_block = Resources.Load("Objects/effects/FX_block") as GameObject;
	public static GameObject FX_jolt = Resources.Load("Objects/effects/FX_jolt") as GameObject;
	
	public static GameObject FX_ofuda_shadow = Resources.Load("Objects/effects/FX_ofuda_shadow") as GameObject;
	public static GameObject FX_amulet_shadow = Resources.Load("Objects/effects/FX_amulet_shadow") as GameObject;
	
	public static GameObject FX_BIGBALL = Resources.Load("Objects/effects/BIGBALL") as GameObject;
	public static GameObject FX_REIOPTION = Resources.Load("models/bullets/ob_REI_OPTION") as GameObject;
	public static GameObject FX_REIFINAL = Resources.Load("models/bullets/ob_REI_FINALSMASH") as GameObject;
	public static GameObject FX_REIFINAL_FLAIR = Resources.Load("models/bullets/ob_REI_FS_FLAIR") as GameObject;
	
	public static GameObject FX_star = Resources.Load("objects/effects/FX_star") as GameObject;
public static GameObject CARD_na = Resources.Load("objects/menu/card_na") as GameObject;
public static GameObject CARD_ba = Resources.Load("objects/menu/card_base") as GameObject;
public static GameObject CARD_ty = Resources.Load("objects/menu/card_type") as GameObject;
public static GameObject CARD_p1 = Resources.Load("objects/menu/p1_select") as GameObject;
public static GameObject CARD_p2 = Resources.Load("objects/menu/p2_select") as GameObject;
/// <summary>
/// Copies the appearance values into the FX fields, then spawns OBJ at pos with identity rotation;
/// the arguments are in the order alpha, alpha change, scale, growth, life, face, rotation speed.
/// </summary>
public static void NeweGenericEffect( GameObject OBJ, Vector3 pos, float alpha, float alphaspeed, float scale, float growth, float life, int face, float rotspeed)
{
	FXface = face;
	FXalpha = alpha;
	FXalphaspeed = alphaspeed;
	FXscale = scale;
	FXgrowth = growth;
	FXlife = life;
	FXrotspeed = rotspeed;
	Instantiate(OBJ,pos,Quaternion.identity);
}

/// <summary>
/// Loads the FX fields like NeweGenericEffect, but puts the rotation, angle and movement arguments
/// into B_curve, B_phantombreak, B_dir, B_radius, B_speed, B_face and B_life, so it overwrites any
/// bullet parameters still held there.
/// </summary>
public static void MakeDust( GameObject OBJ, Vector3 pos, float alpha, float alphaspeed, float scale, float growth, float life, float face, float rotx, float roty, float angle, float anglespeed, float movspeed)
{
	B_curve = rotx;
	B_phantombreak = roty;
	B_dir = angle;
	B_radius = anglespeed;
	B_speed = movspeed;
	B_face = face;
	FXalpha = alpha;
	FXalphaspeed = alphaspeed;
	FXscale = scale;
	FXgrowth = growth;
	FXlife = life;
	B_life = angle;
	Instantiate(OBJ,pos,Quaternion.identity);
}

/// <summary>
/// Inclusive on both ends: frame 10.0 with x1 = 5 and x2 = 10 gives true. The about method below
/// runs the same test.
/// </summary>
public static bool InRange( float frame, int x1, int x2)
{
	bool is_in_range = false;
	
	if (frame>= x1 && frame <= x2)
	{
		is_in_range = true;
	}
	return is_in_range;
}

/// <summary>
/// True only on the step that carries frame from below frame_in_question to at or past it, and only
/// when condiation is 0. With SPEED 1 and a target of 10, frame 9.5 gives true, while 10.5 gives
/// false, and so does 10 itself, so the event fires once even at fractional speeds.
/// </summary>
public static bool CheckOneFrame(float frame, int frame_in_question, float SPEED, int condiation)
{
	if(frame<frame_in_question && frame+SPEED>= frame_in_question && condiation == 0)
	{
		return true;
	}
	return false;
}

/// <summary>
/// Slash-separated child paths under a character hierarchy; most start with
/// TWIRLY/ROTATE/MOVE/base, and leg bones branch through swing/pelvis rather than vert1.
/// </summary>
public static string bone_base = "TWIRLY/ROTATE/MOVE/base";

public static string bone_knifeL = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderL/armL/elbowL/handL/fingerL/blueknife/blueknifeblade";
public static string bone_knifetipL = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderL/armL/elbowL/handL/fingerL/blueknife/blueknifeblade/blueknifetip";

public static string bone_knifeR = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR/handR/fingerR/longknifehandle/longknifeblade";
public static string bone_knifetipR = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR/handR/fingerR/longknifehandle/longknifeblade/longknifetip";
public static string bone_wepR = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR/handR/handtipR/weaponR/bladetrailstartR";
public static string bone_weptipR = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR/handR/handtipR/weaponR/bladetrailstartR/bladetrailendR";


public static string bone_GOHtip1 = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR/handR/handtipR/weaponR/bladetrailstartR/bladetrailendR/joint1/joint2";
public static string bone_GOHtip2 = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR/handR/handtipR/weaponR/bladetrailstartR/bladetrailendR/joint1/joint2/joint3";
public static string bone_GOHtip3 = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR/handR/handtipR/weaponR/bladetrailstartR/bladetrailendR/joint1/joint2/joint3/joint4";

public static string bone_handL = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderL/armL/elbowL/handL";
public static string bone_handR = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR/handR";

public static string bone_elbowL = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderL/armL/elbowL";
public static string bone_elbowR = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/shoulderR/armR/elbowR";
public static string bone_stern = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern";
public static string bone_head = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/neck/head";
public static string bone_headtip = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4/stern/neck/head/headtip";

public static string bone_chest = "TWIRLY/ROTATE/MOVE/base/vert1/vert2/vert3/vert4";
public static string bone_waist = "TWIRLY/ROTATE/MOVE/base/vert1/vert2";
public static string bone_pelvis = "TWIRLY/ROTATE/MOVE/base/swing/pelvis";

public static string bone_ankleL = "TWIRLY/ROTATE/MOVE/base/swing/pelvis/hipL/kneeL/ankleL";
public static string bone_kneeL = "TWIRLY/ROTATE/MOVE/base/swing/pelvis/hipL/kneeL";

public static string bone_ankleR = "TWIRLY/ROTATE/MOVE/base/swing/pelvis/hipR/kneeR/ankleR";
public static string bone_kneeR = "TWIRLY/ROTATE/MOVE/base/swing/pelvis/hipR/kneeR";

public static string bone_footR = "TWIRLY/ROTATE/MOVE/base/swing/pelvis/hipR/kneeR/ankleR/footR";
public static string bone_footL = "TWIRLY/ROTATE/MOVE/base/swing/pelvis/hipL/kneeL/ankleL/footL";

/// <summary>
/// The grab paths start at different roots from the body bones above.
/// </summary>
public static string bone_GRAB_sakuya = "ENEMY/GrabBone";

public static string bone_GRAB_other = "GrabDoll/transform1/ENEMY/GrabBone";

public static string bone_GRAB_st = "ENEMY";



/// <summary>
/// Per-slot settings for slots 1 to 8, with one field per slot in each of the character, outfit,
/// pallet and bot_level groups.
/// </summary>
public static int character_1 = 1;
public static int character_2 = 0;
public static int character_3 = 1;
public static int character_4 = 0;
public static int character_5 = 1;
public static int character_6 = 0;
public static int character_7 = 1;
public static int character_8 = 0;

public static int outfit_1 = 0;
public static int outfit_2 = 0;
public static int outfit_3 = 0;
public static int outfit_4 = 0;
public static int outfit_5 = 0;
public static int outfit_6 = 0;
public static int outfit_7 = 0;
public static int outfit_8 = 0;

public static int pallet_1 = 0;
public static int pallet_2 = 2;
public static int pallet_3 = 2;
public static int pallet_4 = 1;
public static int pallet_5 = 3;
public static int pallet_6 = 4;
public static int pallet_7 = 3;
public static int pallet_8 = 3;

public static int bot_level_1 = 0;
public static int bot_level_2 = 0;
public static int bot_level_3 = 0;
public static int bot_level_4 = 1;
public static int bot_level_5 = 1;
public static int bot_level_6 = 1;
public static int bot_level_7 = 1;
public static int bot_level_8 = 1;

public static int clock_type = 0;

public static string PTRAIL = "";
public static float PTRAIL_HEIGHT = 1.0f;
public static float PTRAIL_LENGTH = 1.0f;
public static Texture PTRAIL_TEX = Resources.Load("gfx/facebox1") as Texture;

public static CharVars not_frozen_in_time;

/// <summary>
/// Draws one player's HUD panel with IMGUI calls, which Unity only honours during OnGUI. The panel
/// holds a portrait and frame, the damage value as up to three digit images plus a trailing image,
/// and the stock count; x is the left edge in pixels, and the panel is anchored to the bottom of
/// the screen.
/// </summary>
public static void DrawDamage (float x, int p_no, float damage, int stock, bool textbounce)
{
       
		GUI.color = Color.red;
		
		float fps;
		
		fps = 1/Time.deltaTime;
		fps = Mathf.Round(fps/5)*5;
		
		GUI.color = Color.white;
		float s_r_ratio;
       	// Scale factor for every size and offset: a 1061-pixel-wide screen gives 1, and a
       	// 2122-pixel-wide screen gives 2.
       	s_r_ratio = Screen.width/1061.0f;
		
		float extra;
		// Each player beyond four takes away one eighth of the ratio: with a ratio of 1 and 6
		// players, it becomes 1 - 2 * 0.125 = 0.75.
		if (glob.PLAYERS > 4)
		{
			int count = glob.PLAYERS-4;
			extra = s_r_ratio*(480/3840.0f);
			s_r_ratio -= (extra*count);
		}
		
		// damage is floored here, so fractional damage is shown truncated.
		if (gamespeed >= 0)
		{
		damage = Mathf.Floor(damage);
		int L3, L2, L4;
		float t_damage = damage;
		int jump = 86;
		int textbump_x = 0;
		int textbump_y = 0;
		
		// The integer overload of Random.Range gives -7 to 6, scaled by the ratio. The bump on x
		// is only added to the digit rectangles, while the bump on y also moves the portrait.
		if (textbounce)
		{
			textbump_x = (int)(Random.Range(-7,7)*s_r_ratio);
			textbump_y = (int)(Random.Range(-7,7)*s_r_ratio);
		}
		
		// icR/icG/icB are indexed by p_no - 12 and tex by p_no + 8, + 16 and + 24, so p_no must be
		// at least 12 for these lookups to stay in range.
		GUI.color = new Color (AllCameras.icR[p_no-12], AllCameras.icG[p_no-12], AllCameras.icB[p_no-12]);
		
		GUI.DrawTexture(new Rect ((int)(x + 10*s_r_ratio), (int)(Screen.height-100*s_r_ratio+textbump_y), 90*s_r_ratio, 90*s_r_ratio), AllCameras.tex[p_no+8]);
		
		GUI.DrawTexture(new Rect ((int)(x + 100*s_r_ratio), (int)(Screen.height-140*s_r_ratio+textbump_y), 150*s_r_ratio, 140*s_r_ratio), AllCameras.tex[p_no+16]);
		GUI.color = Color.white;
		GUI.DrawTexture(new Rect ((int)(x + 10*s_r_ratio), (int)(Screen.height-100*s_r_ratio+textbump_y), 90*s_r_ratio, 90*s_r_ratio), AllCameras.tex[p_no+24]);
		// Green and blue fall by 0.005 per damage point, capped at 200: damage 100 gives (1, 0.5,
		// 0.5), and damage 200 or more gives pure red.
		GUI.color = new Color (1.0f, 1.0f-(Mathf.Min(200, damage))*0.005f ,1.0f-(Mathf.Min(200, damage))*0.005f);
			
			// Counts whole hundreds: for 157 the loop stops at L4 = 1 and damage becomes 57. The
			// hundreds image is only drawn when L4 is above 0.
			L4 = -1;
			while ((L4+1)*100 <= damage)
			{
				L4+=1;
			}
			
			damage-= L4*100;
			
			if (L4>0)
			GUI.DrawTexture(new Rect ((int)(x +textbump_x+ jump*s_r_ratio), (int)(Screen.height-55*s_r_ratio+textbump_y), 55*s_r_ratio, 55*s_r_ratio), AllCameras.tex[L4]);
			
			L3 = -1;
			
			while ((L3+1)*10 <= damage)
				{
					L3+=1;
				}
			
			damage-= L3*10;
			
			// The tens digit is also drawn when it is zero but the full value is above 9, so 105
			// shows 1, 0, 5 rather than 1, 5.
			if (L3>0 || t_damage > 9)
			GUI.DrawTexture(new Rect ((int)(x +textbump_x+(25+jump)*s_r_ratio), (int)(Screen.height-55*s_r_ratio+textbump_y), 55*s_r_ratio, 55*s_r_ratio), AllCameras.tex[L3]);
			
			
			// The loop stops at the first L2 that is not below the remaining units, so 7 gives 7
			// and 0 gives 0. The units digit is always drawn, which means a value of 0 shows a
			// single zero.
			L2 = -1;
			while (L2 < damage)
			{
				L2+=1;
			}
			
			if (damage == 0)
			L2 = 0;
			
			damage-=L2;
			
			if (L2 < 0)
			{
				L2 = 0;
			}
			
			GUI.DrawTexture(new Rect (x + textbump_x+(50+jump)*s_r_ratio, (int)(Screen.height-55*s_r_ratio+textbump_y), 55*s_r_ratio, 55*s_r_ratio), AllCameras.tex[L2]);
			
			// tex[10] is drawn right after the units digit, past the digit slots.
			GUI.DrawTexture(new Rect ((int)(x + textbump_x+(90+jump)*s_r_ratio), (int)(Screen.height-55*s_r_ratio+textbump_y), 55*s_r_ratio, 55*s_r_ratio), AllCameras.tex[10]);
		
			GUI.color = Color.white;
		
		// Up to six stocks are shown as icons spaced 20 scaled pixels apart. Above six, one icon
		// is followed by the count in two digits.
		if (stock <= 6)
		{
			for (int i = 1; i <= stock; i++)
			{
				GUI.DrawTexture(new Rect ((int)(x + (20*i+jump)*s_r_ratio), (int)(Screen.height-80*s_r_ratio), 30*s_r_ratio, 30*s_r_ratio), AllCameras.tex[p_no]);
			}
		}
		else
		{
			// Tens of the stock count, found by the same counting loop: for 13, floor(1.3) = 1.
			// The next loop gives the units as 13 - 10 = 3.
			L4 = -1;
			while (L4 < Mathf.Floor(stock * 0.1f))
			{
				L4+=1;
			}
			
			if (L4 > 0)
			GUI.DrawTexture(new Rect ((int)(x + (50+jump)*s_r_ratio), (int)(Screen.height-90*s_r_ratio), 40*s_r_ratio, 40*s_r_ratio), AllCameras.tex[L4]);
			
			L4 = -1;
			while (L4 < Mathf.Floor(stock - ( Mathf.Floor(stock * 0.1f) * 10 )))
			{
				L4+=1;
			}
			
			if (L4 >= 0)
			GUI.DrawTexture(new Rect ((int)(x + (70+jump)*s_r_ratio), (int)(Screen.height-90*s_r_ratio), 40*s_r_ratio, 40*s_r_ratio), AllCameras.tex[L4]);
			
			GUI.DrawTexture(new Rect ((int)(x + (20+jump)*s_r_ratio), (int)(Screen.height-80*s_r_ratio), 30*s_r_ratio, 30*s_r_ratio), AllCameras.tex[p_no]);
			
		}
		}
	
}




public static float sqr (float value)
{
	return value*value;
}

/// <summary>
/// Plain 2D Euclidean distance in the x/y plane: points (0,0) and (3,4) give 5.
/// </summary>
public static float PointDistance ( float x1, float y1, float x2, float y2)
{
	float dist;
			
	dist = Mathf.Sqrt(sqr(x1-x2)+sqr(y1-y2));
		
	return dist;
}

// Signum function
public static int sign (float value)
{
	
	// Unlike Mathf.Sign, which gives 1 for zero, this returns 0 for zero, and also for NaN because
	// both comparisons are false.
	if (value < 0)
		return -1;
	
	if (value > 0)
		return 1;
	
	return 0;
}

/// <summary>
/// The clip name is passed through sound_file, which stays set after the call, and OBSOUND is then
/// spawned at POS.
/// </summary>
public static void PlaySound (string sfx, Vector3 POS)
{
	
	sound_file = sfx;
	Instantiate(OBSOUND, POS, Quaternion.identity);
	
}

/// <summary>
/// Gives the amount to remove, not the new value: value 5, speed 1, multiply_by 0.8 and gamespeed 1
/// give 1.0.
/// </summary>
public static float mult_drain( float value, float speed, float multiply_by)
{
	float final_value;

	final_value = gamespeed*speed * (value * (1.0f-multiply_by));

	return final_value;
}

/// <summary>
/// Steps current toward target and snaps to it once it is within one step. The snap test uses the
/// unscaled speed, while the step itself is speed * gamespeed. From 0 toward 1 at speed 0.3: 0.3,
/// 0.6, 0.9, then 1.
/// </summary>
public static float ScrConnect(float current_value, float target_value, float speed)
{
	if (target_value > current_value)
	{
		if (current_value + speed < target_value)
		{
			current_value += speed * gamespeed;
		}
		else
		current_value = target_value;
	}
	
	if (target_value < current_value)
	{
		if (current_value - speed > target_value)
		{
			current_value -= speed * gamespeed;
		}
		else
		current_value = target_value;
	}
	return current_value;
}

/// <summary>
/// The sign times the absolute value equals minD, so each call removes 1/time_till of the remaining
/// gap: current 10, target 0 and time_till 4 give 7.5, then 5.625. With time_till 1, it lands on
/// the target.
/// </summary>
public static float ScrConnectDrain(float current_value, float target_value, float time_till)
{
	float minD = current_value - target_value;

	current_value -= Mathf.Sign(minD) * Mathf.Abs(minD) / time_till;


	return current_value;
}

/// <summary>
/// Turns an angle in degrees toward target by at most angle * gamespeed per call, going the short
/// way around 360.
/// </summary>
public static float ConnectLoop(float current_value, float target_value, float angle)
{
	angle *= gamespeed;
		float final_angle, final_angle_D, final_angle_P;
		final_angle = target_value;
		final_angle_P = final_angle + 360;
		final_angle_D = final_angle - 360;

		if (Mathf.Abs(final_angle - current_value) > angle)
		{
			// From 350 toward 10 with a step of 5, target + 360 = 370 is only 20 ahead, so the
			// angle rises: 355, 360, then 365, which wraps to 5 and is then snapped to 10.
			if (final_angle_P - current_value < 180)
				current_value+= angle;
			else
			if (final_angle_D - current_value > -180)
				current_value -= angle;
			else
			{
				 if (final_angle > current_value)
					current_value+= angle;
				else if (final_angle < current_value)
					current_value-= angle;
			}
		}
		else
		current_value = final_angle;

		// Wraps only once, so the result stays in 0 to 360 only when the input was within one turn
		// of that range.
		if (current_value > 360)
			current_value-= 360;
		else
		if (current_value < 0)
			current_value+= 360;
		if(Mathf.Abs(current_value - target_value) < angle)
			current_value = target_value;


	return current_value;
}

/// <summary>
/// Like ConnectLoop, but it first brings current into 0 to 360 and then aims at whichever of target
/// - 360, target or target + 360 is nearest. The result can therefore end up outside 0 to 360; the
/// next call brings it back.
/// </summary>
public static float AngleLoopToTarget(float current_value, float target_value, float angle)
{
	float final_angleB = current_value;
	// Six passes bring in values up to roughly six turns outside the range; anything further stays
	// partly unwrapped.
	for(int i = 0; i < 6; ++i)
	{
    	if (final_angleB > 360)
        	final_angleB-= 360;
	    if (final_angleB < 0)
	        final_angleB+= 360;
	}
float final_angleZ, final_angleA, final_angleD;
	final_angleA = target_value;
	final_angleZ = final_angleA - 360;
	final_angleD = final_angleA + 360;
float distZ = Mathf.Abs(final_angleZ - final_angleB);
float distA = Mathf.Abs(final_angleA - final_angleB);
float distD = Mathf.Abs(final_angleD - final_angleB);


   
    // distZ is tested first, so when two candidates are equally near, the lower one wins: from 0
    // toward 180, the angle decreases toward -180.
    if ( Mathf.Min (distZ,distA,distD) == distZ )
    {
        final_angleA = final_angleZ;
    }
    else if ( Mathf.Min (distZ,distA,distD) == distD)
    {
        final_angleA = final_angleD;
    }
    
    
    // From 350 toward 10 with angle 5, target + 360 = 370 is chosen (distance 20), so the result
    // is 355.
    if(Mathf.Abs(final_angleA - final_angleB) < angle)
        {
            final_angleB = final_angleA;
        }
    else if (final_angleB < final_angleA)
        {
            final_angleB+= angle*gamespeed;
        }
    else if (final_angleB > final_angleA)
        final_angleB-= angle*gamespeed;


    return final_angleB;
}

/// <summary>
/// Returns radians, the unit Xslide and Yslide pass to Mathf.Cos and Mathf.Sin: y1 = 1, y2 = 0 and
/// xspan = 1 give about 0.785, which is 45 degrees.
/// </summary>
public static float SlopeDir (float y1, float y2, float xspan)
{
	float angle;
	angle = Mathf.Atan((y1-y2)/xspan);
	return angle;
}

/// <summary>
/// The ray only reaches 99 units; a miss returns 9999, which is larger than any distance a hit can
/// give.
/// </summary>
public static float GetDistFromRay (Vector3 Pos, Vector3 Dir)
{
	RaycastHit hit;
	
	if (Physics.Raycast (Pos, Dir, out hit, 99.0f))
	{
		return hit.distance;
	}
	else
	return 9999.0f;
}

/// <summary>
/// When CanLand is 1 or 2, MODE is 1 if RunStandFall is positive and 0 otherwise, and the frame
/// only changes when in_air differs from MODE. CanLand 1 jumps to WhenLandGoTo; any other CanLand
/// value leaves the frame as it is.
/// </summary>
public static float LandSlip (int in_air, int RunStandFall, int CanLand, int WhenLandGoTo, float current_frame)
{
	if (CanLand == 1)
	{
		// On landing, goto
		int MODE = 0;
		if (RunStandFall > 0)
			MODE = 1;
		if (in_air != MODE)
		{
			current_frame = WhenLandGoTo;
		}
	}
	else if (CanLand == 2)
	{
		// On landing, goto
		int MODE = 0;
		if (RunStandFall > 0)
			MODE = 1;
		if (in_air != MODE)
		{
			// Subtracting 100 moves back one animation block as counted by SetAni: frame 1450
			// (animation 14) becomes 1350 (animation 13).
			current_frame = current_frame-100;
		}
	}

	return current_frame;
}

/// <summary>
/// Advances the frame by frame_speed * gamespeed. At the end of the animation, it jumps to
/// frame_goto, or resolves one of the negative codes -1 to -4 into a fixed frame; any fractional
/// overshoot is dropped.
/// </summary>
public static float FrameAnimate (float current_frame, float frame_speed, float last_frame, float frame_goto, int ani_condition)
{
	float FS = frame_speed*gamespeed;
	// The test is strict, so last_frame itself is never shown: from 109 at speed 1 with last_frame
	// 110, the frame jumps instead of reaching 110.
	if (current_frame + FS < last_frame)
	{
		current_frame+= FS;
	}
	else
	{
		// With Random.value in 0 to 1, 80% of calls go to frame 100, 10% to 200 and 10% to 300.
		if (frame_goto == -1.0f)
		{
			// Random Idle
			float RND = Random.value;

			if (RND < 0.8)
			{
				current_frame = 100.0f;
			}
			else if (RND < 0.9)
			{
				current_frame = 200.0f;
			}
			else
			{
				current_frame = 300.0f;
			}
		}
		else if (frame_goto == -2.0f)
		{ // CROUCH DASH/GUARD
			// If crouch dash was pressed - prevents holding down method
			if (ani_condition == 1)
			{	
				current_frame = 900.0f;
			}
			else
			{
				// Otherwise, go back to crouching
				current_frame = 800.0f;
			}
		}
		else if (frame_goto == -3.0f)
		{ // DOWN AERIAL
			if (ani_condition == 1)
			{	
				current_frame = 1400.0f;
			}
			else
			{
				current_frame = 1500.0f;
			}
		}
		else if (frame_goto == -4.0f)
		{ // LAND LAG / CC
			if (ani_condition == 1)
			{	
				current_frame = 2300.0f;
			}
			else
			{
				current_frame = 2200.0f;
			}
		}
		else
		current_frame = frame_goto;
	}
	return current_frame;
}

/// <summary>
/// Animation number of a frame: 157.5 gives 1, and 2300 gives 23.
/// </summary>
public static int SetAni(float current_frame)
{
	return (int)Mathf.Floor (current_frame / 100.0f);
}

/// <summary>
/// Only an Airborn value of exactly 1 counts as in the air. On the ground, a slope steeper than
/// SlipAngle gives 1, and an equal or flatter one gives 0.
/// </summary>
public static float GetSlipState(float Airborn, float SlopeAngle, float SlipAngle)
{
	if (Airborn == 1)
	{
		return 0.0f; // In the air
	}
	else	// On the ground
	{
		if (SlopeAngle <= SlipAngle)
		{
			return 0.0f;
		}
		else
		return 1.0f; // Slipping

	}
}

/// <summary>
/// Returns 0 when the ground is closer than the allowed height and the body is not rising, and 1
/// otherwise; ApplyGravity, Xslide and Yslide read 0 as grounded and 1 as airborne. On slopes at or
/// above slip_angle, slip_height replaces stand_height.
/// </summary>
public static int CheckAirborn (float dist_to_ground, float ground_angle, float slip_angle, float stand_height, float slip_height, float y_speed)
{
	int on_ground = 1;

	float height = stand_height;

	if (ground_angle >= slip_angle)
		height = slip_height;

	if (dist_to_ground < height && y_speed<= 0)
		on_ground = 0;
	return on_ground;
}

/// <summary>
/// Grounded bodies decay their vertical speed toward 0; airborne ones add gravity scaled by
/// gamespeed and move_speed.
/// </summary>
public static float ApplyGravity (float y_speed, float gravity, float gravity_lim, float move_speed, bool getting_spiked, int in_air)
{
	float output;

	
	if (in_air == 0)
	{
		// Keeps 20% of the speed at gamespeed 1, so -5 becomes -1; anything smaller than 0.1 in
		// size becomes 0.
		output = glob.mult_drain(y_speed, 1.0f, 0.8f);
		if (Mathf.Abs(output) < 0.1f)
			output = 0;
		return output;
	}
		
	float new_grav = gamespeed*gravity * move_speed;
	float final_speed = y_speed + new_grav;
	if (getting_spiked == false)
	{
		// gravity_lim acts as a floor on the speed: y -1, gravity -0.5 and limit -1.2 give -1.2. A
		// speed already below the floor is also raised to it. While getting_spiked is true, there
		// is no floor.
		if (y_speed + new_grav < gravity_lim)
			final_speed = gravity_lim;
	}

	return final_speed;
}

/// <summary>
/// On the ground, only the horizontal share of the speed along the slope (radians) is kept: at
/// 0.785 rad, 1 becomes about 0.707.
/// </summary>
public static float Xslide (int in_air, float slope, float x_speed)
{
	if (in_air == 1)
		return x_speed;
	return x_speed * Mathf.Cos (slope);
}

public static float Yslide (int in_air, float slope, float x_speed, float y_speed)
{
	if (in_air == 1)
		return y_speed;
	// On the ground, adds the slope's vertical share of x_speed and always subtracts a tenth of
	// |x_speed|, so movement in either direction pulls downward.
	return x_speed * Mathf.Sin (slope) + y_speed - Mathf.Abs(x_speed*0.10f);
}

// 0 immediately, 1 if holding
public static int AnimationCondition (int ANIM, int Ustick, int Dstick, int Bstick, int Fstick)
{
	// Back Dash Animation
	if (ANIM == 7)
	if (Bstick == 1)
	{
		// holding = true
		return 1;
	}

	// Forward Dash Animation
	if (ANIM == 13 || ANIM == 14)
	if (Fstick == 1)
	{
		// holding = true
		return 1;
	}

	// Back Roll Animation
	if (ANIM == 21)
	if (Bstick == 1)
	{
		// holding = true
		return 1;
	}

	// Reached unless dashing back (7), dashing forward (13, 14) or rolling back (21) while the
	// matching stick is held; the 0/1 result is the form FrameAnimate tests as ani_condition.
	return 0;
}
/// <summary>
/// Turns pitch rotx and yaw roty (degrees) into a step of length speed: rotx 0, roty 90 and speed 2
/// give about (2, 0, 0), and rotx 90 gives about (0, 0, speed).
/// </summary>
public static Vector3 Move(float rotx, float roty, float speed)
{
	float Xdif = Mathf.Sin(Mathf.Deg2Rad * roty) * Mathf.Cos(Mathf.Deg2Rad * rotx) * speed;
	float Zdif = Mathf.Cos(Mathf.Deg2Rad * roty) * Mathf.Cos(Mathf.Deg2Rad * rotx) * speed;
	float Ydif = Mathf.Sin(Mathf.Deg2Rad * rotx) * speed;

	// The yaw-cosine part is placed in the y slot and the pitch-sine part in the z slot.
	return new Vector3(Xdif, Zdif, Ydif);
}


/// <summary>
/// Same inclusive test as InRange.
/// </summary>
public static bool about (float fra,int start, int end)
{
bool result;
	if (fra >= start && fra  <= end)
	{result = true;}
	else
	{result = false;}
	return result;

}
}
