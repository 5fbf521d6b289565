using UnityEngine; 

public partial class CharacterBehavoir : MonoBehaviour
{

	/// <summary>
	/// Sets up the model, tuning fields, movement types and animation table for one character. Only
	/// -1, 0 and 1 are handled. -1 and 0 both build the SAKUYA prefab and 1 builds REIMU. Any other
	/// value skips every branch, so MyMod and VARS.MyMod are not touched and no NewMovementType or
	/// NewAni call is made. The branches share nothing except the locals declared above, so each
	/// branch must assign every field it relies on.
	/// </summary>
	void StartCharacter(int character)
	{
		
		
		
		// life, lifelink and life2 are only passed as the seventh NewAni argument. Other entries
		// put literals such as 2700, 4110, 4400 and 5200 in that slot. Changing one of these
		// locals changes every entry that uses it, in all three branches.
		int life = 2400;
		int lifelink = 2500;
		int life2 = 2600;
		// WU1, crashlink, crashlink2 and energybar are passed as the fourth NewAni argument. In
		// that slot other entries pass positive numbers such as 100, 1000 or 1900. Because these
		// four are negative and all different, they can never equal any of those positive values
		// or each other.
		int WU1 = -1;
		int crashlink = -2;
		int crashlink2 = -3;
		int energybar = -4;
		// noll is the only const among these locals. It is passed wherever an argument is zero, in
		// the fifth, sixth, eighth and twelfth NewAni slots.
		const int noll = 0;
		
		//action
		int NotHit=999999;
		// Basic and NotHit (declared just above) fill the ninth NewAni argument, where some
		// entries pass a literal such as 6119, 5737 or BlockFrame instead. NotHit is 999999, above
		// every first argument in these tables (the highest is 13698), so it cannot coincide with
		// one of them. Basic is 0, below the lowest (180). Basic and C0 share the value 0 but fill
		// different slots.
		int Basic= 0;
		// C0 to C17 equal their own index and are only used as the tenth NewAni argument.
		// Renumbering one changes that slot for every entry, in every branch, that names it.
		int C0= 0;
		int C1 = 1;
		int C2 = 2;
		int C3 = 3;
		int C4 = 4;
		int C5 = 5;
		int C6 = 6;
		int C7 = 7;
		int C8 = 8;
		int C9 = 9;
		int C10 = 10;
		int C11 = 11;
		int C12 = 12;
		int C13 = 13;
		int C14 = 14;
		int C15 = 15;
		int C16 = 16;
		int C17 = 17;
		
		




// This setup matches branch 0 except for a few values. flight_interval is 140 instead of 40,
// jumppow 12 instead of 14, hoppow 5 instead of 9 and doublejumppow 7 instead of 14.
// doublejumpsmax is 5 instead of 1 and no_of_jabs 2 instead of 5. Turn Around and Run Turn Skid
// play at 1.5 instead of 2, and Flight uses 3298 instead of 3299. An edit meant for both Sakuya
// setups has to be made in both branches.
if (character ==-1)  {
	
		// glob.SAKUYA has to be a GameObject, because the as-cast yields null for anything else.
		// MyMod is used directly in the lines below.
		MyMod= Instantiate(glob.SAKUYA, transform.position, transform.rotation)as GameObject;
		
		// This assignment has to come before alt_pallet, because that call reads VARS.MyMod rather
		// than the local MyMod.
		VARS.MyMod = MyMod;
		
		int model_num ;
		int outfitnum ;
		int palettenum ;
		int palleteswaptype;
		
			    // Cnam[0] selects which of the eight global character, outfit and pallet slots
			    // drive this model. "A1" to "A7" map to slots 1 to 7. Every other value falls
			    // through to slot 8. The final unconditional else also makes all four locals
			    // definitely assigned before alt_pallet reads them. Cnam must hold at least one
			    // element.
			    if (Cnam[0] == "A1")
				{	model_num = glob.character_1; outfitnum = glob.outfit_1; palettenum = glob.pallet_1; palleteswaptype = 1;			}else
				if (Cnam[0] == "A2")
				{	model_num = glob.character_2; outfitnum = glob.outfit_2; palettenum = glob.pallet_2; palleteswaptype = 2;			}else
				if (Cnam[0] == "A3")
				{	model_num = glob.character_3; outfitnum = glob.outfit_3; palettenum = glob.pallet_3; palleteswaptype = 3;			}else
				if (Cnam[0] == "A4")
				{	model_num = glob.character_4; outfitnum = glob.outfit_4; palettenum = glob.pallet_4; palleteswaptype = 4;			}else
				if (Cnam[0] == "A5")
				{	model_num = glob.character_5; outfitnum = glob.outfit_5; palettenum = glob.pallet_5; palleteswaptype = 5;			}else
				if (Cnam[0] == "A6")
				{	model_num = glob.character_6; outfitnum = glob.outfit_6; palettenum = glob.pallet_6; palleteswaptype = 6;			}else
				if (Cnam[0] == "A7")
				{	model_num = glob.character_7; outfitnum = glob.outfit_7; palettenum = glob.pallet_7; palleteswaptype = 7;			}else
				{	model_num = glob.character_8; outfitnum = glob.outfit_8; palettenum = glob.pallet_8; palleteswaptype = 8;			}
			
			// palleteswaptype repeats the slot number 1 to 8 picked above. The last argument is -1
			// in all three branches.
			pallet.alt_pallet (VARS.model_head, VARS.model_rhand, VARS.model_lhand, VARS.MyMod, model_num, outfitnum, palettenum, palleteswaptype, -1);
		
		// The uniform scale of 0.755 is the same in every branch.
		MyMod.transform.localScale = new Vector3 (0.755f, 0.755f, 0.755f);
		
		
		// glob.t must name a clip on the model's Animation component, because the indexer returns
		// null for an unknown name. Speed is set to 0 before Play, so the clip started on the next
		// line does not advance by itself.
		MyMod.gameObject.animation[glob.t].speed = 0;
		MyMod.gameObject.animation.Play(glob.t);
		
		
		VARS.POWER = 1.000f; 
		// LIGHTNESS is 1.5 for both Sakuya setups and 1.605 for Reimu. POWER and ARMOR stay at 1
		// in every branch.
		VARS.LIGHTNESS = 1.500f; //1.4 faster this want less magnetic
		VARS.ARMOR = 1.000f; 
		
		
		
		 ////////here///////////
		
		HasPowerToWallJump = true; //sakuya can wall jump
		// mymodY is 0.125 for Sakuya and 0.05 for Reimu.
		mymodY = 0.125f; //slightly raise the model above the colider incase it sticks out
		
		//Movement variables
		flight_interval = 140;
		maxfly_speed = 3f; //multiplies with (WASD)
		

		
		backroll_speed = 14f;//rolling only for wall teching
		
		forwardroll_speed = 18f; //roll speed Forward
		btech_speed = 14; //tech speed back
		ftech_speed = 18; //tech speed Forward
		
		walljump_raise = 13f; //y vellocity when walljumping
		walljump_run  = 8f; //force when walljumping
		
		
		// runspeedratio and walkspeedratio are read by the NewMovementType and NewAni calls
		// further down, and their values are taken at call time. They must therefore be assigned
		// before those calls. Here Run gets 12 × 0.8 = 9.6 and Run Cycle plays at 1.9 × 0.8 =
		// 1.52.
		runspeedratio = 0.800f; //normal run speed is 12, note walk speed is always the value set in the character type as 4
		// At 1.0, Walk and Step both get 4 × 1 = 4 and Walk Cycle plays at 1.8 × 1 = 1.8.
		walkspeedratio = 1.000f; // if 1, when the character is at the kbportion of the portions that are in walk type movement, they will play the walk anim instead of the run anim
        
		wavedash_speed = 15f;
		// wavedash_timing is a float even though it counts frames.
		wavedash_timing = 10f; //the frame number when the player needs to hit air dodge to start waveing (measured from when they press to jump)
		
		jumppow = 12f; //force of the jump tkb
        hoppow = 5f; //force of the hop tkb
        doublejumppow = 7f; //force of the helper jump 
		
     
        hopanispeed = 1.6f; //how fast is the hop
        slowfall = 0.5f; //Slow part of descent on up air 
        
		height_stand = 12; //the height the character stands
		height_slip = 14; //the height the character stands on ramps (sometimes has to be higher)

		range2floor = 1; //the height the model is raised when grounded, so it dosent float or go under floor
		    
    
		airdodgetime = 20; //get start and end time of airdoge in frames
		
		doublejumpsmax = 5; //max number of helper jumps
		
   		no_of_jabs = 2;
		jab_break_sling = 40;
       
   		SpecialLockPunishment = 100;
   		
   		
   		// These frame fields hold the same values in both Sakuya setups. Reimu changes
   		// air_block_frame to 4118, walk_otherfoot to 1436 and ledge_strike to 3622.
   		air_block_frame = 4126; 	//air block shield start time
		walk_otherfoot = 1435;		//1435 where the frame will go for walk turns
		// Turn Run below passes 1922 as a separate literal, so changing run_otherfoot does not
		// change that entry.
		run_otherfoot = 1922; 		//1922 same as back run, but for run turns
		ledge_stand = 3529; 		//Frame that carries out a ledge stand on users command
		ledge_strike = 3614; 		//Frame that carries out a ledge attack n users command
		ledge_roll = 3714;			//Frame that carries out a ledge roll on users command
		// Ledge>Jump below passes 3814 as its own literal, so editing ledge_jump leaves that entry
		// unchanged.
		ledge_jump = 3814;			//Frame that carries out a ledge jump on users command
        // BlockFrame must be set before the Block and Block Stun entries, which read it when they
        // are registered. Block passes 3918 as its ninth argument and Block Stun passes 3918 - 5 =
        // 3913 as its fourth.
        BlockFrame = 3918;			//shield become vulnerable on
        
        //new frames for 10.2
        frame_fthrow=9927;
        // Each throw field is a little lower than the first argument of the matching throw entry
        // below: 9927 < 9954, 10021 < 10049, 10104 < 10145 and 10228 < 10254.
        frame_uthrow=10021;
        frame_dthrow=10104;
        frame_bthrow=10228;
        
        frame_WUthrow=12118;
        
        // The same pattern holds for the grab fields: 12118 < 12139 (Wake Up Grab success), 12214
        // < 12242, 12323 < 12347 and 12468 < 12498.
        frame_jFthrow=12214;
        frame_jDthrow=12323;
        frame_jUthrow=12468;
        
        
        // These repeat, as literals, the fourth argument of Grabbed Leg (12900), Grabbed Waist
        // (13000) and Grabbed Shoulder (13100). Nothing in the code links them, so they must be
        // edited together by hand.
        ENframe_up=13000;
        ENframe_down=13100;
        ENframe_side=13000;
        ENframe_wakeup=12900;
        
        //Sakuya werejump settings
        walljumpcheckrange = 0.52f;
		ledgegrabheight = 0.8f; //lower ledge limit for the ray as it was being blocked by its floor
		ledgeconnectshove = 0.42f; //how far forward the ledge code brings you to grab the ledge
		ledgegetupdistance = 2.2f; //how far forward the ledge code brings you to get up on the ledge (maybe, unless it scans for and finds the ledge ground colider)
		
		// walljump_energy starts at 1 and the drain is 0.93 in every branch. On the 1 = 100% scale
		// that is 93% per use.
		walljump_energy = 1f; //how much lines you start with
		 walljump_energy_drain = 0.93f; //how much lines are consumed when lines are used 1=100%
		
		//velocity multipliers taken from knockback I think
		readytowalljump  = 0;
		

        //character height in falling
		height = 1.3f; //for ledges
		//height of a characters head, used to generate the distance a character needs to travel as there faling until there on the ground
		heightslip =2.5f;
		
		slipangle =(0.9599311f); //the value of the ledge grab shove



		// voice needs at least 12 elements, because indices 0 to 11 are written in every branch.
		// Some indices share a file: 1 and 2 are both hurt2, and 6 to 8 are all midattack1.
		voice[0] = "Models/Characters/Sakuya/VOICE/hurt1";
		voice[1] = "Models/Characters/Sakuya/VOICE/hurt2";
		voice[2] = "Models/Characters/Sakuya/VOICE/hurt2";
		
		voice[3] = "Models/Characters/Sakuya/VOICE/lightattack1";
		voice[4] = "Models/Characters/Sakuya/VOICE/lightattack2";
		voice[5] = "Models/Characters/Sakuya/VOICE/lightattack3";
		
		voice[6] = "Models/Characters/Sakuya/VOICE/midattack1";
		voice[7] = "Models/Characters/Sakuya/VOICE/midattack1";
		voice[8] = "Models/Characters/Sakuya/VOICE/midattack1";
		
		voice[9] = "Models/Characters/Sakuya/VOICE/heavyattack1";
		voice[10] = "Models/Characters/Sakuya/VOICE/heavyattack2";
		voice[11] = "Models/Characters/Sakuya/VOICE/heavyattack3";
	

	   
    //////Speed Types Here

    NewMovementType(TKB.Walk, 4 * walkspeedratio, 1, 0, 0, 0, 1, -99); //Walk
    // Eighteen movement types are registered per branch. Walk and Step take identical arguments.
    // Only the Walk, Step and Run speeds depend on the ratio fields set above; every other
    // argument is a literal.
    NewMovementType(TKB.Run, 12 * runspeedratio, 1, 0, 0, 0, 1, -99); //run, its the run speed because run and walk need to change as the model braks when the player wants to turn
    NewMovementType(TKB.RunLock, 6, 0.8f, -13, -12, 0, 0, -99); //RunLock, the movement type when the player is locked to the ground during a run, use 6 not 5, because this stops feetwork when slow falling
    NewMovementType(TKB.Sling, 0, 0, 0, 0, 0, 1, -99); //Sling, no control and no character drag
    NewMovementType(TKB.Attack, 0, 0, 0, 0, 0, 1, -99); //Attack, for controled attacks
    NewMovementType(TKB.AttackDrag, 0, 0, 0, 0, 0, 0.300f, -99); //Attack Drag, same as unconctollable attacks but its also lowers the characters bravity like a doubjump
    NewMovementType(TKB.AttackSling, 0, 0, 0, 0, 0, 0.35f, -99); //Attack Sling
    // DropLock, AilLock, BackSurf and Frozen pass 0 or 1 as the last argument. All other types
    // pass -99.
    NewMovementType(TKB.DropLock, 0, 0, -13, -12, 0, 0, 0); //DropLock Use this when dropping from ledge
    NewMovementType(TKB.Step, 4 * walkspeedratio, 1, 0, 0, 0, 1, -99); //Step
    NewMovementType(TKB.SlipLock, 5, 0.8f, -13, -20, 0, 1, -99); //Slip Lock
    NewMovementType(TKB.AttackGrounded, 5, 1, -15, -12, 0, 0, -99); //Attack Grounded
    // AttackAerial speed is 5 for Sakuya and 3.75 for Reimu.
    NewMovementType(TKB.AttackAerial, 5, 3, -15,-12, 0.3f, 0.3f, -99); //Attack Sling
    NewMovementType(TKB.AilLock, 0, 0, 0, 0, 0, 1, 1); //AilLock Is used for ailing launch is like sling but the character can control there direction
    NewMovementType(TKB.BackSurf, 0, 0, -13, -12, 0, 0, 0); //BackSurf Use this when backwards on air dodge stage 2, its like DropLock, exept backwards stage 2 has drag making it slower then just standing on a ramp
    NewMovementType(TKB.EnergyAbsorb, 0, 0, -13, -12, 0, 0.3f, -99); //EnergyAbsorb Use this when being damaged by queens grappling hook (Vise attack)
    NewMovementType(TKB.GrabbedLock, 0, 0, -13, -12, 0, 0, -99); //TKB.GrabbedLock
    // Frozen is the only type with every argument zero.
    NewMovementType(TKB.Frozen, 0, 0, 0, 0, 0, 0, 0); // Walk2 TKB.Frozen dosent Look like it works to well so its the same as walk
    NewMovementType(TKB.FrozenDrag, 0, 0, 0, 0, 0, 0.4f, -99); // TKB.FronzenDrag


    //Animations

   	NewAni(180,"Idle 1",1,WU1,noll,1,lifelink,1,Basic,C0,1, 1); //Idle new Idle needs no timer as IdleNum needs to randomly select, 0 is max number (max number is the highest number)
   	// Idle 1, just above, passes WU1 in the fourth slot where Idle 2 and Idle 3 pass 100. First
   	// arguments rise through the whole table, from 180 up to 13698.
   	NewAni(299,"Idle 2",0.8f,100,noll,1,lifelink,1,Basic,C0,1, 1); //Idle2
   	NewAni(399,"Idle 3",0.6f,100,noll,1,lifelink,1,Basic,C0,1, 1); //Idle3
   	
   	NewAni(405,"Duck Start",0.65f,600,-1,1,lifelink,1,Basic,C0,1, noll); //Idle start duck
   	NewAni(505,"Duck End",0.65f,100,noll,1,lifelink,1,Basic,C0,1, noll); // Idle end duck
   	NewAni(698,"Duck",1.3f,600,-1,1,lifelink,1,Basic,C3,1, noll); // duck
   	
   	// Pre Jump is the only entry passing crashlink. Walk Start and Walk Cycle are the only ones
   	// passing crashlink2; Reimu's Walk Start uses 1410 instead. Run Turn Skid is the only one
   	// passing energybar.
   	NewAni(705,"Pre Jump",0.8f,crashlink,noll,1,lifelink,1,Basic,C1,1, noll); //pre Jump
   	NewAni(860,"F Jump",1.3f,1000,1,1,life,1,Basic,C2,1, 1); //F Jump
   	NewAni(961,"B Jump",1.3f,1000,1,1,life,1,Basic,C2,1, 1); //B Jump
   	NewAni(1060,"Fall Cycle",1,1000,1,1,life,1,Basic,C2,1, 1); //1.6 When Jump Goes down loop
   	
   	NewAni(1148,"F Jump2",1.15f,1000,1,1,life,1,Basic,C2,1, 1); //F Jump air
   	NewAni(1260,"B Jump2",1.15f,1000,1,1,life,1,Basic,C2,1, 1); //B Jump air
   	
   	
    NewAni(1315,"Walk Start",1,crashlink2,noll,1,lifelink,1,Basic,C0,1, noll); //Walk2, these need to be the shortest, as moving sideways on anything but the floor stops the action, and it is moving when it gets to this value
   	// This speed scales with walkspeedratio, like the Walk movement type, so both change together.
   	NewAni(1470,"Walk Cycle",(1.8f*walkspeedratio),crashlink2,noll,1,lifelink,1,Basic,C0,1, noll); //Walk Cycle2
   	NewAni(1515,"Walk End",1,100,noll,1,lifelink,1,Basic,C0,1, noll); //Walk 3?
   	NewAni(1615,"Walk End2",1,100,noll,1,lifelink,1,Basic,C0,1, noll); //Walk 3b?
   	
   	// The eleventh argument is -1 only on Turn Around, Turn Stand, Turn Run, F-Roll, Pivot Grab
   	// and Reimu's b throw. Every other entry passes 1.
   	NewAni(1723,"Turn Around",1.5f,100,noll,1,lifelink,1,Basic,C0,-1, noll); //Walk Turn
   	
    NewAni(1813,"Run Start",1.5f,1900,-1,1,life2,1,Basic,C1,1, 1); //Run 1
   	NewAni(1940,"Run Cycle",1.9f*runspeedratio,1900,-1,1,life2,1,Basic,C1,1, 1); //Run 2
   	NewAni(2025,"Run End",1.3f,100,noll,1,lifelink,1,Basic,C1,1, 1); //Run 3
   	
   	NewAni(2130,"Run Turn Skid",1.5f,energybar,-1,1,lifelink,1,Basic,C1,1, 1); //Run Turn
   	NewAni(2220,"Turn Stand",1.5f,100,noll,1,lifelink,1,Basic,C1,-1, 1); //run end turn to stand turn
   	// 1922 here has the same value as run_otherfoot but is a literal. Reimu's Turn Run passes
   	// 1900.
   	NewAni(2320,"Turn Run",1.5f,1922,-1,1,life2,1,Basic,C1,-1, 1); //Turn to run (turning the model around with the doller signs above)
   	
   	NewAni(2430,"Landing",2.5f,100,noll,1,lifelink,1,Basic,C0,1, 1); //landing
   	
   	NewAni(2520,"Stand to Air",1, 1000,1,1,life,1,Basic,C2,1, 1); //run to air
   	NewAni(2620,"Run to Air",1, 1000,1,1,life,1,Basic,C2,1, 1); //run to air
   	
   	NewAni(2730,"Wave Dash",2,100,noll,1,lifelink,1,NotHit,C0,1, 1); //Wave Dash
   	NewAni(2816,"Wall Tech",2,1000,1,1,life,9,NotHit,C16,1, 1); //Wall Tech
   	NewAni(2968,"Wall Jump",4,1000,1,1,life,1,Basic,C7,1, 1); //Wall Jump
   	NewAni(3030,"Wall Bump",1,100,1,1,lifelink,1,Basic,C0,1, noll); //Wall bump
   	
   	NewAni(3112,"Flight Start",1,3200,noll,noll,4400,1,Basic,C11,1, 1); //flight start
   	// Flight uses 3298 in branch -1 and 3299 in branch 0.
   	NewAni(3298,"Flight",1,3200,1,noll,4400,1,Basic,C11,1, 1); //flight loop
   
   	
   	NewAni(3310,"Ledge Grab",1.3f,3400,1,1,life,noll,NotHit,C16,1, 1); //AT LEDGE
   	NewAni(3499,"Ledge Loop",1.2f,3400,1,1,life,6,NotHit,C16,1, 1); //ity lity while
   	
   	NewAni(3544,"Ledge>Stand",1.5f,100,noll,noll,lifelink,noll,NotHit,C12,1, 1); //Ledge>Get Up
   	NewAni(3651,"Ledge>Attack",1.5f,100,noll,noll,lifelink,noll,NotHit,C12,1, 1); //Ledge>Attack
   	NewAni(3751,"Ledge>Roll",1.5f,100,noll,noll,lifelink,noll,NotHit,C4,1, noll); //Ledge>Roll
   	NewAni(3845,"Ledge>Jump",1.5f,1000,1,noll,life,noll,3814,C13,1, 1); //Ledge Jump
   	
   	// Block passes 4110 instead of lifelink in the seventh slot. BlockFrame must already hold 3918
   	// when this call runs.
   	NewAni(3946,"Block",1.4f,100,noll,1,4110,7,BlockFrame,C3,1, 1); //Shield
   	// BlockFrame - 5 is evaluated when this entry is registered: 3918 - 5 = 3913.
   	NewAni(4024,"Block Stun",3,BlockFrame - 5,noll,1,lifelink,noll,NotHit,C3,1, 1); //Shield Stun
   	NewAni(4154,"Air Block",2,1000,1,1,life,10,NotHit,C2,1, 1); //Air Shield (not related to idle anim)
   	// Air Dodge is the only entry passing 2700 in the seventh slot.
   	NewAni(4276,"Air Dodge",2.5f,4300,1,1,2700,11,NotHit,C9,1, 1); //Air Dodge
   	NewAni(4399,"Deep Fall",1,4300,1,1,life,11,NotHit,C10,1, 1); //Is used when air dodging in the air for to long
   	
   	NewAni(4462,"B-Roll",2.5f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //Roll back
   	NewAni(4533,"F-Roll",1.5f,100,noll,1,lifelink,noll,NotHit,C4,-1, noll); //Roll forward
   	
   	NewAni(4637,"Spot Dodge",2,100,noll,1,lifelink,noll,NotHit,C8,1, 1); //Spot Dodge
   	
   	NewAni(4738,"Grab",1.8f,100,noll,1,lifelink,noll,NotHit,C3,1, noll); //New Grab
   	NewAni(4840,"Run Grab",1.4f,100,-1,1,lifelink,noll,NotHit,C6,1, noll); //Run Grab
   	NewAni(4942,"Pivot Grab",1.6f,100,-1,1,lifelink,noll,NotHit,C3,-1, noll); //Pivot Grab
   	
   	
   	NewAni(5020,"Unfly",1,1000,1,1,life,1,Basic,C2,1, 1); //Unfly
  	
   	 // Each aerial passes, as its seventh argument, the round hundred just above its first
   	 // argument. Nair goes 5162 to 5200, Uair 5352 to 5400, Dair 5536 to 5600, Bair 5750 to 5800
   	 // and Fair 5962 to 6000.
   	 NewAni(5162,"Nair",2,1000,1,1,5200,10,NotHit,C2,1, 1); //Nair
   	 NewAni(5218,"Nair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Nair land
   	 
   	 NewAni(5352,"Uair",1.9f,1000,1,1,5400,10,NotHit,C2,1, 1); //Uair
   	 NewAni(5422,"Uair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Uair land
   	 
   	 NewAni(5536,"Dair",1.6f,1000,1,1,5600,10,NotHit,C2,1, 1); //Dair =  experimental pitfall style
   	 NewAni(5616,"Dair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Dair land
   	 
   	 // In the Sakuya setups, Bair is the only aerial with a literal, 5737, in the ninth slot. The
   	 // other aerials pass NotHit.
   	 NewAni(5750,"Bair",2,1000,1,1,5800,10,5737,C2,1, 1); //Bair = kinda slow but powerful aerial
   	 NewAni(5820,"Bair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Bair land

   	 NewAni(5962,"Fair",2,1000,1,1,6000,10,NotHit,C2,1, 1); //Fair = faster less powerful
   	 NewAni(6015,"Fair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Fair land
   	 
   
   	// Each jab passes, in the ninth slot, a number just below its own first argument: 6119 < 6130,
   	// 6223 < 6236, 6320 < 6338 and 6466 < 6499. Four jab entries are registered in every branch.
   	NewAni(6130,"Jab 1",1.7f,100,-1,1,lifelink,4,6119,C3,1, noll); //ANIM1
   	NewAni(6236,"Jab 2",1.7f,100,-1,1,lifelink,4,6223,C3,1, noll); //ANIM2
   	NewAni(6338,"Jab 3",1.7f,100,-1,1,lifelink,4,6320,C3,1, noll); //ANIM3
   	
   
   	NewAni(6499,"Jab 4",3,100,-1,1,lifelink,4,6466,C3,1, noll); //ANIM4
   	

    NewAni(6563,"N tilt",2.5f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //N tilt
   	NewAni(6646,"F tilt",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //F tilt
	NewAni(6746,"D tilt",2.3f,600,-1,1,lifelink,noll,NotHit,C3,1, noll); //D tilt
   	NewAni(6846,"U tilt",1.9f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //U tilt	
	
	NewAni(6960,"Dash Attack",1.4f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Dash attack
   	

   	NewAni(7007,"F Smash Start",1.8f,7100,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Start
   	// The Charge entries pass 11700, 11800 and 11900 in the fourth slot. The Start entries pass
   	// the next hundred above their own first argument: 7007 to 7100, 7311 to 7400 and 7609 to
   	// 7700.
   	NewAni(7198,"F Smash Charge",4,11700,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Charge
   	NewAni(7248,"F Smash Attack",1.4f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Attack
   	
   	NewAni(7311,"U Smash Start",1.8f,7400,-1,1,lifelink,noll,NotHit,C3,1, noll); //USmash Start
   	NewAni(7498,"U Smash Charge",4,11800,-1,1,lifelink,noll,NotHit,C3,1, noll); //USmash Charge
   	NewAni(7549,"U Smash Attack",1.4f,100,noll,noll,lifelink,noll,NotHit,C7,1, 1); //USmash Attack
   	
   	NewAni(7609,"D Smash Start",1.8f,7700,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Start
   	NewAni(7798,"D Smash Charge",4,11900,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Charge
   	NewAni(7853,"D Smash Attack",1.7f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Attack

   	NewAni( 7999,"Damage Ground",0.500f,100,noll,noll,lifelink,noll,NotHit,C14,1, 1); //hitground
   	NewAni( 8099,"Damage Air",0.500f,1000,noll,noll,lifelink,noll,NotHit,C15,1, 1); //hitair
   	// Damage twirl is the only entry with 2 in the fifth slot and 8300 in the seventh.
   	NewAni( 8120,"Damage twirl",1.5f,8100,2,1,8300,noll,NotHit,C15,1, 1); //hittwirl
   	NewAni( 8216,"cealing Tech",2,1000,1,1,life,9,NotHit,C16,1, 1); // Cealing Tech
   	
   	NewAni(8349,"Grounded Start",1.5f,8400,-1,1,lifelink,noll,NotHit,C17,1, noll); //hurt ground start
   	NewAni(8498,"Grounded",1,8400,-1,1,lifelink,13,NotHit,C17,1, noll); //hurt ground loop
   	NewAni(8558,"Wake Up",1.7f,100,-1,1,lifelink,noll,8538,C17,1, noll); //wake up
 
   	NewAni(8641,"Wake Up strike",1.2f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //wake up k
   	NewAni(8738,"Wake Up froll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //wakeup forward
   	NewAni(8838,"Wake Up broll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //wakeup back

   	NewAni(8940,"tech froll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //tech forward
   	NewAni(9040,"tech broll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //tech back
   	NewAni(9140,"tech ",1.5f,100,noll,1,lifelink,noll,NotHit,C17,1, noll); //tech stand
   	
   	// Grabbing and Pummel pass 9200 in the fourth slot, the grabbed entries pass 9500, and the
   	// grapple lock entries pass 12600.
   	NewAni(9260,"Grabbing",1.8f,9200,-1,1,lifelink,14,NotHit,C3,1, noll); //grabbing  (kinka old style grab, targetlocked)
   	NewAni(9337,"Pummel",1.3f,9200,-1,1,lifelink,noll,NotHit,C3,1, noll); //pummeling
   	NewAni(9428,"Release",1.8f,100,noll,1,lifelink,noll,NotHit,C3,1, noll); //releas
   
   	NewAni(9563,"Grabbed",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabbed
   	NewAni(9624,"Pummelled",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //pummeled
   	NewAni(9725,"Grab Block",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabbing
   	
   	
   	
   	NewAni(9954,"f throw",1.3f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //f exit 
   	NewAni(10049,"u throw",1.3f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //u throw
   	NewAni(10145,"d throw",0.9f,1000,noll,noll,lifelink,noll,NotHit,C7,1, noll); //d throw
   	NewAni(10254,"b throw",0.9f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //b throw

   	
   	NewAni(10393,"U-b ground",1.8f,4300,noll,noll,lifelink,11,NotHit,C7,1, 1); //u-b ground
   	NewAni(10493,"U-b Air",1.8f,4300,noll,noll,lifelink,11,NotHit,C7,1, 1); //ub air
   	
   	NewAni(10555,"N-b",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //n b
   	NewAni(10641,"N-b Air",1.5f,1000,1,1,life,10,NotHit,C2,1, 1); //Basic Move  sand actually with the right mods this could still be used yes
   	
   	NewAni(10749,"D-b",1.5f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //D b
   	NewAni(10845,"D-b Air",1.7f,1000,1,1,life,10,NotHit,C2,1, 1); //Basic Move
   	
   	// S-b, S-b Air and the two final smash entries are the only ones with 2 in the sixth slot.
   	NewAni(10958,"S-b",1.2f,100,-1,2,lifelink,noll,NotHit,C3,1, noll); //s b 
   	NewAni(11058,"S-b Air",1.2f,1000,1,2,life,10,NotHit,C2,1, 1); //Basic Move

   	NewAni(11170,"R Taunt1",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 
   	NewAni(11270,"L Taunt1",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 
   	
   	NewAni(11398,"R Taunt2",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 2 
   	NewAni(11498,"L Taunt2",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 2 
   	
   	NewAni(11580,"R Taunt3",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 3
   	NewAni(11680,"L Taunt3",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 3

   	NewAni(11795,"F spell",1.22f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Fspell 
   	NewAni(11895,"U spell",1.22f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Uspell  
   	NewAni(11965,"D spell",1.22f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Dspell  
   	
   	NewAni(12041,"Wake Up Grab",1.2f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //get up grab
   	NewAni(12139,"Wake Up Grab success",0.66f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //get up grab GRABS!

   	NewAni(12242,"S air grab",1.7f,1000,noll,noll,lifelink,noll,NotHit,C7,1, 1); //air grab straight
   	NewAni(12347,"D air grab",1.4f,1000,noll,noll,lifelink,noll,NotHit,C7,1, 1); //air grab down
   	
   	NewAni(12498,"U air grab",1.4f,1000,noll,noll,lifelink,noll,NotHit,C7,1, 1); //air grab up
   	
   	NewAni(12509,"Grapple Lock Start",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple contact
   	NewAni(12678,"Grapple Lock",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple contact
   	NewAni(12741,"Grapple Push Start",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple push attemp
  
  	NewAni(12880,"Grapple Win",0.88f,100,-1,1,lifelink,noll,NotHit,C7,1, noll); //grapple WIN
  	
  	NewAni(12930,"Grabbed Leg",1,12900,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb start
   	NewAni(13030,"Grabbed Waist",1,13000,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb waist
  	NewAni(13140,"Grabbed Shoulder",1,13100,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb Shoulder
   	NewAni(13230,"Grabbed Face",1,13200,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb face	 	
   	
   	
   	// This is the only entry passing -2 in the fifth slot.
   	NewAni(13398,"final smash ground",1.1f,100,-2,2,lifelink,noll,NotHit,C3,1, noll); //final smash ground
   	
   	NewAni(13498,"final smash air",1.1f,1000,1,2,life,10,NotHit,C2,1, 1); //Basic Move //final smash air
   	// Dead and Star KO pass their own first argument again as the fourth argument. Dead plays at
   	// 0.1.
   	NewAni(13562,"Dead",0.100f,13562,-1,1,lifelink,13,NotHit,C17,1, noll);
   	NewAni(13698,"Star KO",0.7f,13698,noll,noll,lifelink,noll,NotHit,C3,1, 1); //dead

}


	if (character ==0)  {
		
		
		MyMod= Instantiate(glob.SAKUYA, transform.position, transform.rotation)as GameObject;
		
		VARS.MyMod = MyMod;
		
		int model_num ;
		int outfitnum ;
		int palettenum ;
		int palleteswaptype;
		
			    if (Cnam[0] == "A1")
				{	model_num = glob.character_1; outfitnum = glob.outfit_1; palettenum = glob.pallet_1; palleteswaptype = 1;			}else
				if (Cnam[0] == "A2")
				{	model_num = glob.character_2; outfitnum = glob.outfit_2; palettenum = glob.pallet_2; palleteswaptype = 2;			}else
				if (Cnam[0] == "A3")
				{	model_num = glob.character_3; outfitnum = glob.outfit_3; palettenum = glob.pallet_3; palleteswaptype = 3;			}else
				if (Cnam[0] == "A4")
				{	model_num = glob.character_4; outfitnum = glob.outfit_4; palettenum = glob.pallet_4; palleteswaptype = 4;			}else
				if (Cnam[0] == "A5")
				{	model_num = glob.character_5; outfitnum = glob.outfit_5; palettenum = glob.pallet_5; palleteswaptype = 5;			}else
				if (Cnam[0] == "A6")
				{	model_num = glob.character_6; outfitnum = glob.outfit_6; palettenum = glob.pallet_6; palleteswaptype = 6;			}else
				if (Cnam[0] == "A7")
				{	model_num = glob.character_7; outfitnum = glob.outfit_7; palettenum = glob.pallet_7; palleteswaptype = 7;			}else
				{	model_num = glob.character_8; outfitnum = glob.outfit_8; palettenum = glob.pallet_8; palleteswaptype = 8;			}
			
			pallet.alt_pallet (VARS.model_head, VARS.model_rhand, VARS.model_lhand, VARS.MyMod, model_num, outfitnum, palettenum, palleteswaptype, -1);
		
		MyMod.transform.localScale = new Vector3 (0.755f, 0.755f, 0.755f);
		
		
		MyMod.gameObject.animation[glob.t].speed = 0;
		MyMod.gameObject.animation.Play(glob.t);
      
		
		
		VARS.POWER = 1.000f; 
		VARS.LIGHTNESS = 1.500f; //1.4 faster this want less magnetic
		VARS.ARMOR = 1.000f; 
		
		
		
		 ////////here///////////
		
		HasPowerToWallJump = true;
		mymodY = 0.125f; //slightly raise the model above the colider incase it sticks out
		
		//Movement variables
		flight_interval = 40;
		maxfly_speed = 3f; //multiplies with (WASD)
		

		
		backroll_speed = 14f;//rolling only for wall teching
		
		forwardroll_speed = 18f; //roll speed Forward
		btech_speed = 14; //tech speed back
		ftech_speed = 18; //tech speed Forward
		
		walljump_raise = 13f; //y vellocity when walljumping
		walljump_run  = 8f; //force when walljumping
		
		
		runspeedratio = 0.800f; //normal run speed is 12, note walk speed is always the value set in the character type as 4
		walkspeedratio = 1.000f; // if 1, when the character is at the kbportion of the portions that are in walk type movement, they will play the walk anim instead of the run anim
        
		wavedash_speed = 15f;
		wavedash_timing = 10f; //the frame number when the player needs to hit air dodge to start waveing (measured from when they press to jump)
		
		jumppow = 14f; //force of the jump tkb
        hoppow = 9f; //force of the hop tkb
        doublejumppow = 14f; //force of the helper jump 
		
     
        hopanispeed = 1.6f; //how fast is the hop
        slowfall = 0.5f; //Slow part of descent on up air 
        
		height_stand = 12; //the height the character stands
		height_slip = 14; //the height the character stands on ramps (sometimes has to be higher)

		range2floor = 1; //the height the model is raised when grounded, so it dosent float or go under floor
		    
    
		airdodgetime = 20; //get start and end time of airdoge in frames
		
		doublejumpsmax = 1; //max number of helper jumps
		
   		no_of_jabs = 5;
		jab_break_sling = 40;
       
   		SpecialLockPunishment = 100;
   		
   		
   		air_block_frame = 4126; 	//air block shield start time
		walk_otherfoot = 1435;		//1435 where the frame will go for walk turns
		run_otherfoot = 1922; 		//1922 same as back run, but for run turns
		ledge_stand = 3529; 		//Frame that carries out a ledge stand on users command
		ledge_strike = 3614; 		//Frame that carries out a ledge attack n users command
		ledge_roll = 3714;			//Frame that carries out a ledge roll on users command
		ledge_jump = 3814;			//Frame that carries out a ledge jump on users command
        BlockFrame = 3918;			//shield become vulnerable on
        
        //new frames for 10.2
        frame_fthrow=9927;
        frame_uthrow=10021;
        frame_dthrow=10104;
        frame_bthrow=10228;
        
        frame_WUthrow=12118;
        
        frame_jFthrow=12214;
        frame_jDthrow=12323;
        frame_jUthrow=12468;
        
        
        ENframe_up=13000;
        ENframe_down=13100;
        ENframe_side=13000;
        ENframe_wakeup=12900;
        
        //Sakuya werejump settings
        walljumpcheckrange = 0.52f;
		ledgegrabheight = 0.8f; //lower ledge limit for the ray as it was being blocked by its floor
		ledgeconnectshove = 0.42f; //how far forward the ledge code brings you to grab the ledge
		ledgegetupdistance = 2.2f; //how far forward the ledge code brings you to get up on the ledge (maybe, unless it scans for and finds the ledge ground colider)
		
		walljump_energy = 1f; //how much lines you start with
		 walljump_energy_drain = 0.93f; //how much lines are consumed when lines are used 1=100%
		
		//velocity multipliers taken from knockback I think
		readytowalljump  = 0;
		

        //character height in falling
		height = 1.3f; //for ledges
		//height of a characters head, used to generate the distance a character needs to travel as there faling until there on the ground
		heightslip =2.5f;
		
		slipangle =(0.9599311f); //the value of the ledge grab shove



		voice[0] = "Models/Characters/Sakuya/VOICE/hurt1";
		voice[1] = "Models/Characters/Sakuya/VOICE/hurt2";
		voice[2] = "Models/Characters/Sakuya/VOICE/hurt2";
		
		voice[3] = "Models/Characters/Sakuya/VOICE/lightattack1";
		voice[4] = "Models/Characters/Sakuya/VOICE/lightattack2";
		voice[5] = "Models/Characters/Sakuya/VOICE/lightattack3";
		
		voice[6] = "Models/Characters/Sakuya/VOICE/midattack1";
		voice[7] = "Models/Characters/Sakuya/VOICE/midattack1";
		voice[8] = "Models/Characters/Sakuya/VOICE/midattack1";
		
		voice[9] = "Models/Characters/Sakuya/VOICE/heavyattack1";
		voice[10] = "Models/Characters/Sakuya/VOICE/heavyattack2";
		voice[11] = "Models/Characters/Sakuya/VOICE/heavyattack3";
	

	   
    //////Speed Types Here

    NewMovementType(TKB.Walk, 4 * walkspeedratio, 1, 0, 0, 0, 1, -99); //Walk
    NewMovementType(TKB.Run, 12 * runspeedratio, 1, 0, 0, 0, 1, -99); //run, its the run speed because run and walk need to change as the model braks when the player wants to turn
    NewMovementType(TKB.RunLock, 6, 0.8f, -13, -12, 0, 0, -99); //RunLock, the movement type when the player is locked to the ground during a run, use 6 not 5, because this stops feetwork when slow falling
    NewMovementType(TKB.Sling, 0, 0, 0, 0, 0, 1, -99); //Sling, no control and no character drag
    NewMovementType(TKB.Attack, 0, 0, 0, 0, 0, 1, -99); //Attack, for controled attacks
    NewMovementType(TKB.AttackDrag, 0, 0, 0, 0, 0, 0.300f, -99); //Attack Drag, same as unconctollable attacks but its also lowers the characters bravity like a doubjump
    NewMovementType(TKB.AttackSling, 0, 0, 0, 0, 0, 0.35f, -99); //Attack Sling
    NewMovementType(TKB.DropLock, 0, 0, -13, -12, 0, 0, 0); //DropLock Use this when dropping from ledge
    NewMovementType(TKB.Step, 4 * walkspeedratio, 1, 0, 0, 0, 1, -99); //Step
    NewMovementType(TKB.SlipLock, 5, 0.8f, -13, -20, 0, 1, -99); //Slip Lock
    NewMovementType(TKB.AttackGrounded, 5, 1, -15, -12, 0, 0, -99); //Attack Grounded
    NewMovementType(TKB.AttackAerial, 5, 3, -15,-12, 0.3f, 0.3f, -99); //Attack Sling
    NewMovementType(TKB.AilLock, 0, 0, 0, 0, 0, 1, 1); //AilLock Is used for ailing launch is like sling but the character can control there direction
    NewMovementType(TKB.BackSurf, 0, 0, -13, -12, 0, 0, 0); //BackSurf Use this when backwards on air dodge stage 2, its like DropLock, exept backwards stage 2 has drag making it slower then just standing on a ramp
    NewMovementType(TKB.EnergyAbsorb, 0, 0, -13, -12, 0, 0.3f, -99); //EnergyAbsorb Use this when being damaged by queens grappling hook (Vise attack)
    NewMovementType(TKB.GrabbedLock, 0, 0, -13, -12, 0, 0, -99); //TKB.GrabbedLock
    NewMovementType(TKB.Frozen, 0, 0, 0, 0, 0, 0, 0); // Walk2 TKB.Frozen dosent Look like it works to well so its the same as walk
    NewMovementType(TKB.FrozenDrag, 0, 0, 0, 0, 0, 0.4f, -99); // TKB.FronzenDrag


    //Animations

   	NewAni(180,"Idle 1",1,WU1,noll,1,lifelink,1,Basic,C0,1, 1); //Idle new Idle needs no timer as IdleNum needs to randomly select, 0 is max number (max number is the highest number)
   	NewAni(299,"Idle 2",0.8f,100,noll,1,lifelink,1,Basic,C0,1, 1); //Idle2
   	NewAni(399,"Idle 3",0.6f,100,noll,1,lifelink,1,Basic,C0,1, 1); //Idle3
   	
   	NewAni(405,"Duck Start",0.65f,600,-1,1,lifelink,1,Basic,C0,1, noll); //Idle start duck
   	NewAni(505,"Duck End",0.65f,100,noll,1,lifelink,1,Basic,C0,1, noll); // Idle end duck
   	NewAni(698,"Duck",1.3f,600,-1,1,lifelink,1,Basic,C3,1, noll); // duck
   	
   	NewAni(705,"Pre Jump",0.8f,crashlink,noll,1,lifelink,1,Basic,C1,1, noll); //pre Jump
   	NewAni(860,"F Jump",1.3f,1000,1,1,life,1,Basic,C2,1, 1); //F Jump
   	NewAni(961,"B Jump",1.3f,1000,1,1,life,1,Basic,C2,1, 1); //B Jump
   	NewAni(1060,"Fall Cycle",1,1000,1,1,life,1,Basic,C2,1, 1); //1.6 When Jump Goes down loop
   	
   	NewAni(1148,"F Jump2",1.15f,1000,1,1,life,1,Basic,C2,1, 1); //F Jump air
   	NewAni(1260,"B Jump2",1.15f,1000,1,1,life,1,Basic,C2,1, 1); //B Jump air
   	
   	
    NewAni(1315,"Walk Start",1,crashlink2,noll,1,lifelink,1,Basic,C0,1, noll); //Walk2, these need to be the shortest, as moving sideways on anything but the floor stops the action, and it is moving when it gets to this value
   	NewAni(1470,"Walk Cycle",(1.8f*walkspeedratio),crashlink2,noll,1,lifelink,1,Basic,C0,1, noll); //Walk Cycle2
   	NewAni(1515,"Walk End",1,100,noll,1,lifelink,1,Basic,C0,1, noll); //Walk 3?
   	NewAni(1615,"Walk End2",1,100,noll,1,lifelink,1,Basic,C0,1, noll); //Walk 3b?
   	
   	NewAni(1723,"Turn Around",2,100,noll,1,lifelink,1,Basic,C0,-1, noll); //Walk Turn
   	
    NewAni(1813,"Run Start",1.5f,1900,-1,1,life2,1,Basic,C1,1, 1); //Run 1
   	NewAni(1940,"Run Cycle",1.9f*runspeedratio,1900,-1,1,life2,1,Basic,C1,1, 1); //Run 2
   	NewAni(2025,"Run End",1.3f,100,noll,1,lifelink,1,Basic,C1,1, 1); //Run 3
   	
   	NewAni(2130,"Run Turn Skid",2,energybar,-1,1,lifelink,1,Basic,C1,1, 1); //Run Turn
   	NewAni(2220,"Turn Stand",1.5f,100,noll,1,lifelink,1,Basic,C1,-1, 1); //run end turn to stand turn
   	NewAni(2320,"Turn Run",1.5f,1922,-1,1,life2,1,Basic,C1,-1, 1); //Turn to run (turning the model around with the doller signs above)
   	
   	NewAni(2430,"Landing",2.5f,100,noll,1,lifelink,1,Basic,C0,1, 1); //landing
   	
   	NewAni(2520,"Stand to Air",1, 1000,1,1,life,1,Basic,C2,1, 1); //run to air
   	NewAni(2620,"Run to Air",1, 1000,1,1,life,1,Basic,C2,1, 1); //run to air
   	
   	NewAni(2730,"Wave Dash",2,100,noll,1,lifelink,1,NotHit,C0,1, 1); //Wave Dash
   	NewAni(2816,"Wall Tech",2,1000,1,1,life,9,NotHit,C16,1, 1); //Wall Tech
   	NewAni(2968,"Wall Jump",4,1000,1,1,life,1,Basic,C7,1, 1); //Wall Jump
   	NewAni(3030,"Wall Bump",1,100,1,1,lifelink,1,Basic,C0,1, noll); //Wall bump
   	
   	NewAni(3112,"Flight Start",1,3200,noll,noll,4400,1,Basic,C11,1, 1); //flight start
   	NewAni(3299,"Flight",1,3200,1,noll,4400,1,Basic,C11,1, 1); //flight loop
   
   	
   	NewAni(3310,"Ledge Grab",1.3f,3400,1,1,life,noll,NotHit,C16,1, 1); //AT LEDGE
   	NewAni(3499,"Ledge Loop",1.2f,3400,1,1,life,6,NotHit,C16,1, 1); //ity lity while
   	
   	NewAni(3544,"Ledge>Stand",1.5f,100,noll,noll,lifelink,noll,NotHit,C12,1, 1); //Ledge>Get Up
   	NewAni(3651,"Ledge>Attack",1.5f,100,noll,noll,lifelink,noll,NotHit,C12,1, 1); //Ledge>Attack
   	NewAni(3751,"Ledge>Roll",1.5f,100,noll,noll,lifelink,noll,NotHit,C4,1, noll); //Ledge>Roll
   	NewAni(3845,"Ledge>Jump",1.5f,1000,1,noll,life,noll,3814,C13,1, 1); //Ledge Jump
   	
   	NewAni(3946,"Block",1.4f,100,noll,1,4110,7,BlockFrame,C3,1, 1); //Shield
   	NewAni(4024,"Block Stun",3,BlockFrame - 5,noll,1,lifelink,noll,NotHit,C3,1, 1); //Shield Stun
   	NewAni(4154,"Air Block",2,1000,1,1,life,10,NotHit,C2,1, 1); //Air Shield (not related to idle anim)
   	NewAni(4276,"Air Dodge",2.5f,4300,1,1,2700,11,NotHit,C9,1, 1); //Air Dodge
   	NewAni(4399,"Deep Fall",1,4300,1,1,life,11,NotHit,C10,1, 1); //Is used when air dodging in the air for to long
   	
   	NewAni(4462,"B-Roll",2.5f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //Roll back
   	NewAni(4533,"F-Roll",1.5f,100,noll,1,lifelink,noll,NotHit,C4,-1, noll); //Roll forward
   	
   	NewAni(4637,"Spot Dodge",2,100,noll,1,lifelink,noll,NotHit,C8,1, 1); //Spot Dodge
   	
   	NewAni(4738,"Grab",1.8f,100,noll,1,lifelink,noll,NotHit,C3,1, noll); //New Grab
   	NewAni(4840,"Run Grab",1.4f,100,-1,1,lifelink,noll,NotHit,C6,1, noll); //Run Grab
   	NewAni(4942,"Pivot Grab",1.6f,100,-1,1,lifelink,noll,NotHit,C3,-1, noll); //Pivot Grab
   	
   	
   	NewAni(5020,"Unfly",1,1000,1,1,life,1,Basic,C2,1, 1); //Unfly
  	
   	 NewAni(5162,"Nair",2,1000,1,1,5200,10,NotHit,C2,1, 1); //Nair
   	 NewAni(5218,"Nair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Nair land
   	 
   	 NewAni(5352,"Uair",1.9f,1000,1,1,5400,10,NotHit,C2,1, 1); //Uair
   	 NewAni(5422,"Uair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Uair land
   	 
   	 NewAni(5536,"Dair",1.6f,1000,1,1,5600,10,NotHit,C2,1, 1); //Dair =  experimental pitfall style
   	 NewAni(5616,"Dair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Dair land
   	 
   	 NewAni(5750,"Bair",2,1000,1,1,5800,10,5737,C2,1, 1); //Bair = kinda slow but powerful aerial
   	 NewAni(5820,"Bair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Bair land

   	 NewAni(5962,"Fair",2,1000,1,1,6000,10,NotHit,C2,1, 1); //Fair = faster less powerful
   	 NewAni(6015,"Fair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Fair land
   	 
   
   	NewAni(6130,"Jab 1",1.7f,100,-1,1,lifelink,4,6119,C3,1, noll); //ANIM1
   	NewAni(6236,"Jab 2",1.7f,100,-1,1,lifelink,4,6223,C3,1, noll); //ANIM2
   	NewAni(6338,"Jab 3",1.7f,100,-1,1,lifelink,4,6320,C3,1, noll); //ANIM3
   	
   
   	NewAni(6499,"Jab 4",3,100,-1,1,lifelink,4,6466,C3,1, noll); //ANIM4
   	

    NewAni(6563,"N tilt",2.5f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //N tilt
   	NewAni(6646,"F tilt",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //F tilt
	NewAni(6746,"D tilt",2.3f,600,-1,1,lifelink,noll,NotHit,C3,1, noll); //D tilt
   	NewAni(6846,"U tilt",1.9f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //U tilt	
	
	NewAni(6960,"Dash Attack",1.4f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Dash attack
   	

   	NewAni(7007,"F Smash Start",1.8f,7100,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Start
   	NewAni(7198,"F Smash Charge",4,11700,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Charge
   	NewAni(7248,"F Smash Attack",1.4f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Attack
   	
   	NewAni(7311,"U Smash Start",1.8f,7400,-1,1,lifelink,noll,NotHit,C3,1, noll); //USmash Start
   	NewAni(7498,"U Smash Charge",4,11800,-1,1,lifelink,noll,NotHit,C3,1, noll); //USmash Charge
   	NewAni(7549,"U Smash Attack",1.4f,100,noll,noll,lifelink,noll,NotHit,C7,1, 1); //USmash Attack
   	
   	NewAni(7609,"D Smash Start",1.8f,7700,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Start
   	NewAni(7798,"D Smash Charge",4,11900,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Charge
   	NewAni(7853,"D Smash Attack",1.7f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Attack

   	NewAni( 7999,"Damage Ground",0.500f,100,noll,noll,lifelink,noll,NotHit,C14,1, 1); //hitground
   	NewAni( 8099,"Damage Air",0.500f,1000,noll,noll,lifelink,noll,NotHit,C15,1, 1); //hitair
   	NewAni( 8120,"Damage twirl",1.5f,8100,2,1,8300,noll,NotHit,C15,1, 1); //hittwirl
   	NewAni( 8216,"cealing Tech",2,1000,1,1,life,9,NotHit,C16,1, 1); // Cealing Tech
   	
   	NewAni(8349,"Grounded Start",1.5f,8400,-1,1,lifelink,noll,NotHit,C17,1, noll); //hurt ground start
   	NewAni(8498,"Grounded",1,8400,-1,1,lifelink,13,NotHit,C17,1, noll); //hurt ground loop
   	NewAni(8558,"Wake Up",1.7f,100,-1,1,lifelink,noll,8538,C17,1, noll); //wake up
 
   	NewAni(8641,"Wake Up strike",1.2f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //wake up k
   	NewAni(8738,"Wake Up froll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //wakeup forward
   	NewAni(8838,"Wake Up broll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //wakeup back

   	NewAni(8940,"tech froll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //tech forward
   	NewAni(9040,"tech broll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //tech back
   	NewAni(9140,"tech ",1.5f,100,noll,1,lifelink,noll,NotHit,C17,1, noll); //tech stand
   	
   	NewAni(9260,"Grabbing",1.8f,9200,-1,1,lifelink,14,NotHit,C3,1, noll); //grabbing  (kinka old style grab, targetlocked)
   	NewAni(9337,"Pummel",1.3f,9200,-1,1,lifelink,noll,NotHit,C3,1, noll); //pummeling
   	NewAni(9428,"Release",1.8f,100,noll,1,lifelink,noll,NotHit,C3,1, noll); //releas
   	NewAni(9563,"Grabbed",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabbed
   	NewAni(9624,"Pummelled",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //pummeled
   	NewAni(9725,"Grab Block",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabbing
   	
   	
   	
   	NewAni(9954,"f throw",1.3f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //f exit 
   	NewAni(10049,"u throw",1.3f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //u throw
   	NewAni(10145,"d throw",0.9f,1000,noll,noll,lifelink,noll,NotHit,C7,1, noll); //d throw
   	NewAni(10254,"b throw",0.9f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //b throw

   	
   	NewAni(10393,"U-b ground",1.8f,4300,noll,noll,lifelink,11,NotHit,C7,1, 1); //u-b ground
   	NewAni(10493,"U-b Air",1.8f,4300,noll,noll,lifelink,11,NotHit,C7,1, 1); //ub air
   	
   	NewAni(10555,"N-b",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //n b
   	NewAni(10641,"N-b Air",1.5f,1000,1,1,life,10,NotHit,C2,1, 1); //Basic Move  sand actually with the right mods this could still be used yes
   	
   	NewAni(10749,"D-b",1.5f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //D b
   	NewAni(10845,"D-b Air",1.7f,1000,1,1,life,10,NotHit,C2,1, 1); //Basic Move
   	
   	NewAni(10958,"S-b",1.2f,100,-1,2,lifelink,noll,NotHit,C3,1, noll); //s b 
   	NewAni(11058,"S-b Air",1.2f,1000,1,2,life,10,NotHit,C2,1, 1); //Basic Move

   	NewAni(11170,"R Taunt1",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 
   	NewAni(11270,"L Taunt1",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 
   	
   	NewAni(11398,"R Taunt2",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 2 
   	NewAni(11498,"L Taunt2",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 2 
   	
   	NewAni(11580,"R Taunt3",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 3
   	NewAni(11680,"L Taunt3",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 3

   	NewAni(11795,"F spell",1.22f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Fspell 
   	NewAni(11895,"U spell",1.22f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Uspell  
   	NewAni(11965,"D spell",1.22f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Dspell  
   	
   	NewAni(12041,"Wake Up Grab",1.2f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //get up grab
   	NewAni(12139,"Wake Up Grab success",0.66f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //get up grab GRABS!

   	NewAni(12242,"S air grab",1.7f,1000,noll,noll,lifelink,noll,NotHit,C7,1, 1); //air grab straight
   	NewAni(12347,"D air grab",1.4f,1000,noll,noll,lifelink,noll,NotHit,C7,1, 1); //air grab down
   	
   	NewAni(12498,"U air grab",1.4f,1000,noll,noll,lifelink,noll,NotHit,C7,1, 1); //air grab up
   	
   	NewAni(12509,"Grapple Lock Start",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple contact
   	NewAni(12678,"Grapple Lock",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple contact
   	NewAni(12741,"Grapple Push Start",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple push attemp
  
  	NewAni(12880,"Grapple Win",0.88f,100,-1,1,lifelink,noll,NotHit,C7,1, noll); //grapple WIN
  	
  	NewAni(12930,"Grabbed Leg",1,12900,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb start
   	NewAni(13030,"Grabbed Waist",1,13000,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb waist
  	NewAni(13140,"Grabbed Shoulder",1,13100,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb Shoulder
   	NewAni(13230,"Grabbed Face",1,13200,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb face	 	
   	
   	
   	NewAni(13398,"final smash ground",1.1f,100,-2,2,lifelink,noll,NotHit,C3,1, noll); //final smash ground
   	
   	NewAni(13498,"final smash air",1.1f,1000,1,2,life,10,NotHit,C2,1, 1); //Basic Move //final smash air
   	NewAni(13562,"Dead",0.100f,13562,-1,1,lifelink,13,NotHit,C17,1, noll);
   	NewAni(13698,"Star KO",0.700f,13698,noll,noll,lifelink,noll,NotHit,C3,1, 1); //dead

}


	//_____________________________________________REIMU________________________________________________________________


if (character ==1)  {
	
			// Reimu keeps the same field set as Sakuya but with its own tuning and frame numbers.
			// It also reuses the Sakuya voice paths.
			MyMod= Instantiate(glob.REIMU, transform.position, transform.rotation)as GameObject;
		
		VARS.MyMod = MyMod;
		
		int model_num ;
		int outfitnum ;
		int palettenum ;
		int palleteswaptype;
		
			    if (Cnam[0] == "A1")
				{	model_num = glob.character_1; outfitnum = glob.outfit_1; palettenum = glob.pallet_1; palleteswaptype = 1;			}else
				if (Cnam[0] == "A2")
				{	model_num = glob.character_2; outfitnum = glob.outfit_2; palettenum = glob.pallet_2; palleteswaptype = 2;			}else
				if (Cnam[0] == "A3")
				{	model_num = glob.character_3; outfitnum = glob.outfit_3; palettenum = glob.pallet_3; palleteswaptype = 3;			}else
				if (Cnam[0] == "A4")
				{	model_num = glob.character_4; outfitnum = glob.outfit_4; palettenum = glob.pallet_4; palleteswaptype = 4;			}else
				if (Cnam[0] == "A5")
				{	model_num = glob.character_5; outfitnum = glob.outfit_5; palettenum = glob.pallet_5; palleteswaptype = 5;			}else
				if (Cnam[0] == "A6")
				{	model_num = glob.character_6; outfitnum = glob.outfit_6; palettenum = glob.pallet_6; palleteswaptype = 6;			}else
				if (Cnam[0] == "A7")
				{	model_num = glob.character_7; outfitnum = glob.outfit_7; palettenum = glob.pallet_7; palleteswaptype = 7;			}else
				{	model_num = glob.character_8; outfitnum = glob.outfit_8; palettenum = glob.pallet_8; palleteswaptype = 8;			}
			
			pallet.alt_pallet (VARS.model_head, VARS.model_rhand, VARS.model_lhand, VARS.MyMod, model_num, outfitnum, palettenum, palleteswaptype, -1);
		
		MyMod.transform.localScale = new Vector3 (0.755f, 0.755f, 0.755f);
		
		
		MyMod.gameObject.animation[glob.t].speed = 0;
		MyMod.gameObject.animation.Play(glob.t);
      
		
		
		VARS.POWER = 1.000f; 
		VARS.LIGHTNESS = 1.605f; //1.4 faster this want less magnetic
		VARS.ARMOR = 1.000f; 
		
		
		
		 ////////here///////////
		
		HasPowerToWallJump = true; //reimu can walljump and vanish
		// mymodY is lower here than the 0.125 used for Sakuya.
		mymodY = 0.050f; //slightly raise the model above the colider incase it sticks out
		
		//Movement variables
		flight_interval = 70;
		maxfly_speed = 3f; //multiplies with (WASD)
		

		
		backroll_speed = 18f;//rolling only for wall teching
		
		
		forwardroll_speed = 18f; //roll speed Forward
		btech_speed = 14f; //tech speed back
		ftech_speed =14f; //tech speed Forward
		
		walljump_raise = 13f; //y vellocity when walljumping
		walljump_run  = 8f; //force when walljumping
		
		// Here Run gets 12 × 0.6 = 7.2 and Run Cycle plays at 3.5 × 0.6 = 2.1.
		runspeedratio = 0.600f; //normal run speed is 12, note walk speed is always the value set in the character type as 4
		walkspeedratio = 1.000f; // if 1, when the character is at the kbportion of the portions that are in walk type movement, they will play the walk anim instead of the run anim
        
		wavedash_speed = 15f;
		wavedash_timing = 10f; //the frame number when the player needs to hit air dodge to start waveing (measured from when they press to jump)
		
		jumppow = 12f; //force of the jump tkb
        hoppow = 8f; //force of the hop tkb
        doublejumppow = 14f; //force of the helper jump 
		
     
        hopanispeed = 1.6f; //how fast is the hop
        slowfall = 0.3f; //Slow part of descent on up air 
        
		height_stand = 12; //the height the character stands
		height_slip = 14; //the height the character stands on ramps (sometimes has to be higher)

		range2floor = 1; //the height the model is raised when grounded, so it dosent float or go under floor
		    
    
		airdodgetime = 20; //get start and end time of airdoge in frames
		
		doublejumpsmax = 1; //max number of helper jumps
		
   		no_of_jabs = 3;
		// jab_break_sling is 0 here, against 40 for Sakuya. SpecialLockPunishment is 120, against
		// 100.
		jab_break_sling = 0;
		
   		SpecialLockPunishment = 120;
   		
   		// Only this branch assigns vanish_boost. The Sakuya branches leave it at whatever value it
   		// already holds.
   		vanish_boost = 1.5f; //when using vanish (reimu only) this is the boost towords target
   		
   		air_block_frame = 4118; 	//air block shield start time
		walk_otherfoot = 1436;		//where the frame will go for walk turns
		run_otherfoot = 1922; 		//1922 same as back run, but for run turns
		ledge_stand = 3529; 		//Frame that carries out a ledge stand on users command
		ledge_strike = 3622; 		//Frame that carries out a ledge attack n users command
		ledge_roll = 3714;			//Frame that carries out a ledge roll on users command
		ledge_jump = 3814;			//Frame that carries out a ledge jump on users command
        BlockFrame = 3918;			//shield become vulnerable on
        
        //new frames for 10.2
        frame_fthrow=9915;
        // The throw fields again sit just below their throw entries: 9915 < 9962, 10014 < 10052,
        // 10121 < 10157 and 10223 < 10243.
        frame_uthrow=10014;
        frame_dthrow=10121;
        frame_bthrow=10223;
        
        frame_WUthrow=12114;
        
        frame_jFthrow=12225;
        frame_jDthrow=12335;
        frame_jUthrow=12427;
        
        
        // These differ from Sakuya's. up, down and wakeup are all 13000 and side is 12900.
        ENframe_up=13000;
        ENframe_down=13000;
        ENframe_side=12900;
        ENframe_wakeup=13000;
        
        //Sakuya werejump settings
        walljumpcheckrange = 0.52f;
		ledgegrabheight = 0.8f; //lower ledge limit for the ray as it was being blocked by its floor
		ledgeconnectshove = 0.42f; //how far forward the ledge code brings you to grab the ledge
		ledgegetupdistance = 2.2f; //how far forward the ledge code brings you to get up on the ledge (maybe, unless it scans for and finds the ledge ground colider)
		
		walljump_energy = 1f; //how much lines you start with
		 walljump_energy_drain = 0.93f; //how much lines are consumed when lines are used 1=100%
		
		//velocity multipliers taken from knockback I think
		readytowalljump  = 0;
		
		
		
        //character height in falling
		height = 1.3f; //for ledges
		//height of a characters head, used to generate the distance a character needs to travel as there faling until there on the ground
		heightslip =2.5f;
		
		slipangle =(0.9599311f); //the value of the ledge grab shove



		voice[0] = "Models/Characters/Sakuya/VOICE/hurt1";
		voice[1] = "Models/Characters/Sakuya/VOICE/hurt2";
		voice[2] = "Models/Characters/Sakuya/VOICE/hurt2";
		
		voice[3] = "Models/Characters/Sakuya/VOICE/lightattack1";
		voice[4] = "Models/Characters/Sakuya/VOICE/lightattack2";
		voice[5] = "Models/Characters/Sakuya/VOICE/lightattack3";
		
		voice[6] = "Models/Characters/Sakuya/VOICE/midattack1";
		voice[7] = "Models/Characters/Sakuya/VOICE/midattack1";
		voice[8] = "Models/Characters/Sakuya/VOICE/midattack1";
		
		voice[9] = "Models/Characters/Sakuya/VOICE/heavyattack1";
		voice[10] = "Models/Characters/Sakuya/VOICE/heavyattack2";
		voice[11] = "Models/Characters/Sakuya/VOICE/heavyattack3";
	

	   
    //////Speed Types Here

    NewMovementType(TKB.Walk, 4 * walkspeedratio, 1, 0, 0, 0, 1, -99); //Walk
    NewMovementType(TKB.Run, 12 * runspeedratio, 1, 0, 0, 0, 1, -99); //run, its the run speed because run and walk need to change as the model braks when the player wants to turn
    // RunLock here is 5 with -15, -15, where both Sakuya setups use 6 with -13, -12.
    NewMovementType(TKB.RunLock, 5, 0.8f, -15, -15, 0, 0, -99); //RunLock, the movement type when the player is locked to the ground during a run
    NewMovementType(TKB.Sling, 0, 0, 0, 0, 0, 1, -99); //Sling, no control and no character drag
    NewMovementType(TKB.Attack, 0, 0, 0, 0, 0, 1, -99); //Attack, for controled attacks
    NewMovementType(TKB.AttackDrag, 0, 0, 0, 0, 0, 0.300f, -99); //Attack Drag, same as unconctollable attacks but its also lowers the characters bravity like a doubjump
    NewMovementType(TKB.AttackSling, 0, 0, 0, 0, 0, 0.35f, -99); //Attack Sling
    NewMovementType(TKB.DropLock, 0, 0, -13, -12, 0, 0, 0); //DropLock Use this when dropping from ledge
    NewMovementType(TKB.Step, 4 * walkspeedratio, 1, 0, 0, 0, 1, -99); //Step
    NewMovementType(TKB.SlipLock, 5, 0.8f, -13, -20, 0, 1, -99); //Slip Lock
    NewMovementType(TKB.AttackGrounded, 5, 1, -15, -12, 0, 0, -99); //Attack Grounded
    // The speed is 3.75 here, against 5 for Sakuya.
    NewMovementType(TKB.AttackAerial, 3.75f, 3, -15,-12, 0.3f, 0.3f, -99); //Attack Sling
    NewMovementType(TKB.AilLock, 0, 0, 0, 0, 0, 1, 1); //AilLock Is used for ailtype launch is like sling but the character can control there direction
    NewMovementType(TKB.BackSurf, 0, 0, -13, -12, 0, 0, 0); //BackSurf Use this when backwards on air dodge stage 2, its like DropLock, exept backwards stage 2 has drag making it slower then just standing on a ramp
    NewMovementType(TKB.EnergyAbsorb, 0, 0, -13, -12, 0, 0.3f, -99); //EnergyAbsorb Use this when being damaged by queens grappling hook (Vise attack)
    NewMovementType(TKB.GrabbedLock, 0, 0, -13, -12, 0, 0, -99); //TKB.GrabbedLock
    NewMovementType(TKB.Frozen, 0, 0, 0, 0, 0, 0, 0); // Walk2 TKB.Frozen dosent Look like it works to well so its the same as walk
    NewMovementType(TKB.FrozenDrag, 0, 0, 0, 0, 0, 0.4f, -99); // TKB.FronzenDrag


    //Animations

   	NewAni(198,"Idle 1",1,WU1,noll,1,lifelink,1,Basic,C0,1, 1); //Idle new Idle needs no timer as IdleNum needs to randomly select, 0 is max number (max number is the highest number)
   	NewAni(298,"Idle 2",0.8f,100,noll,1,lifelink,1,Basic,C0,1, 1); //Idle2
   	NewAni(398,"Idle 3",0.6f,100,noll,1,lifelink,1,Basic,C0,1, 1); //Idle3
   	
   	NewAni(405,"Duck Start",0.65f,600,-1,1,lifelink,1,Basic,C0,1, noll); //Idle start duck
   	NewAni(505,"Duck End",0.65f,100,noll,1,lifelink,1,Basic,C0,1, noll); // Idle end duck
   	NewAni(698,"Duck",1.3f,600,-1,1,lifelink,1,Basic,C3,1, noll); // duck
   	
   	NewAni(705,"Pre Jump",0.8f,crashlink,noll,1,lifelink,1,Basic,C1,1, noll); //pre Jump
   	NewAni(830,"F Jump",0.8f,1000,1,1,life,1,Basic,C2,1, 1); //F Jump
   	NewAni(930,"B Jump",0.8f,1000,1,1,life,1,Basic,C2,1, 1); //B Jump
   	NewAni(1060,"Fall Cycle",1,1000,1,1,life,1,Basic,C2,1, 1); //1.6 When Jump Goes down loop
   	
   	NewAni(1165,"F Jump2",1.7f,1000,1,1,life,1,Basic,C2,1, 1); //F Jump air
   	NewAni(1250,"B Jump2",1.2f,1000,1,1,life,1,Basic,C2,1, 1); //B Jump air
   	
   	
    // Walk Start passes 1410 in the fourth slot instead of crashlink2.
    NewAni(1310,"Walk Start",2.4f,1410,noll,1,lifelink,1,Basic,C0,1, noll); //Walk2, these need to be the shortest, as moving sideways on anything but the floor stops the action, and it is moving when it gets to this value
   	NewAni(1473,"Walk Cycle",(2.4f*walkspeedratio),crashlink2,noll,1,lifelink,1,Basic,C0,1, noll); //Walk Cycle2
   	NewAni(1515,"Walk End",2,100,noll,1,lifelink,1,Basic,C0,1, noll); //Walk 3?
   	NewAni(1615,"Walk End2",2,100,noll,1,lifelink,1,Basic,C0,1, noll); //Walk 3b?
   	
   	NewAni(1723,"Turn Around",1.5f,100,noll,1,lifelink,1,Basic,C0,-1, noll); //Walk Turn
   	
    NewAni(1813,"Run Start",2.5f,1900,-1,1,life2,1,Basic,C1,1, 1); //Run 1
   	// 3.5 × 0.6 = 2.1.
   	NewAni(1980,"Run Cycle",3.5f*runspeedratio,1900,-1,1,life2,1,Basic,C1,1, 1); //Run 2
   	NewAni(2025,"Run End",1.4f,100,noll,1,lifelink,1,Basic,C1,1, 1); //Run 3
   	
   	NewAni(2134,"Run Turn Skid",2.5f,energybar,-1,1,lifelink,1,Basic,C1,1, 1); //Run Turn
   	NewAni(2220,"Turn Stand",1.5f,100,noll,1,lifelink,1,Basic,C1,-1, 1); //run end turn to stand turn
   	// This passes 1900, not the 1922 held in run_otherfoot.
   	NewAni(2320,"Turn Run",1.5f,1900,-1,1,life2,1,Basic,C1,-1, 1); //Turn Run
   	
   	NewAni(2430,"Landing",2,100,noll,1,lifelink,1,Basic,C0,1, 1); //landing
   	
   	NewAni(2530,"Stand to Air",2, 1000,1,1,life,1,Basic,C2,1, 1); //run to air
   	NewAni(2630,"Run to Air",1.5f, 1000,1,1,life,1,Basic,C2,1, 1); //run to air
   	
   	NewAni(2720,"Wave Dash",1,100,noll,1,lifelink,1,NotHit,C0,1, 1); //Wave Dash
   	NewAni(2816,"Wall Tech",2,1000,1,1,life,9,NotHit,C16,1, 1); //Wall Tech
   	NewAni(2968,"Wall Jump",4,1000,1,1,life,1,Basic,C7,1, 1); //Wall Jump
   	NewAni(3019,"Wall Bump",1,100,1,1,lifelink,1,Basic,C0,1, noll); //Wall bump
   	
   	
   	NewAni(3130,"Flight Start",2,3200,noll,noll,4400,1,Basic,C11,1, 1); //flight start
   	NewAni(3293,"Flight",1.5f,3200,1,noll,4400,1,Basic,C11,1, 1); //flight loop
   
   	
   	NewAni(3310,"Ledge Grab",1.3f,3400,1,1,life,noll,NotHit,C16,1, 1); //AT LEDGE
   	NewAni(3497,"Ledge Loop",1.2f,3400,1,1,life,6,NotHit,C16,1, 1); //ity lity while
   	
   	NewAni(3544,"Ledge>Stand",1.5f,100,noll,noll,lifelink,noll,NotHit,C12,1, 1); //Ledge>Get Up
   	NewAni(3651,"Ledge>Attack",1.5f,100,noll,noll,lifelink,noll,NotHit,C12,1, 1); //Ledge>Attack
   	NewAni(3751,"Ledge>Roll",1.5f,100,noll,noll,lifelink,noll,NotHit,C4,1, noll); //Ledge>Roll
   	NewAni(3845,"Ledge>Jump",1.5f,1000,1,noll,life,noll,3814,C13,1, 1); //Ledge Jump
   	
   	NewAni(3946,"Block",1.6f,100,noll,1,4110,7,BlockFrame,C3,1, 1); //Shield
   	NewAni(4024,"Block Stun",3,BlockFrame - 5,noll,1,lifelink,noll,NotHit,C3,1, 1); //Shield Stun
   	NewAni(4154,"Air Block",2,1000,1,1,life,10,NotHit,C2,1, 1); //Air Shield (not related to idle anim)
   	NewAni(4276,"Air Dodge",2.5f,4300,1,1,2700,11,NotHit,C9,1, 1); //Air Dodge
   	NewAni(4398,"Deep Fall",1,4300,1,1,life,11,NotHit,C10,1, 1); //Is used when air dodging in the air for to long
   	
   	NewAni(4435,"B-Roll",1.4f,100,noll,1,lifelink,noll,NotHit,C4,1, noll); //Roll back
   	NewAni(4535,"F-Roll",1.4f,100,noll,1,lifelink,noll,NotHit,C4,-1, noll); //Roll forward
   	
   	NewAni(4637,"Spot Dodge",2,100,noll,1,lifelink,noll,NotHit,C8,1, 1); //Spot Dodge
   	
   	NewAni(4735,"Grab",1.4f,100,noll,1,lifelink,noll,NotHit,C3,1, noll); //New Grab
   	NewAni(4837,"Run Grab",1.4f,100,-1,1,lifelink,noll,NotHit,C6,1, noll); //Run Grab
   	NewAni(4937,"Pivot Grab",1.6f,100,-1,1,lifelink,noll,NotHit,C3,-1, noll); //Pivot Grab
   	
   	
   	NewAni(5020,"Unfly",1,1000,1,1,life,1,Basic,C2,1, 1); //Unfly
  	
   	 NewAni(5167,"Nair",2,1000,1,1,5200,10,NotHit,C2,1, 1); //Nair
   	 NewAni(5218,"Nair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Nair land
   	 
   	 NewAni(5374,"Uair",1.4f,1000,1,1,5400,10,NotHit,C2,1, 1); //Uair
   	 NewAni(5422,"Uair land",1.3f,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Uair land
   	 
   	 NewAni(5585,"Dair",2.1f,1000,1,1,5600,10,NotHit,C2,1, 1); //Dair =  experimental pitfall style
   	 NewAni(5643,"Dair land",1.5f,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Dair land
   	 
   	 NewAni(5780,"Bair",2.3f,1000,1,1,5800,10,NotHit,C2,1, 1); //Bair = kinda slow but powerful aerial
   	 NewAni(5825,"Bair land",1.3f,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Bair land

   	 NewAni(5965,"Fair",2.3f,1000,1,1,6000,10,NotHit,C2,1, 1); //Fair = faster less powerful
   	 NewAni(6030,"Fair land",1,100,noll,1,lifelink,8,NotHit,C3,1, 1); //Fair land
   	 
   	NewAni(6129,"Jab 1",1.5f,100,-1,1,lifelink,4,6120,C3,1, noll); //ANIM1
   	NewAni(6229,"Jab 2",1.3f,100,-1,1,lifelink,4,6221,C3,1, noll); //ANIM2
   	NewAni(6339,"Jab 3",1.3f,100,-1,1,lifelink,4,6329,C4,1, noll); //ANIM3
   	
   
   	NewAni(6499,"Jab 4",3,100,-1,1,lifelink,4,6466,C4,1, noll); //ANIM4
   	
    // Reimu's tilts and dash attack pass a literal in the ninth slot, each a little below the
    // entry's first argument: 6540 < 6548, 6633 < 6640, 6740 < 6756, 6829 < 6841 and 6938 < 6945.
    NewAni(6548,"N tilt",1.5f,100,-1,1,lifelink,noll,6540,C4,1, noll); //N tilt 
   	NewAni(6640,"F tilt",1.3f,100,-1,1,lifelink,noll,6633,C4,1, noll); //F tilt 
	NewAni(6756,"D tilt",1.3f,600,-1,1,lifelink,noll,6740,C3,1, noll); //D tilt 
   	NewAni(6841,"U tilt",1.2f,100,-1,1,lifelink,noll,6829,C3,1, noll); //U tilt 	
	
	NewAni(6945,"Dash Attack",1.15f,100,-1,1,lifelink,noll,6938,C3,1, noll); //Dash attack
   	

   	NewAni(7014,"F Smash Start",1.8f,7100,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Start
   	NewAni(7198,"F Smash Charge",4,11700,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Charge
   	NewAni(7235,"F Smash Attack",1.4f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //FSmash Attack
   	
   	NewAni(7314,"U Smash Start",1.8f,7400,-1,1,lifelink,noll,NotHit,C3,1, noll); //USmash Start
   	NewAni(7498,"U Smash Charge",4,11800,-1,1,lifelink,noll,NotHit,C3,1, noll); //USmash Charge
   	NewAni(7537,"U Smash Attack",1.4f,100,noll,noll,lifelink,noll,NotHit,C7,1, 1); //USmash Attack
   	
   	NewAni(7617,"D Smash Start",1.8f,7700,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Start
   	NewAni(7798,"D Smash Charge",3.2f,11900,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Charge
   	NewAni(7833,"D Smash Attack",1.4f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //DSmash Attack

   	NewAni( 7999,"Damage Ground",0.500f,100,noll,noll,lifelink,noll,NotHit,C14,1, 1); //hitground
   	NewAni( 8099,"Damage Air",0.500f,1000,noll,noll,lifelink,noll,NotHit,C15,1, 1); //hitair
   	NewAni( 8120,"Damage twirl",1.5f,8100,2,1,8300,noll,NotHit,C15,1, 1); //hittwirl
   	NewAni( 8216,"cealing Tech",2,1000,1,1,life,9,NotHit,C16,1, 1); // Cealing Tech
   	
   	NewAni(8330,"Grounded Start",1.3f,8400,-1,1,lifelink,noll,NotHit,C17,1, noll); //hurt ground start
   	// Grounded passes 8437 in the fourth slot and plays at 0.1, where Sakuya passes 8400 and plays
   	// at 1.
   	NewAni(8451,"Grounded",0.1f,8437,-1,1,lifelink,13,NotHit,C17,1, noll); //hurt ground loop
   	NewAni(8558,"Wake Up",1.7f,100,-1,1,lifelink,noll,8538,C17,1, noll); //wake up
   	NewAni(8658,"Wake Up strike",1.2f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //wake up k
   	NewAni(8750,"Wake Up froll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //wakeup forward
   	NewAni(8850,"Wake Up broll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //wakeup back

   	NewAni(8940,"tech froll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //tech forward
   	NewAni(9040,"tech broll",1.2f,100,noll,1,lifelink,noll,NotHit,C5,1, noll); //tech back
   	NewAni(9140,"tech ",1.5f,100,noll,1,lifelink,noll,NotHit,C17,1, noll); //tech stand
   	
   	NewAni(9260,"Grabbing",1.8f,9200,-1,1,lifelink,14,NotHit,C3,1, noll); //grabbing  (kinka old style grab, targetlocked)
   	NewAni(9337,"Pummel",1.3f,9200,-1,1,lifelink,noll,NotHit,C3,1, noll); //pummeling
   	NewAni(9428,"Release",1.8f,100,noll,1,lifelink,noll,NotHit,C3,1, noll); //releas
   	NewAni(9563,"Grabbed",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabbed
   	NewAni(9624,"Pummelled",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //pummeled
   	NewAni(9725,"Grab Block",1.8f,9500,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabbing
   	
   	
   	NewAni(9962,"f throw",1.3f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //f exit 
   	NewAni(10052,"u throw",1.3f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //u throw
   	NewAni(10157,"d throw",1.2f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //d throw
   	// b throw passes -1 in the eleventh slot, the only throw that does.
   	NewAni(10243,"b throw",0.9f,100,-1,1,lifelink,noll,NotHit,C3,-1, noll); //b throw
   	
   	NewAni(10306,"U-b ground",1.5f,10406,noll,noll,lifelink,11,NotHit,C2,1, 1); //u-b ground
   	NewAni(10452,"U-b Air",1.5f,4300,1,1,lifelink,11,NotHit,C2,1, 1); //ub air
   	
   	NewAni(10541,"N-b",1.8f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //n b
   	NewAni(10645,"N-b Air",1.8f,1000,1,1,life,10,NotHit,C2,1, 1); //Basic Move  sand actually with the right mods this could still be used yes
   	
   	NewAni(10752,"D-b",1.5f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //D b
   	NewAni(10873,"D-b Air",1.7f,1000,1,1,life,10,NotHit,C2,1, 1); //Basic Move
   	
   	NewAni(10960,"S-b",1.2f,100,-1,2,lifelink,noll,NotHit,C3,1, noll); //s b 
   	NewAni(11060,"S-b Air",1f,1000,1,2,life,10,NotHit,C2,1, 1); //Basic Move

   	NewAni(11197,"R Taunt1",1f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 
   	NewAni(11297,"L Taunt1",1f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 
   	
   	NewAni(11397,"R Taunt2",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 2 
   	NewAni(11497,"L Taunt2",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 2 
   	
   	NewAni(11597,"R Taunt3",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Taunt r 3
   	NewAni(11697,"L Taunt3",1,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //taunt l 3

   	// F spell and U spell pass 1000 and noll in the fourth and sixth slots, where the Sakuya
   	// versions pass 100 and 1.
   	NewAni(11797,"F spell",1.22f,1000,-1,noll,lifelink,noll,NotHit,C3,1, noll); //Fspell 
   	NewAni(11897,"U spell",1.22f,1000,-1,noll,lifelink,noll,NotHit,C3,1, noll); //Uspell  
   	NewAni(11962,"D spell",1.6f,100,-1,1,lifelink,noll,NotHit,C3,1, noll); //Dspell  
   	NewAni(12041,"Wake Up Grab",1.2f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //get up grab
   	NewAni(12152,"Wake Up Grab success",0.9f,100,-1,1,lifelink,noll,NotHit,C17,1, noll); //get up grab GRABS!

   	NewAni(12251,"S air grab",1.3f,1000,noll,noll,lifelink,noll,NotHit,C7,1, 1); //air grab straight
   	// D air grab is the only air grab with a literal, 12352, in the ninth slot.
   	NewAni(12358,"D air grab",1.2f,1000,noll,noll,lifelink,noll,12352,C7,1, 1); //air grab down
   	
   	NewAni(12450,"U air grab",1.2f,1000,noll,noll,lifelink,noll,NotHit,C7,1, 1); //air grab up
   	
   	NewAni(12509,"Grapple Lock Start",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple contact
   	NewAni(12678,"Grapple Lock",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple contact
   	NewAni(12741,"Grapple Push Start",1,12600,-1,1,lifelink,15,NotHit,C3,1, noll); //grapple push attemp
  
  	NewAni(12869,"Grapple Win",0.88f,100,-1,1,lifelink,noll,NotHit,C7,1, noll); //grapple WIN
  	
  	NewAni(12930,"Grabbed Leg",1,12900,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb start
   	NewAni(13030,"Grabbed Waist",1,13000,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb waist
  	NewAni(13130,"Grabbed Shoulder",1,13100,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb Shoulder
   	NewAni(13230,"Grabbed Face",1,13200,noll,noll,lifelink,noll,NotHit,C3,1, 1); //grabb face	 	
   	
   	
   	NewAni(13398,"final smash ground",0.8f,100,-2,2,lifelink,noll,NotHit,C3,1, noll); //final smash ground
   	
   	NewAni(13498,"final smash air",0.8f,1000,1,2,life,10,NotHit,C2,1, 1); //Basic Move //final smash air
   	// Dead uses 13543 for both its first and fourth arguments, against 13562 for Sakuya.
   	NewAni(13543,"Dead",0.100f,13543,-1,1,lifelink,13,NotHit,C17,1, noll);
   	NewAni(13698,"Star KO",0.700f,13698,noll,noll,lifelink,noll,NotHit,C3,1, 1); //dead

}
}
}
