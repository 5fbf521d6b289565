/*
 * Runs the match-wide camera and pause logic, and holds shared static tables that characters read.
 * Start picks and loops a song, fills the colour, texture and damage-frame tables, and reads
 * tagged marker objects into static camera limits, blast limits, a star point and a revive point,
 * which CharVars uses each step. Each fixed step, PauseGame derives glob.gamespeed and swaps scene
 * shaders to gray while glob.timehax_on is positive. CameraLock then frames every player whose
 * reviving value is negative. Update toggles glob.gamerunratio on the start buttons, and PainFrame
 * advances a damage animation frame using the tables that Start fills.
 */
using UnityEngine;

public class AllCameras : MonoBehaviour {

	/// <summary>
	/// Camera pitch in degrees. CameraLock uses it both for the euler angles and for the vertical
	/// tilt of the offset vector.
	/// </summary>
	float ROTY = 5;
	private bool Pause = false;
	private bool PausePrevious = false;
    private bool PausePress = false;
	/// <summary>
	/// Set true while the gray time-stop shaders are active and false once they are restored; Start
	/// clears it.
	/// </summary>
	public static bool TIME_IS_FROZEN;
    /// <summary>
    /// World points copied from the DEATH_STAR and REVIVE tagged objects in Start; CharVars pins
    /// star-KO characters at the first point and places reviving ones at the second.
    /// </summary>
    public static float STAR_x;
    public static float STAR_y;
    public static float REVIVE_x;
    public static float REVIVE_y;
	
	/// <summary>
	/// Eased camera distance carried between steps. It starts at 17, and CameraLock replaces it
	/// each step with the value eased toward ZOOM, which is always -5 or lower.
	/// </summary>
	float cam_dist = 17;
	private float ROTX = 0;
	
	/// <summary>
	/// Eased look-at point carried between steps, so the next easing in CameraLock starts from the
	/// last result.
	/// </summary>
	private float AIMx;
	private float AIMy;
	
	/// <summary>
	/// Look positions of counted players; CameraLock writes them from slot 1 upward each step.
	/// </summary>
	public float[] playerX;
	public float[] playerY;
	
	private int NoOfPlayers;
	
	/// <summary>
	/// Draws the 300x100 top-left banner on every GUI pass, loading the texture through
	/// Resources.Load on each call.
	/// </summary>
	void OnGUI()
	{
		GUI.color=Color.white;
        GUI.DrawTexture(new Rect(0, 0, 300, 100), (Texture)Resources.Load("gfx/menus/top2"));
	}
	
	/// <summary>
	/// These defaults of ±999 are replaced in Start by bounds taken from the tagged markers.
	/// CharVars.DieCheck reads the blast bounds.
	/// </summary>
	public static float cam_x_max=999.0f;
	public static float cam_x_min=-999.0f;
	public static float cam_y_max=999.0f;
	public static float cam_y_min=-999.0f;
	public static float blast_x_max=999.0f;
	public static float blast_x_min=-999.0f;
	public static float blast_y_max=999.0f;
	public static float blast_y_min=-999.0f;
	void Start()
	{
        //Name the song:
        int rand = Random.Range(0, 100);
        if (rand < 15) { sound_file = "Music/ChiTe"; }
        else if (rand < 30) { sound_file = "Music/FloNi"; }
        else if (rand < 45) { sound_file = "Music/KomCa"; }
        else if (rand < 60) { sound_file = "Music/PriTh"; }
        else if (rand < 75) { sound_file = "Music/ReiMi"; }
        else if (rand < 90) { sound_file = "Music/MisLa"; }
        else { sound_file = "Music/start"; }
        
        //will create or add a custom object having ‘AudioSource’ component
        MESOUND = (AudioSource)gameObject.AddComponent("AudioSource");
        //Creates an instance of ‘AudioClip’ class
        snd = new AudioClip();
        // The pitch is set once here from glob.gamerunratio and is not changed again in this
        // class.
        snd = (AudioClip)Resources.Load(sound_file);
        //If the audio needs to played repeatedly then enable this flag
        MESOUND.clip = snd; MESOUND.loop = true; MESOUND.pitch = glob.gamerunratio; MESOUND.volume = 1; MESOUND.Play();
		
        // Eight colours fill indices 0–7; index 8 keeps 0 in all three channels.
        icR = new float[9]; icG = new float[9]; icB = new float[9];
        icR[0]=1.0f; icG[0]=0.0f; icB[0]=0.0f;
        icR[1]=0.0f; icG[1]=0.0f; icB[1]=1.0f;
        icR[2]=1.0f; icG[2]=1.0f; icB[2]=0.0f;
        icR[3]=0.0f; icG[3]=1.0f; icB[3]=0.0f;
        icR[4]=1.0f; icG[4]=0.5f; icB[4]=0.0f;
        icR[5]=0.0f; icG[5]=1.0f; icB[5]=1.0f;
        icR[6]=1.0f; icG[6]=0.0f; icB[6]=1.0f;
        icR[7]=1.0f; icG[7]=1.0f; icB[7]=1.0f;

        // Only slots 0–43 and 70 are loaded below; every other slot of the 90 stays null.
        tex = new Texture[90];
        tex[0] = (Texture)Resources.Load("gfx/0");
        tex[1] = (Texture)Resources.Load("gfx/1");
        tex[2] = (Texture)Resources.Load("gfx/2");
        tex[3] = (Texture)Resources.Load("gfx/3");
        tex[4] = (Texture)Resources.Load("gfx/4");
        tex[5] = (Texture)Resources.Load("gfx/5");
        tex[6] = (Texture)Resources.Load("gfx/6");
        tex[7] = (Texture)Resources.Load("gfx/7");
        tex[8] = (Texture)Resources.Load("gfx/8");
        tex[9] = (Texture)Resources.Load("gfx/9");
        tex[10] = (Texture)Resources.Load("gfx/a");
        tex[11] = (Texture)Resources.Load("gfx/b");

        tex[12] = (Texture)Resources.Load("gfx/s1");
        tex[13] = (Texture)Resources.Load("gfx/s2");
        tex[14] = (Texture)Resources.Load("gfx/s3");
        tex[15] = (Texture)Resources.Load("gfx/s4");
        tex[16] = (Texture)Resources.Load("gfx/s5");
        tex[17] = (Texture)Resources.Load("gfx/s6");
        tex[18] = (Texture)Resources.Load("gfx/s7");
        tex[19] = (Texture)Resources.Load("gfx/s8");

        //icons:
        tex[20] = (Texture)Resources.Load("gfx/facebox1");
        tex[21] = (Texture)Resources.Load("gfx/facebox1");
        tex[22] = (Texture)Resources.Load("gfx/facebox1");
        tex[23] = (Texture)Resources.Load("gfx/facebox1");
        tex[24] = (Texture)Resources.Load("gfx/facebox1");
        tex[25] = (Texture)Resources.Load("gfx/facebox1");
        tex[26] = (Texture)Resources.Load("gfx/facebox1");
        tex[27] = (Texture)Resources.Load("gfx/facebox1");
        tex[28] = (Texture)Resources.Load("gfx/PC9icon1");
        tex[29] = (Texture)Resources.Load("gfx/SDMicon1");
        tex[30] = (Texture)Resources.Load("gfx/SDMicon1");
        tex[31] = (Texture)Resources.Load("gfx/SDMicon1");
        tex[32] = (Texture)Resources.Load("gfx/SDMicon1");
        tex[33] = (Texture)Resources.Load("gfx/SDMicon1");
        tex[34] = (Texture)Resources.Load("gfx/SDMicon1");
        tex[35] = (Texture)Resources.Load("gfx/SDMicon1");
        tex[36] = (Texture)Resources.Load("gfx/face Saku1");
        tex[37] = (Texture)Resources.Load("gfx/face Saku4");
        tex[38] = (Texture)Resources.Load("gfx/face Saku4");
        tex[39] = (Texture)Resources.Load("gfx/face Saku4");
        tex[40] = (Texture)Resources.Load("gfx/face Saku4");
        tex[41] = (Texture)Resources.Load("gfx/face Saku4");
        tex[42] = (Texture)Resources.Load("gfx/face Saku4");
        tex[43] = (Texture)Resources.Load("gfx/face Saku4");
        
        //Custom props:
        tex[70] = (Texture)Resources.Load("gfx/bladetrail");

        // Each table has ten entries, but only indices 0–5 are filled. Each index holds the start,
        // middle and end frame of one damage animation, read by PainFrame and
        // CharVars.PhantomBreak.
        frame_damage_start = new int[10];
        frame_damage_mid = new int[10];
        frame_damage_end = new int[10];

        DamnRule(0, 7900, 7906, 7916);
        DamnRule(1, 7922, 7926, 7945);
        DamnRule(2, 7950, 7957, 7988);
        DamnRule(3, 8000, 8006, 8016);
        DamnRule(4, 8022, 8026, 8045);
        DamnRule(5, 8050, 8057, 8088);

        playerX = new float[18];
        playerY = new float[18];
        // Objects on layer 2 no longer collide with each other.
        QualitySettings.antiAliasing = 5;
        Physics.IgnoreLayerCollision(2, 2, true);
		
		
		GameObject[] Objs;
		Objs=GameObject.FindGameObjectsWithTag("CAM_LIM");
		// The min and max accumulators start at 0 rather than at the first marker, so every
		// resulting bound contains the origin, and with no markers every bound becomes 0. Example:
		// CAM_LIM markers at x=3 and x=10 give cam_x_min 0 and cam_x_max 10.
		float MINxx=0;
		float MAXxx=0;
		float MINyy=0;
		float MAXyy=0;
		float MINxx2=0;
		float MAXxx2=0;
		float MINyy2=0;
		float MAXyy2=0;
		
		foreach (GameObject m in Objs)
		{
			if(m.transform.position.x<MINxx){MINxx=m.transform.position.x;}
			if(m.transform.position.x>MAXxx){MAXxx=m.transform.position.x;}
			if(m.transform.position.y<MINyy){MINyy=m.transform.position.y;}
			if(m.transform.position.y>MAXyy){MAXyy=m.transform.position.y;}
		}
		Objs=GameObject.FindGameObjectsWithTag("BLAST_LIM");
		foreach (GameObject m in Objs)
		{
			if(m.transform.position.x<MINxx2){MINxx2=m.transform.position.x;}
			if(m.transform.position.x>MAXxx2){MAXxx2=m.transform.position.x;}
			if(m.transform.position.y<MINyy2){MINyy2=m.transform.position.y;}
			if(m.transform.position.y>MAXyy2){MAXyy2=m.transform.position.y;}
		}

        // With several tagged objects, the last one returned wins; with none, the static keeps its
        // previous value.
        Objs = GameObject.FindGameObjectsWithTag("DEATH_STAR");
        foreach (GameObject m in Objs){
            STAR_x = m.transform.position.x;
            STAR_y = m.transform.position.y;
        }

        Objs = GameObject.FindGameObjectsWithTag("REVIVE");
        foreach (GameObject m in Objs){
            REVIVE_x = m.transform.position.x;
            REVIVE_y = m.transform.position.y;
        }

		cam_x_max=MAXxx;
		cam_x_min=MINxx;
		cam_y_max=MAXyy;
		cam_y_min=MINyy;
		blast_x_max=MAXxx2;
		blast_x_min=MINxx2;
		blast_y_max=MAXyy2;
		blast_y_min=MINyy2;
	
		TIME_IS_FROZEN=false;
	}

    /// <summary>
    /// Writes one row of the three damage-frame tables; index must be below 10.
    /// </summary>
    void DamnRule(int index, int fstart, int fmid, int fend)
    {
        frame_damage_start[index]=fstart;
        frame_damage_mid[index]=fmid;
        frame_damage_end[index]=fend;
    }

    /// <summary>
    /// Returns the next damage frame. A frame between 8000 and 8099 with airborn 0 is moved down
    /// 100, and one between 7900 and 7999 with airborn 1 is moved up 100. When jitter is positive,
    /// the frame holds still while stun is negative and the next frame reaches the row's middle
    /// frame. Once the next frame passes the row's end, it jumps to 1000 if AirBorn is 1 and to 100
    /// otherwise. In every other case it advances by speed.
    /// </summary>
    public static float PainFrame(int AirBorn, float frame, float jitter, float stun, float speed, int airborn)
    {
        if(frame>8000&&frame<8099&&airborn==0){frame-=100;}
        if(frame>7900&&frame<7999&&airborn==1){frame+=100;}

        if(jitter>0)
        {   
		int i = 0;
        // The row index i is the count of the six end frames lying below the frame.
        for(int j=0; j<6; j++){if(frame>frame_damage_end[j]){i++;}}
        // Example: frame 8010 with airborn 0 becomes 7910. No end frame lies below it, so i is 0;
        // with mid 7906 and stun -1, the frame stays 7910.
        if(frame+(speed) >= frame_damage_mid[i] && stun<0)
        {

        }else if(frame+(speed) > frame_damage_end[i] && jitter>0){
            if(AirBorn==1){frame=1000;}
            else{frame=100;}
        }else{frame+=speed;}
        }
        return frame;
    }

    public static int[] frame_damage_start;
    public static int[] frame_damage_mid;
    public static int[] frame_damage_end;

	void Update()
	{
        // Any of the four start buttons flips glob.gamerunratio between 0 and 1. On resume the
        // song restarts only when no time stop is counting down, because PauseGame replays it when
        // the time stop ends.
        if(Input.GetButtonDown("Start1")||Input.GetButtonDown("Start2")||Input.GetButtonDown("Start1k")||Input.GetButtonDown("Start2k"))
        { 
            if (glob.gamerunratio == 0.0f) { glob.gamerunratio = 1.0f; if (glob.timehax_on <= 0) { MESOUND.Play(); } }
            else { glob.gamerunratio = 0.0f; }
        }
	}

	void FixedUpdate()
	{
		// Both steps run on the physics tick, so the time-stop countdown advances once per fixed
		// step.
		PauseGame();
		
		CameraLock();
	}

    public static float[] icR;
    public static float[] icG;
    public static float[] icB;
    public static Texture[] tex;

    /// <summary>
    /// Swaps the shader of every object with the tag, found by name through Shader.Find; reading
    /// renderer.material gives each object its own material instance.
    /// </summary>
    public static void ReShader(string tag, string shader)
    {
        GameObject[] Objs;
        Objs = GameObject.FindGameObjectsWithTag(tag);

        foreach (GameObject m in Objs)
        {
            m.renderer.material.shader = Shader.Find(shader);
        }
    }

    /// <summary>
    /// With TimeOut true, recolours every player except glob.not_frozen_in_time using palette mode
    /// 2. With false, it applies mode 3 to every player, the same call CharVars uses to leave
    /// black-and-white.
    /// </summary>
    private void ReShaderPLAYER(bool TimeOut)
    {
        GameObject[] Objs;
        Objs = GameObject.FindGameObjectsWithTag("PLAYERS");

        foreach (GameObject m in Objs)
        {
            CharVars cv = m.GetComponent<CharVars>();

            if (TimeOut == true)
            {
                if (cv != glob.not_frozen_in_time)
                {
                    pallet.alt_pallet(cv.model_head, cv.model_rhand, cv.model_lhand, cv.MyMod, cv.Character_ID, 0, 0, 0, 2);

                }
            }
            else { pallet.alt_pallet(cv.model_head, cv.model_rhand, cv.model_lhand, cv.MyMod, cv.Character_ID, 0, 0, 0, 3); }
        }
    }

    public AudioSource MESOUND;
    public AudioClip snd;
	
	float life;
	string sound_file;

    void PauseGame()
    {
		// gamespeed is the product of both ratios, so when either is 0, every timer that subtracts
		// gamespeed stops, including timehax_on here.
		glob.gamespeed=glob.gamerunratio*glob.gamestoptimeratio;
        if (glob.timehax_on>0.0f)
        {
            glob.timehax_on -= glob.gamespeed;
            // grayscale_exists makes the shader swap run once on entering the time stop and the
            // restore once on leaving it, not every step.
            if (grayscale_exists == false)
            {
                MESOUND.Pause(); grayscale_exists = true;
                ReShader("STAGE", "Custom/gray_bump_spec");
                ReShader("GoThroughPlatforms", "Custom/gray");
                ReShader("SKY", "Custom/gray_unlit");
                ReShader("SKYsprite", "Custom/gray_sprite");
                ReShaderPLAYER(true);
                TIME_IS_FROZEN = true;
            }
      }
      else
      {
          if (grayscale_exists == true)
          {
              MESOUND.Play();
              grayscale_exists = false;
              ReShader("STAGE", "Bumped Specular");
              ReShader("GoThroughPlatforms", "Bumped Specular");
              ReShader("SKY", "Unlit/Texture");
              ReShader("SKYsprite", "Sprites/Default");
              ReShaderPLAYER(false);
              TIME_IS_FROZEN = false;
          }
      }

        // Repeated on every step while paused, so the song stays paused until Update resumes it.
        if (glob.gamerunratio == 0.0f)
        {
            //Song Pause:
            MESOUND.Pause();
        }

        if (Input.GetKey("escape"))
        {
            Application.Quit();
        }

        // Resets the shared glob state and loads scene 1, the same reset CharVars.DieCheck
        // performs when stock reaches 0.
        if (Input.GetKey("backspace"))
        {
            glob.timehax_on = 0.0f;
            glob.gamerunratio = 1.0f;
            glob.PLAYERS = 0;
            Application.LoadLevel(1);
        }
    }
    public bool grayscale_exists;

	void CameraLock()
	{
		// The ratio of 1.777219 to the screen aspect is about 1.0 at 1920x1080 and about 1.33 at
		// 1024x768, so narrower screens enlarge the horizontal zoom term.
		float extrascreen=(1.777219f/((Screen.width*1.0f)/(Screen.height*1.0f)));

		float Xextra=0.0f;
		float MINxPLAYER=0.0f;
		float MINyPLAYER=0.0f;
		float MAXxPLAYER=0.0f;
		float MAXyPLAYER=0.0f;
		
		float XScreenC=transform.position.x;
		
		NoOfPlayers=0;
		GameObject[] Players;
		CharVars cv;
		Players=GameObject.FindGameObjectsWithTag("PLAYERS");
		foreach (GameObject m in Players)
		{
			cv=m.GetComponent<CharVars>();
            // Players with reviving at 0 or above are parked off-stage and are left out of the
            // bounds.
            if(cv.reviving < 0)
            {
                if(glob.about(cv.frame, 12100,12499)){Xextra=5;}
			
			    NoOfPlayers+=1;
			    playerX[NoOfPlayers]=cv.my_look_x;
			    playerY[NoOfPlayers]=cv.my_look_y;
			
			    // The first counted player seeds the bounds, and later ones widen them.
			    if(NoOfPlayers==1){MINxPLAYER=cv.my_look_x; MINyPLAYER=cv.my_look_y; MAXxPLAYER=cv.my_look_x; MAXyPLAYER=cv.my_look_y;}
			    else
			    {
			    MINxPLAYER=Mathf.Min(MINxPLAYER, cv.my_look_x);
			    MINyPLAYER=Mathf.Min(MINyPLAYER, cv.my_look_y);
			    MAXxPLAYER=Mathf.Max(MAXxPLAYER, cv.my_look_x);
			    MAXyPLAYER=Mathf.Max(MAXyPLAYER, cv.my_look_y);
			    }

            }
		}
		// The player bounding box is clamped inside the camera limits before the centre and zoom
		// are taken.
		MINxPLAYER=Mathf.Max(MINxPLAYER, cam_x_min);
		MAXxPLAYER=Mathf.Min(MAXxPLAYER, cam_x_max);
		MINyPLAYER=Mathf.Max(MINyPLAYER, cam_y_min);
		MAXyPLAYER=Mathf.Min(MAXyPLAYER, cam_y_max);
		
		float AIMxx=0.0f;
		float AIMyy=0.0f;
		float ZOOM=0.0f;
		
		AIMxx=(MINxPLAYER+MAXxPLAYER)/2;
		AIMyy=(MINyPLAYER+MAXyPLAYER)/2;
		
		// One player gives -5. With several players spanning x -4 to 6 and y 0 to 2 at 16:9, the
		// terms are 10, 5 and Xextra, so ZOOM is -15. With no counted players, the bounds stay 0
		// and ZOOM is -5.
		if(NoOfPlayers==1){ZOOM=5*-1;}
		else{ZOOM=(5+Mathf.Max(Mathf.Abs(MINxPLAYER-MAXxPLAYER)*extrascreen, Mathf.Abs(MINyPLAYER-MAXyPLAYER)*2.5f, Xextra))*-1;}
		
		float GoCamX=0.0f;
		float GoCamY=0.0f;
		float GoCamZ=0.0f;
		
		// A single player passes 25 to glob.ScrConnectDrain, and several players pass 7.
		if(NoOfPlayers==1)
		{   GoCamX=transform.position.x;
            GoCamZ=transform.position.z;
            GoCamY=transform.position.y;
			GoCamX=glob.ScrConnectDrain(AIMx, AIMxx, 25);
			GoCamZ=glob.ScrConnectDrain(cam_dist,ZOOM, 25);
			GoCamY=glob.ScrConnectDrain(AIMy, AIMyy, 25);
		}else{
			GoCamX=glob.ScrConnectDrain(AIMx, AIMxx, 7);
			GoCamZ=glob.ScrConnectDrain(cam_dist,ZOOM, 7);
			GoCamY=glob.ScrConnectDrain(AIMy, AIMyy, 7);
		}
		// Stored so the next step eases from these values.
		AIMx=GoCamX; 
		AIMy=GoCamY;
		cam_dist=GoCamZ;
		
		float camX;
		float camZ;

		camZ=Mathf.Deg2Rad*(90-ROTX);
		camX=Mathf.Deg2Rad*-ROTY;

		
		transform.position=new Vector3(GoCamX, GoCamY, 0.0f);
		
		// With ROTX 0 and ROTY 5, camZ is 90° and camX is -5°, so the offset is (0, -0.087·d,
		// 0.996·d). For cam_dist -15 the camera sits about 14.9 toward -z and 1.3 above the aim
		// point, then tilts 5° down.
		transform.position += new Vector3(Mathf.Cos(camZ)*Mathf.Cos(camX)*cam_dist,Mathf.Sin(camX)*cam_dist,Mathf.Sin(camZ)*Mathf.Cos(camX)*cam_dist);
	    transform.eulerAngles=new Vector3(ROTY,ROTX,0.0f);
	}

}
