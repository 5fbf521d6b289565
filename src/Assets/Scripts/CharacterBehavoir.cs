using UnityEngine;

public partial class CharacterBehavoir : MonoBehaviour
{

    public Rigidbody Rbod;
    GameObject MyMod;	    // Points at the mesh child, for model flipping
    /// <summary>
    /// Set once in Start from the glob slot for controller_number, then handed to StartCharacter
    /// and VARS.
    /// </summary>
    int Character_ID;       // remember who we are
    public CharVars VARS;   // Returns values to the animation manager
    public sc_chartrailgenerator BladeTrail1;   // visual FX for lights sabres and such
    public sc_chartrailgenerator BladeTrail2;
    /// <summary>
    /// This picks the glob character and bot slot in Start. Only the values 1 to 8 are handled
    /// there.
    /// </summary>
    int controller_number; //  which stickholder defines our button presses

    bool HasPowerToWallJump = true;     // can our character wall jump ever?
    float mymodY = 0.125f;              // slight position tweek
    float flight_interval = 40;         // for the weird flying characters
    float maxfly_speed = 3;             // Top speed for above characters 

    //-----------------------Movement tuning values ------------------
    float backroll_speed = 14;
    float forwardroll_speed = 18;
    float btech_speed = 1;
    float ftech_speed = 18;
    float walljump_raise = 13;
    float walljump_run = 8;
    float runspeedratio = 0.8f;
    float walkspeedratio = 1f;

    float wavedash_speed = 15;
    float wavedash_timing = 10;

    float jumppow = 14;
    float hoppow = 9;
    float doublejumppow = 14;
    float hopanispeed = 1.6f;
    int doublejumpsmax = 1;	//How many times are we allowed to double jump ?
    float slowfall = 0.5f;	//When holding jump do we halve the rate of fall?

    float height_stand = 12;
    float height_slip = 14;
    float range2floor = 1;
    float airdodgetime = 20;

    float vanish_boost = 2f;
    float dashdance_time_max = 30;

    //--------------------------------------------------------------------------------------------------------

    // Codes to go to certain button configs 

    int no_of_jabs = 5;
    int jab_break_sling = 40;
    int walk_otherfoot = 1435;
    int run_otherfoot = 1922;
    int ledge_stand = 3529;
    int ledge_strike = 3614;
    int ledge_roll = 3714;
    int ledge_jump = 3814;
    int BlockFrame = 3918;
    int frame_fthrow = 9927;
    int frame_uthrow = 10021;
    int frame_dthrow = 10104;
    int frame_bthrow = 10228;
    int frame_WUthrow = 12118;
    int frame_jFthrow = 12214;
    int frame_jDthrow = 12323;
    int frame_jUthrow = 12468;
    int air_block_frame = 4126;
    int ENframe_wakeup = 12900;

    // . . . character specific codes
    int B_used;			// B attack used? Down B Use ? up B used ? Side B used ?
    int uB_used;
    int dB_used;
    int sB_used;

    bool B_in_air;
    bool runbuffer;	//Helps with smoothing run starts and stops
    bool jumpbuffer;	//This lets us effectively queue single frame jumps
    bool Frollbuffer;	//This lets us effectively queue single frame rolls
    bool Brollbuffer;
    bool dodgebuffer;
    bool DownThroughPlatform;

    float DRAWVAR;

    float got_grab_power;
    float walljumpcheckrange = 0.52f;
    float ledgegrabheight = 0.8f;
    float ledgeconnectshove = 0.42f;
    float ledgegetupdistance = 2.2f;
    float walljump_energy = 1;
    float walljump_energy_drain = 0.93f;
    /// <summary>
    /// This is in the same units as heightslip below, not in the units of height_stand and
    /// height_slip above.
    /// </summary>
    float height = 1.3f;	//height of character captial H because height is a unity class
    float heightslip = 2.5f;	//how high above the floor we should be if were slipping down a slope
    /// <summary>
    /// 55 × π / 180 ≈ 0.9599311, so the radian value and the degree figure agree. Change both
    /// together.
    /// </summary>
    float slipangle = 0.9599311f;	//Radians // 55 Degrees	//How steep the slip angle is (in radians)

    float dashdance_time;

    //-------------Multi Frame Animation --------------

    int ENframe_up;
    int ENframe_side;
    int ENframe_down;

    private int readytowalljump;		// used to let us feed a posssible walljump a dir to jump in. 

    sc_grabcircle gcirc1;
    sc_grabcircle2 gcirc2;
    bool hasgcirc;
    int bot_level, bot_mindset;
    float bot_move_time;
    /// <summary>
    /// Start replaces this value with 80 through SetUpBot, so changing it here has no effect once
    /// Start has run.
    /// </summary>
    int bot_move_time_max = 10;
    float bot_atck_time;
    /// <summary>
    /// Start sets this to 10 again through SetUpBot.
    /// </summary>
    int bot_atck_time_max = 10;
    float bot_mind_time;
    /// <summary>
    /// Start sets this to 40 again through SetUpBot.
    /// </summary>
    int bot_mind_time_max = 40;
    /// <summary>
    /// Gives every bot the same timer limits and resets its mindset to 0, whatever its bot_level.
    /// </summary>
    void SetUpBot()
    {
        bot_move_time_max = 80;
        bot_atck_time_max = 10;
        bot_mind_time_max = 40;
        bot_mindset = 0;
    }

    //-------------State flags and timers --------------
    float ModelRot;
    float block_lock;
    bool nair_cancle;
    bool jump_buffer_input;
    bool air_attack_jump_cancle;
    bool short_hopping;
    bool on_ghost_platform;
    bool wavedashbackup;
    bool use_fast_fall;
    float oldframe;
    int ANI;
    int animation_condition;
    int smashtapdir;
    float smashtaptime;
    float xspeeddirection;
    float xspeedgoal;
    float amount_shifted_on_x;
    float positionprevious;
    float floatspeed;
    float floatdir;
    float xspeed;
    float yspeed;

    float landed_hit_impact = 1;
    float wallface = 1;
    float faceold = 1;
    int doublejumps = 1;
    float ghostplattimer = 1;
    float can_ledge_grab = 1;
    float wavedashalarm = 99;
    float gravfraction = 1;



    //These all control (in order) the animations of the player character
    //First set - this is what the thing does when the thing is over
    public int[] ani_end;		// ani remaining

    //Second set - this is how long the thing takes
    public float[] ani_speed;		// ani_speed for each animation

    //Third Set - speed changes as a multiplyer ?
    public int[] ani_endgo;	//Where the animation goes after its done

    //Fourth Set - Control 1
    public int[] ani_runstandfall;	//What off the floor do each animation run, stand, fall?
    public int[] ani_canland;		//Can this animation be danced about for the sake of landing ?
    public int[] ani_whenlandgoto;	//This Only works if an animation hits the floor and it is set to stand
    public int[] ani_options;		//Special optional variables for that state E.G ident smashes for ctrl/shift attack

    //Fifth set -
    public int[] ani_freedomframe;

    //Sixth set - Enable character to handle movement through normal characters
    public int[] ani_movementtype;	//This is a table that defines how move the movement character through this state
    public int[] ani_turningproperties;	//How do we handle these state in the event the character is asked to turn around ? 

    public int[] ani_canfalloffedge;	


    int number_of_movement_types = 20;


    int lastdir = 1;		//Remembers last directional stick input

    // Stick input values
    public int[] stickHol;
    public int[] stickHolANY;   // same as above except ignores dirs, used for jabs. Will aupdate dire below.
    public int[] stickPre;
    public int[] stickRel;
    public int[] stickOld;
    public int[] stickSmash;
    public float[] stickTaptime;    // For dashes

    //Control input values
    public float[] Chol;
    public float[] Cpre;
    public float[] Crel;
    public float[] Cold;
    public string[] Cnam;


    //let us fine tune speeds and characteristic behaviours
    public float[] xspeedlimit;
    public float[] xspeeddrain;
    public float[] Grav;
    public float[] GravLimit;
    public float[] yspeeddrain;

    public float[] xspeedfriction;  // friction vs ground
    public float[] yspeedfriction;  // wind resistance

    public string[] voice;

    //This value is to fix the fact that the animations change the xspeed (as beign reset and put back to zero when xspeed is calculated)
    float slopeangle;
    float xmoveangle;

    private float slipstate;

    float xwind;	//Wind speed
    float wind;	//Wind ratio (against our movement, in our case always 0 or 1 unless we start to get phisics that allow redirection
    float xnudge;	//Club points that people throw at us etc

    float distL;                    // our frontmost sensors
    float distM;
    float distR;
    float distWall;
    float distLedgeGrab;       // sensors for wallwalking grabbing stuff, some of which can be dynamic with other entities

    //How hard do we land from a certain hight (factored into screen shakeup power )
    float landbump = 0;

    //How long has it been since we stepped off solid ground ? (has a float for when we land too)
    int airborn = 0;
    int airbornold = 0;

    //How long given to recover from a way getting off attack
    float SpecialLock = 0;
    float SpecialLockTrigger;
    float SpecialLockPunishment = 100;

    float MySpeed = 1;



    // Use this for initialization and when the character is instantiated
    void Start()
    {

        // Unity calls Start once, before the first Update. GenericStart runs first, so the slot
        // checks below see whatever value controller_number holds once it returns.
        GenericStart(); // Call our universal start up, this script contains only character specific data

        /// Who are we ( cabbit / clone Fox / H Fox / Snake/ etc ) ///
        if (controller_number == 1)
        {
            // Each controller number from 1 to 8 reads the matching glob slot for both the
            // character and the bot level. Any other number matches no branch, so Character_ID and
            // bot_level keep their previous values, which are 0 on a fresh component.
            Character_ID = glob.character_1;
            bot_level = glob.bot_level_1;
        }
        if (controller_number == 2)
        {
            Character_ID = glob.character_2;
            bot_level = glob.bot_level_2;
        }
        if (controller_number == 3)
        {
            Character_ID = glob.character_3;
            bot_level = glob.bot_level_3;
        }
        if (controller_number == 4)
        {
            Character_ID = glob.character_4;
            bot_level = glob.bot_level_4;
        }
        if (controller_number == 5)
        {
            Character_ID = glob.character_5;
            bot_level = glob.bot_level_5;
        }
        if (controller_number == 6)
        {
            Character_ID = glob.character_6;
            bot_level = glob.bot_level_6;
        }
        if (controller_number == 7)
        {
            Character_ID = glob.character_7;
            bot_level = glob.bot_level_7;
        }
        if (controller_number == 8)
        {
            Character_ID = glob.character_8;
            bot_level = glob.bot_level_8;
        }
        // StartCharacter receives the ID chosen by the slot checks above, so it must stay after
        // them.
        StartCharacter(Character_ID);   // Use this for unique scripts 
        // SetUpBot runs after StartCharacter, so its fixed limits overwrite the field initializers
        // and anything set before this point. For example, bot_move_time_max ends at 80, not the
        // declared 10. bot_level from the slot lookup is left untouched.
        SetUpBot();

        // VARS is public and is never assigned in this code. If nothing else sets it, this line
        // throws and the animation manager never gets the ID. It is copied last, so it carries the
        // final Character_ID.
        VARS.Character_ID = Character_ID;
    }

}
