/*
 * Builds a fighter's components and input and animation tables once, then on each HitBoxes call
 * works out its vulnerability state, places body hitboxes on skeleton bones, stores a
 * projectile-detection point, and passes on to the attack routines. GenericStart has to run before
 * HitBoxes, because HitBoxes writes into the CharVars component that GenericStart adds. The shared
 * glob.PLAYERS counter connects each character to its own input names. AttackProperties picks one
 * SetAttack parameter set from the character id, the current animation number and, for some moves,
 * the frame counter, and the first branch that matches wins.
 */
using UnityEngine;



public partial class CharacterBehavoir : MonoBehaviour {

	/// <summary>
	/// Adds two trail generators, a CharVars and a Rigidbody, then sizes the stick, key, movement
	/// and animation tables. Each call increments the shared glob.PLAYERS counter and adds
	/// components again, so it is meant to run once per character.
	/// </summary>
	void GenericStart(){  // happens just as the code loads

		// attach base character parameters
		BladeTrail1 = (sc_chartrailgenerator)gameObject.AddComponent("sc_chartrailgenerator");
		BladeTrail2 = (sc_chartrailgenerator)gameObject.AddComponent("sc_chartrailgenerator");
		VARS = (CharVars)gameObject.AddComponent("CharVars");
		Rbod = (Rigidbody)gameObject.AddComponent("Rigidbody");
		// With gravity off, the engine applies no gravity to this body.
		Rbod.useGravity = false;
		// Freezing Z position and all three rotation axes keeps the body moving only in the X-Y
		// plane, so collisions cannot tip it over. transform.rigidbody here is the Rigidbody just
		// added as Rbod.
		transform.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		// Layer 2 is Unity's built-in Ignore Raycast layer, so raycasts on default layers skip
		// this body.
		gameObject.layer = 2;
		gameObject.tag = "PLAYERS";


		// Each stick table has seven slots, but the loop below passes only indices 0 to 5 to
		// NewStick.
		stickHol = new int[7];
		stickHolANY = new int[7];
		stickPre = new int[7];
		stickRel = new int[7];
		stickOld = new int[7];
		stickSmash = new int[7];
		stickTaptime = new float[7];
		
		for(int i=0; i<=5; i++){
			NewStick(i);
		}

		// Chol has 23 entries and the other key tables have 21. NewKey is called for 0 to 19 and
		// Cnam is filled only for 0 to 19, so Cnam[20] stays null.
		Chol = new float[23];
		Cpre = new float[21];
		Crel = new float[21];
		Cold = new float[21];
		Cnam = new string[21];
		
		for(int i=0; i<=19; i++){
			NewKey(i);
		}
		
		// controlslot takes the counter before the increment and controller_number takes it after,
		// so the first character set up gets controlslot 0 and controller_number 1.
		VARS.controlslot = glob.PLAYERS;
		
		string inputname = "4";  // full speed controls
		glob.PLAYERS++;
		controller_number = glob.PLAYERS;
		// The initial "4" is always replaced. The suffix is the player count capped at 8: the
		// first character gets "1", which gives names like "A1", and a ninth or later character
		// shares the "8" names.
		inputname = (Mathf.Min(glob.PLAYERS, 8)).ToString();
		
		// Slots 0 and 1 hold the same name. The stick axes follow the same pattern in pairs 12–13,
		// 14–15, 16–17 and 18–19, so two key slots read each axis name.
		Cnam[0] = "A"+inputname;
		Cnam[1] = "A"+inputname;
		Cnam[2] = "B"+inputname;
		Cnam[3] = "X"+inputname;
		Cnam[4] = "Y"+inputname;
		Cnam[5] = "Z"+inputname;
		Cnam[6] = "L"+inputname;
		Cnam[7] = "Start"+inputname;
		Cnam[8] = "R"+inputname;
		Cnam[9] = "UpD"+inputname;
		Cnam[10] = "DownD"+inputname;
		Cnam[11] = "SideD"+inputname;
		
		Cnam[12] = "CStickVert"+inputname;
		Cnam[13] = "CStickVert"+inputname;
		Cnam[14] = "CStickSide"+inputname;
		Cnam[15] = "CStickSide"+inputname;
		Cnam[16] = "AnalogStickVert"+inputname;
		Cnam[17] = "AnalogStickVert"+inputname;
		Cnam[18] = "AnalogStickSide"+inputname;
		Cnam[19] = "AnalogStickSide"+inputname;

		// number_of_movement_types is read here, so its value at this moment fixes the size of
		// every movement table.
		xspeedlimit = new float[number_of_movement_types];
		xspeeddrain = new float[number_of_movement_types];
		Grav = new float[number_of_movement_types];
		GravLimit = new float[number_of_movement_types];
		yspeeddrain = new float[number_of_movement_types];
		xspeedfriction= new float[number_of_movement_types];
		yspeedfriction = new float[number_of_movement_types];
		// All per-animation tables have 158 entries, so an animation number used to index them
		// must stay within 0 to 157.
		int ani_count = 158;
		ani_end = new int[ani_count];
		ani_speed = new float[ani_count];
		ani_endgo = new int[ani_count];
		ani_runstandfall = new int[ani_count];
		ani_canland = new int[ani_count];
		ani_whenlandgoto = new int[ani_count];
		ani_options = new int[ani_count];
		ani_freedomframe = new int[ani_count];
		ani_movementtype = new int[ani_count]; // 1 for running, walking, standing, backing away, etc.
		ani_turningproperties = new int[ani_count]; // maybe turn in the opposite direction!  default is 0.
		ani_canfalloffedge = new int[ani_count]; // if an ani says 0, the player will not fall off the edge.

		voice = new string[20];
	}

	/// <summary>
	/// Each call first zeroes the five hitbox counters in CharVars, then registers boxes for the
	/// current step.
	/// </summary>
	void HitBoxes(int character){
		VARS.hb_body_no = 0;
		VARS.hb_attack_no = 0;
		VARS.hb_grab_no = 0;
		VARS.hb_defend_no = 0;
		VARS.hb_reflect_no = 0;
		
		
		// are we about to be attacked?
		if ( ((ANI == 39 && VARS.frame <= BlockFrame) || (ANI == 41 || ANI == 40)) && VARS.graceperiod <= 0f ){
			// State 3 applies during ANI 39 up to BlockFrame, or at any frame of ANI 40 and 41,
			// but only once graceperiod has reached zero. If grace remains, the chain goes on and
			// the grace test below gives -1.
			VARS.lifestate = 3;
		}
		// are we completely invincible?
		else if (ANI == 44 || ANI == 45 || ANI == 46 || ANI == 42 || ANI == 33  || ANI == 36 || ANI == 37 || (ANI == 38 && VARS.frame < ledge_jump) || (ANI == 85 || ANI == 86 || ANI == 87 || ANI == 88 || ANI == 89 || ANI == 90)/* starting animations*/  || VARS.graceperiod > 0f){
			// Covers a fixed list of animations, ANI 38 before ledge_jump, and any positive
			// graceperiod. This test comes before the vanish test, so a vanished character in one
			// of these animations gets -1 rather than -2.
			VARS.lifestate = -1;
		}
		else if ( VARS.vanish == true){  
			VARS.lifestate = -2;
		}
		else if ( glob.about(ANI, 125, 128)  ){
			// Reached only when none of the blocking, invincible or vanished tests matched.
			VARS.lifestate = -3;
		}
		else{
			VARS.lifestate = 0;
		}



		// Called after lifestate is settled, so COLORIZE sees this call's value.
		COLORIZE();

		// Body boxes are placed only for lifestate 0 or 3, and that value is passed to every box
		// as its last argument. Calls with an empty second bone name give only one bone.
		if (VARS.lifestate != -1 && VARS.lifestate != -2 && VARS.lifestate != -3){
			// SetHitBox(bool target, string bone1, string bone2, float radius, int handicap)
			SetHitBox(true, glob.bone_head, glob.bone_headtip, 0.4f, VARS.lifestate);
			SetHitBox(true, glob.bone_stern, glob.bone_chest, 0.4f, VARS.lifestate);
			SetHitBox(false, glob.bone_waist, "", 0.4f, VARS.lifestate);
			SetHitBox(false, glob.bone_pelvis, "", 0.4f, VARS.lifestate);
			SetHitBox(false, glob.bone_elbowL, "", 0.2f, VARS.lifestate);
			SetHitBox(false, glob.bone_elbowR, "", 0.2f, VARS.lifestate);
			SetHitBox(false, glob.bone_kneeL, "", 0.25f, VARS.lifestate);
			SetHitBox(false, glob.bone_kneeR, "", 0.25f, VARS.lifestate);
			// The limb segments come in left and right pairs: knee to ankle at radius 0.25 and
			// hand to elbow at 0.2.
			SetHitBox(true, glob.bone_kneeL, glob.bone_ankleL, 0.25f, VARS.lifestate);
			SetHitBox(true, glob.bone_kneeR, glob.bone_ankleR, 0.25f, VARS.lifestate);
			SetHitBox(true, glob.bone_handL, glob.bone_elbowL, 0.2f, VARS.lifestate);
			SetHitBox(true, glob.bone_handR, glob.bone_elbowR, 0.2f, VARS.lifestate);
			SetHitBox(false, glob.bone_ankleL, "", 0.25f, VARS.lifestate);
			SetHitBox(false, glob.bone_ankleR, "", 0.25f, VARS.lifestate);

		}


		
		// If no child named glob.bone_base is found under MyMod, Find returns null and reading
		// .gameObject throws.
		GameObject base_bone = MyMod.transform.Find(glob.bone_base).gameObject;
		// X and Y follow the base bone, and Z is the character's own Z minus 0.25. For example, a
		// character at z 0 gets a point at z -0.25.
		Vector3 bullet_hb = new Vector3(base_bone.transform.position.x, base_bone.transform.position.y, (transform.position.z - 0.25f)); //offsets a little forward from the character so you don't within detect yourself.
		VARS.bullet_hb_x = bullet_hb.x;
		VARS.bullet_hb_y = bullet_hb.y;
		VARS.bullet_hb_z = bullet_hb.z;

		// A new test ball is created on every call while drawing is on, placed at the stored point
		// and scaled by bullet_hb_r on all three axes.
		if (glob.draw_hitboxes){
			GameObject thedraw = Instantiate(glob.OBTESTBALL, bullet_hb, Quaternion.identity) as GameObject;
			thedraw.transform.localScale = new Vector3 (VARS.bullet_hb_r,VARS.bullet_hb_r,VARS.bullet_hb_r);
			thedraw.renderer.material.color = new Color(0,0,255,0.3f);
		}

		// about the characters...
		if (VARS.vanish == false ){AttackHitBoxes(Character_ID);}
		// Runs even when vanish skips AttackHitBoxes, so attack values are still set while
		// vanished.
		AttackProperties(Character_ID);
	}
	
	
	/// <summary>
	/// Only character ids 0 and 1 have branches. Any other id, or an ANI with no branch, makes no
	/// SetAttack call on this pass. In each chain the first match wins, so a frame-limited test
	/// must come before the plain test for the same ANI, or it can never be reached.
	/// </summary>
	void AttackProperties(int character){ // 24 frames of active hit
		
		if (character == 0){
			
// normal weapons

			if (ANI == 36){//c-up sword toss
				SetAttack(6f,0f,20f,3f,6f,6f, .04f,.04f, "SFX/bam3", 2,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f , 1f, 70);
			}
			
			else if (ANI == 51 && VARS.frame<5100+1+10 ){//walk 1
				// Frame limits are written as the animation number times 100, plus 1, plus a
				// count. Here that is 5100+1+10 = 5111: frames of ANI 51 below 5111 take this set,
				// and later frames fall to the next branch, which also covers ANI 52.
				SetAttack(8f,55f,10f,5f,15f,7f, .02f,.02f, "SFX/bam3", 1,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f, 0.7f, 70);
			}
			else if (ANI == 51 || ANI == 52){
				SetAttack(3f,55f,10f,3f,5f,5f,0f,0f, "SFX/bam4", 2,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.4f, 70);
			}
			else if (ANI == 53){
				SetAttack(12f,87f,20f,7f,5f,10f,.1f,.1f, "SFX/slash/slash9",6,Sang(180f), 0, 1, 0, 0f, 1, 0f , 0, 0f, 0.8f, 60);
			}
			
			else if (ANI == 55 && VARS.frame<5500+1+16 ){
				// The bound is 5517; later frames of ANI 55 take the set below.
				SetAttack(10f,-60f,20f,7f,5f,1f,.14f,.14f, "SFX/bam1", 4,0f, 0, 1, 0, 0f, 9, 0f, 0, 0f, 1.6f, 40);
			}
			else if (ANI == 55){
				SetAttack(3f,70f,20f,2f,5f,1f, .04f,.04f, "SFX/bam4", 2,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f, 1f, 25);
			}
			
			else if (ANI == 57 && VARS.frame<5700+1+23 ){// close to o rigin
				// At frame 5724 ANI 57 switches from this set to the next one. The next set has a
				// larger first value, a different Sang angle and flag, and a longer value near the
				// end.
				SetAttack(2f,120f,20f,7f,5f,3f, 0.04f,0.02f, "SFX/slash/slash3",5,Sang(-90f), 0, 1, 0, 0f, 0, 0f , 0, 0f, 1f, 70);
			}
			
			else if (ANI == 57){// far from origin
				SetAttack(3f,120f,20f,7f,5f,3f, 0.04f,0.08f, "SFX/slash/slash3",5,Sang(-120f), 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.4f, 70);
			}

			else if (ANI == 59){
				SetAttack(11f,30f,20f,15f,20f,16f, 0.08f,0.08f, "SFX/slash/slash10",5,Sang(90f), 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.4f, 30);
			}

			else if (ANI == 61){ // close to origin
				SetAttack(2f,0f,20f,5f,0f,2f, 0.01f,0.01f, "SFX/slash/slash7",5,Sang(130f), 0, 1, 0, 0f, 0, 0f , 0, 0f, 1f, 70);
			}

			else if (ANI == 62){ // far from orig
				SetAttack(2f,0f,20f,5f,0f,2f, 0.01f,0.01f, "SFX/slash/slash7",5,Sang(90f), 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.5f, 70);
			}

			else if (ANI == 63){ // close to center
				SetAttack(2f,0f,20f,5f,0f,2f, 0.01f,0.01f, "SFX/slash/slash3",5,Sang(70f), 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.5f, 70);
			}
			
			else if (ANI == 64){ // far from the center
				// The int overload of Random.Range excludes its maximum, so the angle is 60 to
				// 119, drawn again on every call.
				SetAttack(1f,0f,20f,1f,0f,2f, 0.01f,0.01f, "SFX/slash/slash6",5,Sang(Random.Range(60, 120)), 0, 1, 0, 0f, 0, 0f , 0, 0f, 1f, 70);
			}
			
			else if (ANI == 65){
				SetAttack(8f,77f,10f,10f,15f,7f,.2f,.02f,"SFX/slash/slash3",5,Sang(90f), 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.7f, 70);
			}
			
			else if (ANI == 66){
				SetAttack (7f,77f,10f,10f,15f,7f,.2f,.07f,"SFX/bam3",3,0f, 0, 1, 0, 0f , 1, 0f , 0, 0f , 1.1f, 45);
			}
			
			else if (ANI == 67){
				SetAttack (6f,0f,10f,10f,15f,7f,.02f,.02f,"SFX/bam3",1,0f, 0, 1, 0, 0f , 1, 0f , 0, 0f , 1.1f, 70);
			}
			
			else if (ANI == 68){
				SetAttack (5.5f,70f,10f,10f,15f,10f,.01f,.015f,"SFX/slash/slash6",5,Sang(150f), 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.7f, 70);
			}
			//Ultras
			else if (ANI == 69){
				SetAttack (11f,80f,20f,15f,37f,16f,0f,0f,"SFX/slash/slash2",6,Sang(390f), 0, 1, 0, 0f , 1, 0f , 0, 0f , 0.7f, 35);
			}

			else if (ANI == 72 && VARS.frame<7200+1+17 ){
				// Before frame 7218 the Random.Range(-15,15) integer lies between -15 and 14, so
				// the value passed to Sang lies between 60 and 89 and is drawn again on each call.
				SetAttack (6f,0f,20f,7f,5f,5f,0.05f,0f, "SFX/slash/slash3",5,Sang(75+Random.Range(-15,15)), 0, 1, 0, 0f , 1, 0f , 0, 0f , 1f, 70);
			}

			else if (ANI == 72){
				SetAttack (6f,0f,20f,10f,5f,10f,0.1f,0.1f,"SFX/slash/slash10",6,Sang(75f), 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.5f, 70);
			}
			
			else if (ANI == 75){
				SetAttack (6f,75f,20f,7f,15f,13f,.3f,.05f, "SFX/slash/slash10",6,Sang(150f), 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.5f, 25);
			}
			
			else if (ANI == 78 && VARS.frame<7800+1+13 ){
				SetAttack (9f,75f,20f,7f,5f,3f,0.03f,0f,"SFX/slash/slash3",5,Sang(-120f), 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.5f, 100);
			}
			else if (ANI == 78){
				SetAttack (10f,40f,20f,10f,5f,5f,0.4f,0.14f,"SFX/bam1",4,0f, 0, 1, 0, 0f , 1, 0f , 0, 0f , 1f, 50);
			}
			
			
			else if (ANI == 86){//E top
				SetAttack (6f,0f,20f,3f,6f,6f, .04f,.04f, "SFX/bam5", 0,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f , 1f, 70);
			}
			else if (ANI == 93){//shield shock on A
				// Almost every spatial value is zero here, and the final argument is 9999.
				SetAttack (2f,0f,0,0,0,0,0,0,"SFX/slash/slash9",0,0, 0, 1, 0, 0f, 3, 0f , 0, 0f , 1f, 9999);
			}

			//sword beams


			else if (ANI == 99){
				SetAttack (7f,30f,20f,5f,8f,10f, .1f,.1f, "SFX/bam3", 1,0f, 0, 10, 0, 0f, 1, 0f , 0, 0f , 1f, 70);
			}

			else if (ANI == 100){
				SetAttack (3f,85f,20f,0f,12f,14f, .02f,.02f, "SFX/woosh12", -1,0f, 0, 10, 0, 0f, 1, 0f , 0, 0f , 1f, 70);
			}
			//normal charge
			else if (ANI == 101 && VARS.frame < 10100+1+7){
				// ANI 101 has three frame bands: below 10108, then below 10135, then every later
				// frame. Each band moves further down the chain only when the one above it fails.
				SetAttack(1f,180,0,0,0,8,0,0, "SFX/woosh13", -1,0, 0, 10, 0, 0f, 1, 0f , 0, 0f, 1f, 999);
			}
			else if (ANI == 101 && VARS.frame < 10100+1+34){
				SetAttack(4f,85f,0f,0f,20f,0f, 0.02f,0.02f, "SFX/bam1", 2,0f, 0, 10, 0, 0f, 0, 0f , 0, 0f, 1f, 999);
			}
			else if (ANI == 101){
				SetAttack(5f,55f,10f,5f,15f,7f, 0.02f,0.02f, "SFX/slash/slash2", 0,0f, 0, 4, 0, 0f, 0, 0f , 0, 0f, 0.7f, 70);
			}
			
			//normal beam
			else if (ANI == 102){
				SetAttack (9f,150f,20f,5f,8f,12f,.14f,.14f, "SFX/bam1",3,0f, 0, 10, 0, 0f, 1, 0f, 0, 0f , 1f, 70);
			}
			else if ((ANI == 103 && VARS.frame<10300+1+49) || (ANI == 104 && VARS.frame<10400+1+49) ){
				// ANI 103 and 104 share one branch, each with its own bound (10350 or 10450). The
				// Sang angle is a fresh integer from 0 to 359 on each call, in both bands.
				SetAttack (4f,77f,10f,1f,8f,7f,.01f,.01f, "SFX/slash/slash9",5,Sang(Random.Range(0,360)), 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.7f, 70);
			}
			else if (ANI == 103 || ANI == 104){
				SetAttack (4f,90f,10f,6f,13f,12f,.03f,.015f, "SFX/slash/slash10",5,Sang(Random.Range(0,360)), 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.7f, 70);
			}
			else if (ANI == 105){// p down beam (haha) close to origin
				SetAttack (1.4f,0f,10f,2f,15f,7f,.02f ,.02f, "SFX/cut1", 0,0f, 0, 6, 0, 0f, 1, 0f , 0, 0f, 1.1f, 70);
			}
			else if (ANI == 106){// p down beam far from origin
				SetAttack (1f,0f,10f,0f,0,3f, 0 , 0, "SFX/slash/slash3", 0,0f, 0, 6, 0, 0f, 1, 0f , 0, 0f, 2.2f, 9999);
			}
			else if (ANI == 107){// up beam
				SetAttack (1.4f,0f,10f,4f,0,7f, 0 , 0, "SFX/cut1", 0,0f, 0, 6, 0, 0f, 1, 0f , 0, 0f, 1.1f, 70);
			}
			else if (ANI == 109 || ANI == 110){// shield down beam
				SetAttack (1.4f,77f,10f,4f,10f,7f, .02f,.02f, "SFX/slash/cut2",0,0f, 0, 10, 0, 0f, 1, 0f , 0, 0f, 1.1f, 45);
			}
			
			
			//grab beams
			else if (ANI == 121){//side beam
				SetAttack (4f,-130f,20f,7f,5f,1f,.14f,.14f, "SFX/bam1", -1,0f, 0, 10, 0, 0f, 9, 0f, 0, 0f , 1.6f, 0);
			}
			else if (ANI == 128 && VARS.frame >= 12800+1+30){
				// Here the later frames, at 12831 and above, are tested first with >=. Earlier
				// frames of ANI 128 fall through to the next branch.
				SetAttack (6f,90f,10f,20,15f,17,0.15f,0.15f, "SFX/slash/slash10", 0,0f, 0, 10, 0, 0f, 0, 0f, 0, 0f , 0.4f, 10 );
			}
			else if (ANI == 128 ){
				SetAttack (6f,90f,10f,5,15f,0,0.02f,0, "SFX/slash/slash10", 0,0f, 0, 10, 0, 0f, 0, 0f, 0, 0f , 0.4f, 10 );
			}
			else if (ANI == 122){// haha up grab beam
				SetAttack (3f,85f,0f,8f,30f,0f, 0.02f,0.02f, "SFX/bam3", 2,0f, 0, 10, 0, 0f, 0, 0f , 0, 0f, 0.8f, 999);
			}
			else if (ANI == 123 ){//shield grab beam
				SetAttack (4f,30f,20f,0f,8f,10f,.07f,.01f, "SFX/woosh5", -1,0f, 0, 10, 0, 0f, 1, 0f , 0, 0f, 1f, -1);
			}
			//ult beam
			else if (ANI == 124){
				SetAttack (11f,80f,20f,3f,20f,16f,.14f,0, "SFX/bam/bam2",3,0,0, 10, 0, 0f, 1, 0f , 0, 0f, 0.7f, -1);
			}
			
			//forward smash 
			else if (ANI == 118){//gaia smaj
				SetAttack (16f,90f,20f,3f,37f,16f, 0, 0, "SFX/bam/bam2",0,0, 0, 6, 0, 0f, 1, 0f , 0, 0f , 0.7f, -1);
			}

			//beam throw
			else if (ANI == 117){//normal ag
				SetAttack (2.4f,0f,10f,0f,0,3f, 0 , 0, "SFX/slash/slash3", 0,0f, 0, 8, 0, 0f, 1, 0f , 0, 0f, 2.2f, 9999);
			}
			else if (ANI == 119){//shield ag
				SetAttack (2.4f,0f,10f,0f,0,3f, 0 , 0, "SFX/slash/slash3", 0,0, 0, 6, 0, 0f, 1, 0 , 0, 0 , 2.2f, 9999);
			}
		}
		
		//GreenWood
		else if (character == 1){

			// Local copies give the GreenWood chain short names. A is a float, so the integer
			// frame bounds are compared as floats.
			float A = VARS.frame;
			int B = ANI;

			
			// normal attacks
			if (B == 51 && A < 5100+1+13){	//walk 1
				// Below 5114 this set applies; later ANI 51 frames and all of ANI 52 take the next
				// branch.
				SetAttack (6.7f,10f,10f,5f,15f,7f,.02f,.02f, "SFX/bam3",1,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f, 0.7f, 70);
			}
			else if (B == 51 || B == 52){	// walk 2
				SetAttack(4f,20f,10f,3f,5f,5f,0f,0f,"SFX/bam4",2,0f, 0, 1, 0, 0f , 1, 0f , 0, 0f, 1.4f, 70);
			}
			else if (B == 53){	// numpad 9
				SetAttack (10f,68f,10f,15f,9f,12f, .24f,.24f, "SFX/slash/slash2",4,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.6f, 20);
			}
			else if ( B == 55 && A <= 5500+1+36){	//walk 3
				// This band uses <=, so frame 5537 (5500+1+36) still takes this set, unlike the
				// strict < tests elsewhere.
				SetAttack (11f,75f,10f,7f,15f,13f,.20f,.15f, "SFX/bam5",4,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f, 0.5f, 25);
			}
			else if (B == 55){	// walk3 end
				SetAttack (5f,55f,10f,5f,15f,7f,.02f,.02f, "SFX/bam3",1,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f, 0.7f, 70);
			}
			else if (B == 56){	// walk3 end 2
				SetAttack (2f,55f,10f,5f,15f,7f,.02f,.02f, "SFX/bam3",1,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f, 0.7f, 70);
			}
			else if (B == 57  && A < 5700+1+35){	// jump 1
				// The split is at 5736. Frames from there on take the heavier set below, with a
				// different sound and a larger fourth-to-last value.
				SetAttack(6f,120f,10f,7f,9f,3f,0.04f,0.08f, "SFX/bam1",1,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.4f, 70);
			}
			else if (B == 57){	// jump 1 kick
				SetAttack (11f,120f,10f,15f,15f,13f, .17f,.17f, "SFX/slash/slash2",4,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.4f, 70);
			}
			else if (B == 59 && A < 5900+1+37){	// j1 to 2
				SetAttack (4f,30f,10f,7f,9f,3f, 0.04f,0.08f, "SFX/slash/slash7",2,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.4f, 70);
			}
			else if (B == 59){	// jump1 to 2 kick
				SetAttack (8f,115f,10f,5f,15f,7f, .09f,.09f, "SFX/slash/slash2",3,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f, 0.7f, 70);
			}
			else if (B == 86){	// etop
				SetAttack (4f,-130f,10f,7f,5f,1f, .14f,.14f, "SFX/bam1",2,0f, 0, 1, 0, 0f, 9, 0f, 0, 0f, 1.6f, 0);
			}
			
			//normal special
			else if (B == 36){//c-up sword toss
				SetAttack (6f,0f,10f,7f,6f,6f, .04f,.04f, "SFX/bam1", 2,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f , 1f, 70);
			}
			else if (B == 61){ //close t origin
				SetAttack (1f,0f,10f,5f,0,2f, 0.01f,0.01f, "SFX/sbam2",2,0f, 0, 1, 0, 0f , 2, 0f , 0, 0f , 2f, 70);
			}
			else if (B == 62){ //far from origin
				SetAttack (1.5f,0f,10f,5f,0,2f, 0.01f,0.01f, "SFX/sbam3",2,0f, 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.7f, 70);
			}
			else if (B == 63){ //near center
				SetAttack (2f,0f,10f,10f,0,2f, 0.01f,0.01f, "SFX/bam3",2,0f, 0, 1, 0, 0f , 1, 0f , 0, 0f , 1.5f, 70);
			}
			else if (B == 65){
				SetAttack (5f,70f,10f,10f,15f,10f,.06f,.06f,"SFX/bam1",1,0f, 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.7f, 70);
			}
			else if (B == 66){// up
				SetAttack (6f,0f,10f,7f,7f,5f,.05f,0f, "SFX/bam2", 1,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1f, 70);
			}
			else if (B == 67 && A < 6700+1+27){ //D down
				// ANI 67 changes sets at 6728.
				SetAttack(3f,0f,10f,7f,5f,3f,0.04f,0.08f, "SFX/slash/slash7",2,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.4f, 70);
			}
			else if (B == 67){
				SetAttack (11f,30f,10f,15f,20f,16f, .2f,.22f, "SFX/slash/slash2",4,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.4f, 30);
			}
			else if (B == 68){// side
				SetAttack (3f,120f,5f,5f,17f,9f, .035f,.035f, "SFX/bam6",1,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f, 0.7f, 70);
			}
			else if (B == 69){
				SetAttack (7f,77f,10f,10f,15f,7f,.2f,.07f, "SFX/bam3",3,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f , 1.1f, 45);
			}
//normal sword
			else if (B == 72 && A < 7200+1+6){
				// Only frames below 7207 take this set; all later ANI 72 frames take the next one.
				SetAttack(7f,30f,10f,10f,8f,10f,0.1f,0.1f, "SFX/slash/slash3",5,Sang(90f), 0, 1, 0, 0f, 1, 0f , 0, 0f, 1f, 20);
			}
			else if (B == 72){
				SetAttack (9f,55f,10f,17f,8f,12f,.16f,.16f, "SFX/beam/jolt2",6,Sang(90f), 0, 1, 0, 0f, 1, 0f , 0, 0f, 1f, 20);
			}
			else if (B == 75){
				SetAttack (6f,91f,10f,7f,15f,16f,.09f,.09f, "SFX/bam5",4,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 0.5f, 25);
			}
			else if (B == 78){
				SetAttack (10f,160f,10f,10f,10f,10f,.04f,.04f, "SFX/bam1",4,0f, 0, 1, 0, 0f, 2, 0f , 0, 0f, 1.5f, 70);
			}
			
			
			//beam throw
			else if (B == 117){//normal
				SetAttack (2f,77f,10f,4f,10f,7f, 0 ,0, "SFX/beam/p3",0,0f, 0, 25, 0, 0f, 1, 0f , 0, 0f , 1.1f, 45);
			}
			else if (B == 118){// shield
				SetAttack (1.7f,0f,10f,10,15f,7f, 0 ,0, "SFX/beam/p2", 0,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 1.1f, 70);
			}
			else if (B == 93){//shield shock on A
				
				SetAttack (2f,0f,0,0,0,0,0,0,"SFX/bam1",0,0, 0, 1, 0, 0f, 3, 0f , 0, 0f , 1f, 9999);
			}

			//sword beams
			else if (B == 99){
				SetAttack (6f,55f,10f,7f,15f,13f, .1f,.1f, "SFX/bam1",1,0f, 0, 1, 0, 0f, 0, 0f , 0, 0f , 0.5f, 25);
			}
			else if (B == 100){
				// The final argument is negative here, as it is for several beam branches below
				// (-200, -999, -1).
				SetAttack (1f,89f,0f,3f,10f,10f, 0f,0f, "SFX/woosh5", -1,0f, 0, 10, 0, 0f, 1, 0f , 0, 0f , 0.7f, -9999);
			}
			else if (B == 101){//normal spin charge, 3 hit mulitply
				SetAttack (6f,0f,10f,10f,5f,10f, 0.1f,0.1f, "SFX/beam/twinkle",5,Sang(45f), 0, 10, 0, 0f, 0, 0f , 0, 0f, 0.5f, 70);
			}
			
			//normal sword beam
			else if (B == 102){
				SetAttack (7f,45f,10f,0f,8f,16f,.15f,.15f, "SFX/woosh5", -1,0f, 0, 10, 0, 0f, 1, 0f , 0, 0f , 1f, -200);
			}
			
			// side tilt sword
			else if (B == 121){
				SetAttack (6f,75f,10f,0f,15f,13f,.3f,.05f, "SFX/woosh5",-1,0f, 0, 10, 0, 0f, 0, 0f , 0, 0f , 0.5f, 25);
			}
			
			//down tilt sword
			else if (B == 122){
				SetAttack (6f,30f,10f,0f,8f,10f,.14f,.1f, "SFX/woosh5", -1,0f, 0, 10, 0, 0f, 1, 0f , 0, 0f, 1f, -999);
			}
			
			//up tilt super sword
			else if (B == 123){
				SetAttack (5f,230f,10f,5f,22f,3f, 0 ,0, "SFX/bam3",2,0f, 0, 10, 0, 0f, 0, 0f , 0, 0f , 0.7f, 70);
			}
			
			//up tilt grab beam
			else if (B == 124){
				SetAttack (9f,-60f,10f,0f,5f,1f, 0 ,0, "SFX/woosh5", -1,0f, 0, 10, 0, 0f, 9, 0f, 0, 0f , 1.6f, -1);
			}
			
			//down forward (smash) grab beam
			else if (B == 128 && A < 12800+1+2){
				// For this character ANI 128 splits at 12803, and only frames below it take this
				// first set. This is the reverse test order of character 0's ANI 128.
				SetAttack(8f,77f,0f,10f,15f,7f, 0f,0f , "SFX/woosh5", 0,Sang(90f), 0, 10, 0, 0f, 0, 0f , 0, 0f , 0.7f, 70);
			}
			else if (B == 128 ){
				SetAttack (2f,50f,0f,7f,8f,12f, .17f,.17f, "SFX/beam/jolt1",3,0f, 0, 10, 0, 0f, 1, 0f, 0, 0f , 1f, 70);
			}
			
			// T backpack
			else if (B == 103 || B == 104){
				SetAttack(7f,87f,20f,7f,5f,10f,.15f,.15f, "SFX/bam1",4,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 0.8f, 20);
			}
			else if ( B == 105){//close to orig baclpack p
				SetAttack(1.9f,0f,10f,0f,0,3f, 0 , 0, "SFX/beam/p1", 0,0f, 0, 1, 0, 0f, 1, 0f , 0, 0f, 2.2f, 9999);
			}
			else if (B == 106){//backpack p far ofrom center
				SetAttack (2.3f,0f,10f,0f,0,3f, 0 , 0, "SFX/beam/p1", 0,0f, 0, 14, 0, 0f, 1, 0f , 0, 0f, 2.2f, 9999);
			}
			else if ( B == 107){
				SetAttack (8f,77f,10f,10f,15f,7f, .2f,.02f, "SFX/bam1", 5,0f, 0, 1, 0, 0f , 0, 0f , 0, 0f , 0.7f, 70);
			}
			else if ( B == 108){
				SetAttack (1.4f,0f,10f,14f,0,7f, 0 ,0, "SFX/beam/jolt1",0,0f, 0, 4, 0, 0f, 1, 0f, 0, 0f , 1.1f, 70);
			}
			else if ( B == 109 || B == 110){//shield beam down if grounded
				// The grounded and airborne sets are chosen by two separate tests on B_in_air
				// rather than an else-if. The airborne set has a smaller first value, a different
				// sound, 60 in place of 30, and 99999 as the last argument.
				if (B_in_air==false){
					SetAttack (1.75f,55f,10f,5f,5f,5f, 0f,0f, "SFX/beam/p3",0,0f, 0, 30, 0, 0f, 1, 0f, 0, 0f , 1.4f, 70);
				}
				if (B_in_air==true){
					SetAttack (1.3f,55f,10f,3f,5f,5f, 0f,0f, "SFX/beam/p4",0,0f, 0, 60, 0, 0f, 1, 0f, 0, 0f , 1.4f, 99999);
				}
			}
		}
	}
}
