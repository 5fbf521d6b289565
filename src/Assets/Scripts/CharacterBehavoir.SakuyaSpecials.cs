/*
 * Runs once per call to drive the special moves of the character in this partial class. It first
 * resets per-call state: the volley counters (only while glob.timehax_on is not positive),
 * lastdir, the gravity limit, the bullet type chosen from ANI, and the trail path. Then it tests a
 * series of frame keys with glob.CheckOneFrame. Each matching key spawns knives through
 * glob.NewBullet, moves the character, changes its speed or acts on the grab partner. The locals
 * bullettype and OUTSIDE_XSPEED can be changed by one block and are then passed on to every block
 * after it in the same call.
 */
using UnityEngine;

public partial class CharacterBehavoir : MonoBehaviour {

    private void SakuyaSpecialMoves(float FRAME_SPEED_ABSOLUTE)
    {
        float angle_offset = 0f;
        int bullettype;
        // Passed unchanged as the speed argument of every NewBullet call in this method.
        float speed0 = 1.7f;
        // Starts at zero; only the frame 11933 block and the timehax volley change it, and any
        // later block in the same call receives the changed value.
        float OUTSIDE_XSPEED = 0f;

        // Because the counters are cleared on every call while time stop is off, the "< 3" limits
        // below only hold back volleys while glob.timehax_on is positive.
        if (glob.timehax_on <= 0) {
            VARS.COUNT_Gnb = 0;
            VARS.COUNT_Anb = 0;
            VARS.COUNT_sb = 0;
            VARS.COUNT_db = 0;
            VARS.COUNT_ub = 0;
        }

        // On the ground, outside ANI 7, lastdir is forced to 1. Otherwise stickHolANY[3] gives -1
        // and stickHol[4] gives 1. With neither input held, the previous lastdir stays.
        if (VARS.AirBorn == 0 && ANI != 7) {
            lastdir = 1;
        } else if ( stickHolANY[3] == 1 ) {
            lastdir = -1;
        } else if (stickHol[4] == 1 ) {
            lastdir = 1;
        }

        // Reset on every call. It stays -999 unless the launch frame windows at the end of the
        // method set it to 0.
        VARS.special_gravity_limit = -999f;

        // Default bullet type from the current animation: 105 and 107 give 2, 106 gives 1, 103,
        // 104, 109 and 110 give 4, and anything else gives 0. Some frame blocks below overwrite it
        // with 0 for the rest of the call.
        bullettype = 0;
        if (ANI == 105) {
            bullettype = 2;
        } else if (ANI == 106) {
            bullettype = 1;
        } else if (ANI == 107) {
            bullettype = 2;
        } else if (ANI == 109 || ANI == 110) {
            bullettype = 4;
        } else if (ANI == 103 || ANI == 104){
            bullettype = 4;
        }

        // Cleared on every call, so the particle trail is only set for calls where the frame
        // 10917/11017 volley or the 10618 volley fires.
        glob.PTRAIL = "";
        if (ANI == 117) {
            bullettype = 4;
            // The loop tests 16 keys, 11729 through 11774 in steps of 3. Each key that matches
            // fires three knives 120 degrees apart. With face 1 and i = 11729, the angle is
            // -23458, which is -58 mod 360. Each later key turns the triple by another -6 degrees.
            for ( int i=11729; i<11775; i+=3 ) {
                if (glob.CheckOneFrame(VARS.frame,i,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                    float knife_angle = -i*2*VARS.face;
                    // The knife is placed one unit from a point 0.3 above the character, at angle
                    // knife_angle+90. That same angle is passed as the fourth argument, so the
                    // spawn offset and that argument agree.
                    glob.NewBullet(transform.position.x+Mathf.Cos((knife_angle+90f)*Mathf.Deg2Rad),transform.position.y+0.3f+Mathf.Sin((knife_angle+90f)*Mathf.Deg2Rad),0.2f,90f+knife_angle,VARS.face,"Models/bullets/killing_doll_model",VARS,150f,5,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                    knife_angle = -i*2*VARS.face+120f;
                    glob.NewBullet(transform.position.x+Mathf.Cos((knife_angle+90f)*Mathf.Deg2Rad),transform.position.y+0.3f+Mathf.Sin((knife_angle+90f)*Mathf.Deg2Rad),0.2f,90f+knife_angle,VARS.face,"Models/bullets/killing_doll_model",VARS,150f,5,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                    knife_angle = -i*2*VARS.face+240f;
                    glob.NewBullet(transform.position.x+Mathf.Cos((knife_angle+90f)*Mathf.Deg2Rad),transform.position.y+0.3f+Mathf.Sin((knife_angle+90f)*Mathf.Deg2Rad),0.2f,90f+knife_angle,VARS.face,"Models/bullets/killing_doll_model",VARS,150f,5,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                }
            }
        }

        if (glob.CheckOneFrame(VARS.frame,11827,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            // Setting bullettype to 0 here also affects every later block that fires in this same
            // call.
            bullettype = 0;
            // Twenty steps, 0 to 342 degrees, give a ring of 40 knives at radius 0.4. knife2 is
            // placed at i and gets -i as its fourth argument. knifem3 is shifted 10 degrees and
            // gets i+10.
            for ( int i=0; i<360; i+=18)
            {
                glob.NewBullet(transform.position.x+Mathf.Cos(i*Mathf.Deg2Rad)*0.4f,transform.position.y+Mathf.Sin(i*Mathf.Deg2Rad)*0.4f,0.04f,i*-1,VARS.face,"Models/bullets/knife2",VARS,300f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                glob.NewBullet(transform.position.x+Mathf.Cos((i+10)*Mathf.Deg2Rad)*0.4f,transform.position.y+Mathf.Sin((i+10)*Mathf.Deg2Rad)*0.4f,0.04f,i+10,VARS.face,"Models/bullets/knifem3",VARS,300f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
        }
        if (glob.CheckOneFrame(VARS.frame,11933,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            // Eight knifem4 in two groups of four. The first four get +1.2*face as OUTSIDE_XSPEED,
            // and the last four get -1.2*face. In each group, two spawn 0.7 in front and two spawn
            // 0.7 behind.
            OUTSIDE_XSPEED = 1.2f*VARS.face;
            glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.1f,-90f+60f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,80f,6,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.1f,-90f+90f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,80f,6,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x-VARS.face*0.7f,transform.position.y+0.3f,0.1f,-90f-120f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,80f,6,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x-VARS.face*0.7f,transform.position.y+0.3f,0.1f,-90f-150f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,80f,6,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            OUTSIDE_XSPEED = -1.2f*VARS.face;
            glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.1f,-90f+120f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,80f,6,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.1f,-90f+150f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,80f,6,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x-VARS.face*0.7f,transform.position.y+0.3f,0.1f,-90f-60f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,80f,6,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x-VARS.face*0.7f,transform.position.y+0.3f,0.1f,-90f-90f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,80f,6,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
        }

        if (glob.CheckOneFrame(VARS.frame,12826,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            glob.PlaySound("sfx/fingersnap",transform.position);
            bullettype = 0;
            // VARS.grabpartner is read without a check, so this and the next frame keys need a
            // grab partner to be set.
            Vector3 target = VARS.grabpartner.transform.position;
            // A ring of 20 knife5 at radius 1.5 around the partner. The fourth argument is i+180,
            // the opposite of the offset angle; for i = 0 the knife sits to the right of the
            // partner with 180.
            for( int i=0; i<360; i+=18 ) {
                glob.NewBullet(target.x+Mathf.Cos(i*Mathf.Deg2Rad)*1.5f,target.y+Mathf.Sin(i*Mathf.Deg2Rad)*1.5f,0.25f,i+180,VARS.face,"Models/bullets/knife5",VARS,100f,-1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
        }
        if (glob.CheckOneFrame(VARS.frame,12830,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            bullettype = 0;
            Vector3 target = VARS.grabpartner.transform.position;
            for( int i=0; i<360; i+=18 ) {
                // painset is raised once per knife, so 20 per ring here and 20 more in the next
                // ring.
                VARS.painset++;
                // Second ring, at radius 2.3 and turned 15 degrees, using knife2.
                glob.NewBullet(target.x+Mathf.Cos((i+15)*Mathf.Deg2Rad)*2.3f,target.y+Mathf.Sin((i+15)*Mathf.Deg2Rad)*2.3f,0.25f,i+180+15,VARS.face,"Models/bullets/knife2",VARS,100f,-1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
        }
        if (glob.CheckOneFrame(VARS.frame,12833,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            bullettype = 0;
            Vector3 target = VARS.grabpartner.transform.position;
            for( int i=0; i<360; i+=18 ) {
                VARS.painset++;
                // Third ring, at radius 3 with knifem4. Its offset angle is i+25, while its fourth
                // argument is i+195.
                glob.NewBullet(target.x+Mathf.Cos((i+25)*Mathf.Deg2Rad)*3f,target.y+Mathf.Sin((i+25)*Mathf.Deg2Rad)*3f,0.25f,i+180+15,VARS.face,"Models/bullets/knifem4",VARS,100f,-1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
        }
        if (glob.CheckOneFrame(VARS.frame,12840,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            // Ends the sequence by setting the partner's frame to the damage start in
            // AllCameras.frame_damage_start[1] and giving the partner a jitter of 20.
            VARS.grabpartner.frame = AllCameras.frame_damage_start[1];
            VARS.grabpartner.jitter = 20f;
        }

        if (glob.CheckOneFrame(VARS.frame,10135,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            bullettype = 0;
            // Five knife3 from the character's own position. Their fourth arguments are
            // -90+10*face through -90+30*face in 5-degree steps.
            glob.NewBullet(transform.position.x,transform.position.y,0.25f,-90f+10f*VARS.face,VARS.face,"Models/bullets/knife3",VARS,100f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x,transform.position.y,0.25f,-90f+15f*VARS.face,VARS.face,"Models/bullets/knife3",VARS,100f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x,transform.position.y,0.25f,-90f+20f*VARS.face,VARS.face,"Models/bullets/knife3",VARS,100f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x,transform.position.y,0.25f,-90f+25f*VARS.face,VARS.face,"Models/bullets/knife3",VARS,100f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x,transform.position.y,0.25f,-90f+30f*VARS.face,VARS.face,"Models/bullets/knife3",VARS,100f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
        }

        // Three volleys of three knives at frames 10717, 10724 and 10731. Only the last volley
        // raises COUNT_db, so while time stop is on the whole series can run three times.
        if (VARS.COUNT_db < 3) {
            if (glob.CheckOneFrame(VARS.frame,10717,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                if (VARS.antitimehax > 0) {
                    // When antitimehax is positive, the shot pushes the character back with an
                    // xspeed of 10 against its facing. The same push appears in the other ground
                    // volleys.
                    xspeed = VARS.face*-10;
                }
                // The offset widens by 7 degrees per volley: 15, 22 and 29. With face 1 and offset
                // 15, the three fourth arguments are 55, 60 and 65. With offset 29 they are 69, 74
                // and 79.
                angle_offset = 15f;
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(130f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(135f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(140f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
            if (glob.CheckOneFrame(VARS.frame,10724,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                angle_offset = 22f;
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(130f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(135f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(140f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
            if (glob.CheckOneFrame(VARS.frame,10731,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                VARS.COUNT_db++;
                angle_offset = 29f;
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(130f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(135f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.4f,0.15f,-90f+(140f+angle_offset)*VARS.face,VARS.face,"Models/bullets/knife2",VARS,100f,2,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
        }

        // Either of two frame keys, 10917 or 11017, sets hit. COUNT_sb limits how often that can
        // happen while time stop is on.
        bool hit = false;
        if (VARS.COUNT_sb < 3) {
            if ( glob.CheckOneFrame(VARS.frame,10917,FRAME_SPEED_ABSOLUTE,animation_condition) || glob.CheckOneFrame(VARS.frame,11017,FRAME_SPEED_ABSOLUTE,animation_condition) ) {
                hit = true;
                VARS.COUNT_sb++;
            }
        }
        if ( hit )
        {
            // Trail settings are read from glob by code outside this method. The texture is loaded
            // again on every volley, and the "as" cast gives null if the resource is not a
            // Texture.
            glob.PTRAIL = "Objects/effects/Ptrail1";
            glob.PTRAIL_HEIGHT = 0.2f;
            glob.PTRAIL_LENGTH = 17;
            glob.PTRAIL_TEX = Resources.Load("gfx/trail1") as Texture;

            if (VARS.antitimehax > 0) {
                xspeed = VARS.face*-10;
            }
            float modifier = 0;
            // Eight knifem4 in a fan symmetric around -90+90*face. The pairs sit at ±2, ±4, ±6 and
            // ±8 degrees. The third argument drops from 0.4 to 0.34 for the outer pairs.
            glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.1f,0.4f-modifier,-90f+92f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.1f,0.4f-modifier,-90f+88f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.1f,0.39f-modifier,-90f+94f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.1f,0.39f-modifier,-90f+86f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.1f,0.38f-modifier,-90f+96f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.1f,0.38f-modifier,-90f+84f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.1f,0.34f-modifier,-90f+98f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*0.9f,transform.position.y+0.1f,0.34f-modifier,-90f+82f*VARS.face,VARS.face,"Models/bullets/knifem4",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
        }

        // Six single knifem3, four frames apart from 10519 to 10539. The angle rises by 4 degrees
        // each time, from -90+60*face to -90+80*face. COUNT_Gnb is raised only on the sixth knife.
        if (VARS.COUNT_Gnb < 3) {
            if (glob.CheckOneFrame(VARS.frame,10519,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.2f,-90f+60f*VARS.face,VARS.face,"Models/bullets/knifem3",VARS,50f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                // The pushback comes only with the first knife of the sequence.
                if (VARS.antitimehax > 0) {
                    xspeed = VARS.face*-10;
                }
            }
            if (glob.CheckOneFrame(VARS.frame,10523,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.2f,-90f+64f*VARS.face,VARS.face,"Models/bullets/knifem3",VARS,50f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
            if (glob.CheckOneFrame(VARS.frame,10527,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.2f,-90f+68f*VARS.face,VARS.face,"Models/bullets/knifem3",VARS,50f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
            if (glob.CheckOneFrame(VARS.frame,10531,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.2f,-90f+72f*VARS.face,VARS.face,"Models/bullets/knifem3",VARS,50f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
            if (glob.CheckOneFrame(VARS.frame,10535,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.2f,-90f+76f*VARS.face,VARS.face,"Models/bullets/knifem3",VARS,50f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            }
            if (glob.CheckOneFrame(VARS.frame,10539,FRAME_SPEED_ABSOLUTE,animation_condition)) {
                glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.3f,0.2f,-90f+80f*VARS.face,VARS.face,"Models/bullets/knifem3",VARS,50f,3,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
                VARS.COUNT_Gnb++;
            }
        }

        // The counter check comes first, so CheckOneFrame is not called once COUNT_Anb reaches 3.
        if (VARS.COUNT_Anb < 3 && glob.CheckOneFrame(VARS.frame,10618,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            glob.PTRAIL = "Objects/effects/Ptrail1";
            glob.PTRAIL_HEIGHT = 0.15f;
            glob.PTRAIL_LENGTH = 7;
            glob.PTRAIL_TEX = Resources.Load("gfx/trail2") as Texture;

            VARS.COUNT_Anb++;
            if (VARS.antitimehax > 0) {
                xspeed = VARS.face*-10;
            }
            // Five knife5 stacked at heights -0.4 to +0.4 around the character. Their angles fan
            // from -90+88*face to -90+92*face, and the middle knife has the largest third
            // argument, 0.27.
            glob.NewBullet(transform.position.x+VARS.face*1,transform.position.y-0.4f,0.23f,-90f+88f*VARS.face,VARS.face,"Models/bullets/knife5",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*1,transform.position.y-0.2f,0.25f,-90f+89f*VARS.face,VARS.face,"Models/bullets/knife5",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*1,transform.position.y,0.27f,-90f+90f*VARS.face,VARS.face,"Models/bullets/knife5",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*1,transform.position.y+0.2f,0.25f,-90f+91f*VARS.face,VARS.face,"Models/bullets/knife5",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
            glob.NewBullet(transform.position.x+VARS.face*1,transform.position.y+0.4f,0.23f,-90f+92f*VARS.face,VARS.face,"Models/bullets/knife5",VARS,50f,1,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
        }

		// A rising volley that fires only during time stop. Because the counters reset while time
		// stop is off, COUNT_ub only counts volleys made during time stop.
		if (VARS.COUNT_ub < 3) {
			if (glob.CheckOneFrame(VARS.frame,10309,FRAME_SPEED_ABSOLUTE,animation_condition) || glob.CheckOneFrame(VARS.frame,10409,FRAME_SPEED_ABSOLUTE,animation_condition)) {
				if (glob.timehax_on > 0) {
					VARS.COUNT_ub++;
					// With face 1, the knives get -4 as OUTSIDE_XSPEED. Their fourth arguments are
					// 60, 70, 80, 90 and 100.
					OUTSIDE_XSPEED = -4f*VARS.face;
					glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.4f,0.3f,90f-30f*VARS.face,VARS.face,"Models/bullets/knife1",VARS,80f,7,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
					glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.4f,0.3f,90f-20f*VARS.face,VARS.face,"Models/bullets/knife1",VARS,80f,7,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
					glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.4f,0.3f,90f-10f*VARS.face,VARS.face,"Models/bullets/knife1",VARS,80f,7,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
					glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.4f,0.3f,90f-0f*VARS.face,VARS.face,"Models/bullets/knife1",VARS,80f,7,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
					glob.NewBullet(transform.position.x+VARS.face*0.7f,transform.position.y+0.4f,0.3f,90f+10f*VARS.face,VARS.face,"Models/bullets/knife1",VARS,80f,7,bullettype,0.5f,speed0,OUTSIDE_XSPEED);
				}
			}
        }

        // A short teleport, at most 3 units. It goes backward if stickHolANY[3] is held and
        // forward otherwise. The ray distance is clamped with Mathf.Min, so a nearer wall shortens
        // the move.
        if (glob.CheckOneFrame(VARS.frame,10823,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            if (stickHolANY[3] == 1) {
                distWall = Mathf.Min(3f,glob.GetDistFromRay(transform.position,Vector3.right*-VARS.face));
                // Only x changes; y and z keep their current values.
                transform.position = new Vector3(transform.position.x + VARS.face*-distWall, transform.position.y, transform.position.z);
            } else {
                distWall = Mathf.Min(3f,glob.GetDistFromRay(transform.position,Vector3.right*VARS.face));
                transform.position = new Vector3(transform.position.x + VARS.face*distWall, transform.position.y, transform.position.z);
            }

            // After the teleport, both cancel flags are enabled and vertical speed is zeroed.
            air_attack_jump_cancle = true;
            nair_cancle = true;
            yspeed = 0f;
        }
        // Launch for the frame 10309 move, chosen by input. stickHol[4] gives the longest forward
        // drift, stickHolANY[4] a medium drift, and no input a straight rise. attackoption stores
        // the choice, 0, 1 or 2, for the glide below.
        if (glob.CheckOneFrame(VARS.frame,10309,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            if (stickHol[4] == 1) {
                yspeed = 10 ;
                xspeed = 4*VARS.face ;
                VARS.attackoption = 0f;
            } else if (stickHolANY[4] == 1) {
                yspeed = 12;
                xspeed = 2*VARS.face ;
                VARS.attackoption = 1f;
            } else {
                yspeed = 14 ;
                xspeed = 0 * VARS.face ;
                VARS.attackoption = 2f;
            }
            // Called after the speeds are set.
            CrossUpMagic();
        }
        // Same input choice as frame 10309, with about twice the vertical launch.
        if (glob.CheckOneFrame(VARS.frame,10409,FRAME_SPEED_ABSOLUTE,animation_condition)) {
            if (stickHol[4] == 1) {
                yspeed = 25;
                xspeed = 6*VARS.face ;
                VARS.attackoption = 0f;
            } else if (stickHolANY[4] == 1) {
                yspeed = 26.5f ;
                xspeed = 3 * VARS.face ;
                VARS.attackoption = 1f;
            } else {
                yspeed = 28 ;
                xspeed = 0 ;
                VARS.attackoption = 2f;
            }
            CrossUpMagic();
        }

        // The frame numbers used with ANI 103 and 104 fall in the 10300 and 10400 ranges. Past
        // frames 10325 and 10425 the launch is replaced every call by a slow glide. && binds
        // tighter than ||, so each ANI is paired with its own frame limit.
        if (ANI == 103 && VARS.frame >10325 || ANI == 104 && VARS.frame >10425) {
            // Option 2, the straight rise, glides with yspeed 3.2 and no x speed. Options 0 and 1
            // glide with yspeed 2 and an xspeed of 2 toward the facing.
            if (VARS.attackoption == 2f) {
                yspeed = 3.2f;
            } else {
                yspeed = 2f;
            }

            if (VARS.attackoption == 2f) {
                xspeed = 0 ;
            } else {
                xspeed = 2 * VARS.face ;
            }
        }

        // Inside these two frame windows the gravity limit is set to 0. Outside them it keeps the
        // -999 set at the top of the method.
        if ((VARS.frame > 10300f && VARS.frame < 10369) || (VARS.frame > 10400 && VARS.frame < 10469)) {
            VARS.special_gravity_limit = 0;
        }
    }
}
