/*
 * Runs per-call, frame-keyed side effects for a fighting character's current animation: sounds,
 * spawned effects and projectiles, velocity overrides, frame jumps, and writes to the grab partner
 * and to shared global state. A shared section first counts down got_grab_power. It then
 * dispatches to SakuyaSpecialMoves or ReimuSpecialMoves by Character_ID and always calls
 * ThrowFrames, passing each the same step, ani_speed[ANI] * speed_multiplyer * glob.gamespeed. The
 * rest is chosen by the character argument: 0 runs one block, 1 runs two blocks (one early, one at
 * the very end), and any other value runs neither. Most triggers compare VARS.frame with a fixed
 * number, and the assignments here pair frame 7200 with ANI 72, 7500 with 75, 1600 with 16 and
 * 2500 with 25, so a frame reads as animation number times 100 plus an offset. Checks run top to
 * bottom in one call, so a later check sees velocities, frames or glob.gamespeed already changed
 * by an earlier one.
 */
using UnityEngine;

public partial class CharacterBehavoir : MonoBehaviour
{
    /// <summary>
    /// speed_multiplyer scales every per-call step computed below. The character argument picks the
    /// blocks after the shared zone, while the special-move handler is picked by the Character_ID
    /// field, so the two are read independently of each other.
    /// </summary>
    private void MidFrameExceptions(float speed_multiplyer, int character)
    {
        #region !!! UNIFIED CODE ZONE !!!
        // all code in the unified code zone is shared between both characters.
        // if it depends on both having the same frame data, then put here,
        // if it depends of each character having different frames, it should be put
        // somewhere inside the preliminary if character == 0 and if character == 1 (it over there)
        
        got_grab_power -= glob.gamespeed;
        // use_double_speed follows double_speed_clock only while the counter is still positive
        // after the decrement above; at zero or below the flag keeps whatever value it had.
        // Example: 1.5 before the call with gamespeed 1 leaves 0.5, so the flag is refreshed once
        // more.
        if (got_grab_power > 0)
        {
            if (VARS.double_speed_clock > 0)
                VARS.use_double_speed = true;
            else
                VARS.use_double_speed = false;
        }
        // Any Character_ID other than 0 or 1 skips both handlers but still reaches ThrowFrames.
        if (Character_ID == 0)
        {
            SakuyaSpecialMoves(ani_speed[ANI] * speed_multiplyer * glob.gamespeed);            
        }

        else if (Character_ID == 1)
        {
            ReimuSpecialMoves(ani_speed[ANI] * speed_multiplyer * glob.gamespeed);
        }
        // ThrowFrames runs after any special-move handler, so it sees the velocities and frame
        // that handler left.
        ThrowFrames(ani_speed[ANI] * speed_multiplyer * glob.gamespeed);
        #endregion UNIFIED CODE ZONE


        // First of two character 1 blocks. Its ledge, dust and footstep handling lives in the
        // second block at the end of the method, which runs after the character 0 block has been
        // skipped.
        if (character == 1)
        {
            //????? Kanako Specific
            if (ANI == 101)
            {
                // Re-armed to 120 on every call while ANI is 101. Once ANI changes, the
                // top-of-method decrement lets it lapse after 120 / glob.gamespeed calls: 120
                // calls at gamespeed 1, or 240 at 0.5.
                got_grab_power = 120;
            }
            // Frame 12803 also matches the five-frame pulse test further down, so on that call
            // both sounds play and the first burst of charge particles spawns.
            if (glob.CheckOneFrame(VARS.frame, 12803, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/beam/jolt3", transform.position);
                glob.PlaySound("SFX/beam/spell", transform.position);
            }
            // All three conditions must hold: the counter is still positive (of the writes in this
            // method, only ANI 101 sets it positive), vanish is set, and the 5515 trigger matches.
            // The 9999 puts the counter far above the 999 threshold read by the branch below, and
            // the character is moved onto the partner with an upward speed of 12.
            if (got_grab_power > 0 && glob.CheckOneFrame(VARS.frame, 5515, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) && VARS.vanish)
            {
                got_grab_power = 9999;
                transform.position = VARS.grabpartner.transform.position;
                yspeed = 12;
            }
            //?fix for vanish rekka
            if (VARS.vanish && got_grab_power > 999 && ANI == 55)
            {
                // This branch is reachable only after the 9999 write; at gamespeed 1 the top
                // decrement would need about 9000 calls to reach 999. Before 5529 the character
                // rises at 15 and drifts backward at 5 using VARS.face. From 5529 on it drops at
                // 15 and moves forward at 10 using faceold. Zeroing the counter ends the branch
                // after its first downward call.
                if (VARS.frame < 5529)
                {
                    yspeed = 15;
                    xspeed = VARS.face * -5;
                }
                else
                {
                    yspeed = -15;
                    xspeed = faceold * 10;
                    got_grab_power = 0;
                }
            }

            ///////////
            // sounds
            if (glob.CheckOneFrame(VARS.frame, 11710, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // One-shot sound at frame 11710 in animation 117.
                glob.PlaySound("SFX/beam/p5", transform.position);
            }

            if (glob.CheckOneFrame(VARS.frame, 11792, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // One-shot sound at frame 11792, later in the same 117 range.
                glob.PlaySound("SFX/beam/beam1", transform.position);
            }

            // Five trigger frames spaced 3 or 4 apart each fire the same pulse. The partner is
            // passed to EnemyReadyToBeOwned, given a sideways bump of 5 in the faceold direction,
            // and 40 charge particles spawn.
            if (glob.CheckOneFrame(VARS.frame, 12803, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                                glob.CheckOneFrame(VARS.frame, 12807, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                                glob.CheckOneFrame(VARS.frame, 12811, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                                glob.CheckOneFrame(VARS.frame, 12814, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                                glob.CheckOneFrame(VARS.frame, 12818, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Called on each of the five pulses, not just once.
                EnemyReadyToBeOwned(VARS.grabpartner);
                VARS.grabpartner.xspeedbump = faceold * 5;

                for (int i = 0; i < 40; i++)
                {
                    // Each particle gets a random angle and distance. Sin drives x and Cos drives
                    // y, so angle 0 puts a particle straight above the center, which sits 1.5
                    // units ahead in the faceold direction. Example: angle π/2 with dis 4 lands 4
                    // units to the +x side of that center.
                    float angle = Random.Range(0f, 2f * Mathf.PI);
                    // With a float first argument, Unity's Random.Range returns a float between
                    // 2.3 and 9. The particles therefore form a ring that leaves an empty core of
                    // radius 2.3.
                    float dis = Random.Range(2.3f, 9);
                    Vector3 spawnPosition = transform.position + new Vector3(faceold * 1.5f, 0, 0) + new Vector3(Mathf.Sin(angle) * dis, Mathf.Cos(angle) * dis, 0);
                    // The angle is converted to degrees for two rotation arguments, the second one
                    // 90 degrees behind the first. The final argument scales with distance: dis 5
                    // gives -0.35 and dis 9 gives -0.63, so outer particles get the larger
                    // magnitude.
                    glob.MakeDust(glob.FX_Charge, spawnPosition, 1f, -0.1f, 1, 0f, 999f, -1, 0, angle* Mathf.Rad2Deg, angle * Mathf.Rad2Deg-90.0f, 0, -0.07f*dis);
                }

            }

            //energy bullet
            if (glob.CheckOneFrame(VARS.frame, 12816, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // glob.B_face is a shared slot written just before the spawn, here from faceold
                // rather than VARS.face. The ball appears 1.5 units ahead with a z offset of -0.4.
                glob.B_face = faceold;
                Instantiate(glob.FX_BIGBALL, transform.position + new Vector3((faceold * 1.5f), 0, -0.4f), Quaternion.identity);

            }

            // custom offset, so characater don't lean foward during these frames
            if (glob.CheckOneFrame(VARS.frame, 9903, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10003, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10107, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10205, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // This writes the grab partner's frame, not this character's, setting it to the
                // partner's own GR_waist value. The four triggers fall one each in the 99, 100,
                // 101 and 102 frame ranges.
                VARS.grabpartner.frame = VARS.grabpartner.GR_waist;


            }
            
            // The extra ANI == 72 test limits this forward push of 13 to animation 72, even if
            // frame 7200 is crossed in another state.
            if (glob.CheckOneFrame(VARS.frame, 7200, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) && ANI == 72)
            {
                xspeed = 13 * faceold;                
            }
            // Forward bursts at single frames of animations 62, 63, 65 and 66 (10, 10, 13 and 6
            // units in the faceold direction). Each one overwrites xspeed rather than adding to
            // it.
            if (glob.CheckOneFrame(VARS.frame, 6205, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                xspeed = 10 * faceold;
            }

             if (glob.CheckOneFrame(VARS.frame, 6306, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                xspeed = 10 * faceold;
            }

             if (glob.CheckOneFrame(VARS.frame, 6511, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                xspeed = 13 * faceold;
            }
            if (glob.CheckOneFrame(VARS.frame, 6606, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                xspeed = 6 * faceold;
            }
            // Through the whole 6900–6927 window xspeed is reassigned every call, replacing any
            // earlier value from this call. Vanish turns it into a backward drift of 6 instead of
            // a forward 12.
            if (glob.about(VARS.frame, 6900, 6927))
            {
                if (VARS.vanish)
                {
                    xspeed = -6 * faceold;
                }
                else
                {
                    xspeed = 12 * faceold;
                }
            }
            // Inside the open range 5300–5340, while Chol[1] is 1, yspeed rises by 1 per call. The
            // yspeed < 5 test stops the rise but can overshoot: 4.5 becomes 5.5. The increment is
            // per call, not per frame, so the total lift depends on how many calls the window
            // spans.
            if (VARS.frame > 5300 && VARS.frame < 5340 && Chol[1] == 1 && yspeed < 5)
            {
                yspeed++;
            }
            // The same ramp for the open range 5500–5530, which ends just before the 5530 dive
            // check below.
            if (VARS.frame > 5500 && VARS.frame < 5530 && Chol[1] == 1 && yspeed < 5)
            {
                yspeed++;
            }
            // At 5530, if the ramp left yspeed above 3 and Chol[1] is still 1, the rise becomes a
            // dive at -15 with a forward push of 4. With yspeed at 3 or less nothing changes here.
            if (glob.CheckOneFrame(VARS.frame, 5530, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) && Chol[1] == 1 && yspeed > 3)
            {
                yspeed = -15;
                xspeed = faceold * 4;
            }
            ////////////////
            // sounds                                    
            if (glob.CheckOneFrame(VARS.frame, 3618, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh11", transform.position);
            }
            //5105
            if (glob.CheckOneFrame(VARS.frame, 5105, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh10", transform.position);
            }
            // While vanish is set these three swing sounds are skipped; the other sounds in this
            // block play either way.
            if (!VARS.vanish)
            {
                if (glob.CheckOneFrame(VARS.frame, 5308, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
                {
                    glob.PlaySound("SFX/wiff3", transform.position);
                }

                if (glob.CheckOneFrame(VARS.frame, 5322, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
                {
                    glob.PlaySound("SFX/wiff3", transform.position);
                }
                if (glob.CheckOneFrame(VARS.frame, 5507, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
                {
                    glob.PlaySound("SFX/woosh11", transform.position);
                }


            }

            // Plays whether or not vanish is set.
            if (glob.CheckOneFrame(VARS.frame, 5333, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh3", transform.position);
            }
            //5530
            if (glob.CheckOneFrame(VARS.frame, 5530, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // 5530 is also the dive trigger above, so on that call the woosh and the dive can
                // happen together.
                glob.PlaySound("SFX/woosh1", transform.position);
            }
            //5716
            if (glob.CheckOneFrame(VARS.frame, 5716, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh5", transform.position);
            }
            //5921
            if (glob.CheckOneFrame(VARS.frame, 5921, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh4", transform.position);
            }
            //6103, 6204, 6306, 6513, 6607
            //6717, 6806, 6906, 7202, 7502, 7802
            if (glob.CheckOneFrame(VARS.frame, 6103, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // One woosh per animation in the 61–78 ranges, matching the frame list in the
                // comment above; most lie within a few frames of that animation's start.
                glob.PlaySound("SFX/woosh12", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6204, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh10", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6306, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Frame 6306 also sets the forward push of 10 earlier in this block, so that call
                // both moves the character and plays this sound.
                glob.PlaySound("SFX/woosh11", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6513, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh13", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6607, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh10", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6717, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh14", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6806, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh4", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6906, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh3", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 7202, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh8", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 7502, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh2", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 7802, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh5", transform.position);
            }
            


           
            //////////
            /// forward aerial sounds wooo
            if (glob.CheckOneFrame(VARS.frame, 10303, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) || glob.CheckOneFrame(VARS.frame, 10403, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // glob.float1 and glob.owner are shared slots written before the OBKICK spawn.
                // 10303 and 10403 are also the end bounds of the 10300 and 10400 launch windows
                // further down.
                glob.float1 = VARS.face;

                glob.PlaySound("SFX/woosh7", transform.position);
                glob.owner = VARS;
                // The kick object spawns only while glob.timehax_on is zero or below. The
                // character 0 time stop at 13360/13460 sets it to 630. The woosh and the global
                // writes happen either way.
                if (glob.timehax_on <= 0)
                {
                    Instantiate(glob.OBKICK, transform.position, Quaternion.identity);
                }
            }
            ///ward aerial homing bullet
            if (glob.CheckOneFrame(VARS.frame, 10731, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {

                // Both the 10731 and the 10031 spawns write glob.owner and glob.B_face before
                // Instantiate, use VARS.face here rather than faceold, and appear half a unit
                // below the character.
                glob.owner = VARS;
                glob.B_face = VARS.face;
                Instantiate(glob.OBREIMU_DOWN_B, transform.position + new Vector3(0, -0.5f, 0), Quaternion.identity);
                glob.PlaySound("SFX/beam/beam3", transform.position);
            }

            //neutral special bullet instantiate
            if (glob.CheckOneFrame(VARS.frame, 10031, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {

                glob.owner = VARS;
                glob.B_face = VARS.face;
                Instantiate(glob.OBRINGY, transform.position + new Vector3(0, -0.5f, 0), Quaternion.identity);
                glob.PlaySound("SFX/beam/beam1", transform.position);

            }
            if (glob.CheckOneFrame(VARS.frame, 10821, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Sound only; frame 10821 sits just after the 10800–10803 launch window below.
                glob.PlaySound("SFX/beam/beam5", transform.position);
            }
            /////
            // aerial gravity fix
            if (glob.about(VARS.frame, 11700, 11769) && yspeed < 2)
            {
                // Inside 11700–11769 a yspeed below 2 climbs by MySpeed per call; from 11769 to
                // 11784 a positive yspeed bleeds off by 0.2 * MySpeed per call. Example with
                // MySpeed 1: -3 takes five calls to reach 2, then ten calls to fall back to 0, if
                // the windows span that many calls.
                yspeed += 1 * MySpeed;
            }
            if (glob.about(VARS.frame, 11769, 11784) && yspeed > 0)
            {
                yspeed -= 0.2f * MySpeed;
            }
            if (glob.about(VARS.frame, 11800, 11803))
            {
                // Hard-sets a launch of 12 at the start of the 118 range. The ANI 118 rule below
                // then slows it by 0.2 * MySpeed per call while it stays positive.
                yspeed = 12;
            }
            if (ANI == 118 && yspeed > 0)
            {
                yspeed -= 0.2f * MySpeed;
            }
            if (glob.about(VARS.frame, 10300, 10303))
            {
                // Launch speeds are 12 at the start of the 103 range and 18 at the start of the
                // 104 range. They are plain assignments, so a fall already in progress is replaced
                // outright.
                yspeed = 12;
            }
            if (glob.about(VARS.frame, 10400, 10403))
            {
                yspeed = 18;
            }
            // The 10800 range launches and floats only while dB_used is below 2. From 2 up, the
            // animation keeps whatever vertical speed it already has.
            if (dB_used < 2)
            {
                if (glob.about(VARS.frame, 10800, 10803))
                {
                    // A launch of 9 at the start of the 108 range.
                    yspeed = 9;
                }
                if (glob.about(VARS.frame, 10803, 10860) && yspeed < 2)
                {
                    // Since the launch of 9 is already above 2, this climb acts only after
                    // something else has brought yspeed under 2.
                    yspeed += 0.6f * MySpeed;
                }
            }



            ////
            //cancel
            if (glob.CheckOneFrame(VARS.frame, 10526, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) && Chol[2] == 1)
            {

                // At 10526, with Chol[2] at 1, the frame is sent back to 10513. While Chol[2]
                // stays 1 the stretch from 10513 to 10526 repeats; with any other value the
                // animation passes 10526.
                VARS.frame = 10513;
            }
            if (glob.CheckOneFrame(VARS.frame, 10626, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) && Chol[2] == 1)
            {

                // The same loop for the 106 range, from 10626 back to 10613.
                VARS.frame = 10613;
            }

            ///
            ///palm thrust effects
            if (glob.CheckOneFrame(VARS.frame, 7105, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Frames 7105, 7405 and 7705 give the same hit pulse: a click, jitter of -10,
                // breaker set, and a flash. The character 0 block has the identical pulse three
                // frames earlier, at 7102, 7402 and 7702.
                glob.PlaySound("SFX/click", transform.position);
                VARS.jitter = -10;
                VARS.breaker = true;
                glob.NeweGenericEffect(glob.FX_flash2, transform.position, 1, -0.02f, 0.5f,0.3f, 6, 1,5 );
            }
            if (glob.CheckOneFrame(VARS.frame, 7405, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/click", transform.position);
                VARS.jitter = -10;
                VARS.breaker = true;
                glob.NeweGenericEffect(glob.FX_flash2, transform.position, 1, -0.02f, 0.5f, 0.3f, 6, 1, 5);

            }
            if (glob.CheckOneFrame(VARS.frame, 7705, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/click", transform.position);
                VARS.jitter = -10;
                VARS.breaker = true;
                glob.NeweGenericEffect(glob.FX_flash2, transform.position, 1, -0.02f, 0.5f, 0.3f, 6, 1, 5);
            }
            if (glob.about(VARS.frame, 7206, 7213))
            {
                // Unlike the single-frame triggers, this runs on every call inside the 7206–7213
                // window. Each call spawns one OBHITWAM1 and four OBHITSPARK1 at the same point,
                // 1.5 ahead and 0.2 up, so five objects per call: 20 objects if the window spans
                // four calls.
                Instantiate(glob.OBHITWAM1, transform.position + new Vector3((VARS.face * 1.5f), 0.2f, 0), Quaternion.identity);

                for (int i = 0; i < 4; i++)
                {
                    Instantiate(glob.OBHITSPARK1, transform.position + new Vector3((VARS.face * 1.5f), 0.2f, 0), Quaternion.identity);
                }
            }

        }
        ////
        ///
        //// REIMU/SAKUYA SHARED CODE:
        if (character == 0)
        {
            //countering funcs
            if (glob.CheckOneFrame(VARS.frame, 12802, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Frame 12802 freezes the grab partner with frozen_in_time 70 and plays the
                // counter sound.
                glob.PlaySound("sfx/timehax/counterattack", transform.position);
                VARS.grabpartner.frozen_in_time = 70;

                Vector3 spawnpos = transform.position;
                // OBCOUNTER spawns half a unit behind the character in x, at the character's own y
                // and z.
                Vector3 spawnposT = new Vector3(spawnpos.x - VARS.face * 0.5f, transform.position.y, transform.position.z);
                Instantiate(glob.OBCOUNTER, spawnposT, Quaternion.identity);
            }

            //walk animation foot steps
            if (oldframe < 1407.1 && VARS.frame > 1404.1 || oldframe < 1443.1 && VARS.frame > 1440.1 || glob.CheckOneFrame(VARS.frame, 1713, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // && binds tighter than ||, so there are three alternatives. The first two compare
                // the previous frame with the current one instead of calling CheckOneFrame, and
                // they hold on any call with oldframe below 1407.1 and frame above 1404.1.
                // Example: oldframe 1404.0 and frame 1404.6 play the step. The 1440.1–1443.1 pair
                // works the same way.
                glob.PlaySound("SFX/dash/step", transform.position);
            }
            // Random.Range(0, 10) with ints returns 0 to 9, so > 5 passes for 6, 7, 8 or 9. That
            // gives about a 40% chance per call of a dust puff while ANI 27 moves faster than 5.
            if (ANI == 27 && Mathf.Abs(xspeed) > 5 && Random.Range(0, 10) > 5)
            {
                // The puff sits one unit opposite the direction of travel (-Sign(xspeed)), height
                // / 2 below the center. VARS.face * 90 + 90 gives 180 for face 1 and 0 for face
                // -1.
                glob.MakeDust(glob.FX_dust1, transform.position + new Vector3(-Mathf.Sign(xspeed), -height / 2, 0), 1, -0.1f, 1f, 0.3f, 999, VARS.face, VARS.face * 90 + 90, 90, Random.Range(0, 360), Random.Range(-5, 5), 0);
            }
            if (ANI == 79 || ANI == 80 || ANI == 81)
            {
                // For ANI 79 to 81 the test is on either axis above 10 and has no random gate. A
                // puff spawns on every such call at a random point within half a unit of the
                // center.
                if (Mathf.Abs(xspeed) > 10 || Mathf.Abs(yspeed) > 10)
                {
                    glob.MakeDust(glob.FX_dust1, transform.position + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), 0), 1, -0.1f, 1f, 0f, 999, VARS.face, VARS.face * 90 + 90, 90, Random.Range(0, 360), Random.Range(-5, 5), 0);
                }
            }

            //jab
            if (glob.CheckOneFrame(VARS.frame, 1906, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) || 
                (glob.CheckOneFrame(VARS.frame, 1926, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition)))
            {
                // The two jab frames each play a step and raise one puff 0.07 above foot level.
                glob.PlaySound("SFX/dash/step", transform.position);
                glob.MakeDust(glob.FX_dust1, transform.position + new Vector3(0, 0.07f - height / 2, 0), 1, -0.05f, 1, 0, 999, VARS.face, VARS.face * 90 + 90, 90, Random.Range(0, 360), Random.Range(-5, 5), 0.1f);
            }
            ///check hit sfx/sounds
            if (glob.CheckOneFrame(VARS.frame, 8302, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // The crash sound is one frame earlier than the character 1 version at 8303.
                glob.PlaySound("SFX/dash/crash", transform.position);
            }
            //timestop
            if (glob.CheckOneFrame(VARS.frame, 13360, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) || 
                glob.CheckOneFrame(VARS.frame, 13460, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Time stop. This character is recorded as the one left moving and as the owner,
                // and clock_type 0 is set before the clock effect is loaded from Resources and
                // spawned 1 up and 15 back in z.
                glob.not_frozen_in_time = VARS;
                glob.owner = VARS;
                //play the clock effect
                glob.clock_type = 0;
                Instantiate(Resources.Load("Objects/effects/clockface") as GameObject, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z+15), transform.rotation);
                glob.PlaySound("SFX/Time Stop", transform.position);
                // The global timer, this character's double_speed_clock and its antitimehax all
                // start at 630. antitimehax is copied from glob.timehax_on, so this order is
                // required.
                glob.timehax_on = 630;
                VARS.double_speed_clock = 630;
                VARS.antitimehax = glob.timehax_on;
                // glob.gamespeed changes here, in the middle of the method. Every later step in
                // this call (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) already uses the
                // stopped-time ratio, and so does the got_grab_power countdown on the next call.
                glob.gamespeed = glob.gamerunratio * glob.gamestoptimeratio;
            }
            //taunt voice
            if (glob.CheckOneFrame(VARS.frame, 7204, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 7504, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 7804, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // PlayVoice is given the three taunt ids. Frame 7504 also starts the hop of yspeed
                // 7 further down, so both happen on that call.
                PlayVoice((int)snd.taunt1, (int)snd.taunt2, (int)snd.taunt3);
            }
            /// <summary>
            /// sakuya shooting star
            /// </summary>
            //play clock effect
            if (glob.CheckOneFrame(VARS.frame, 11872, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/Time Stop", transform.position);
                // This sets only this character's double_speed_clock, to 300, with clock_type 2.
                // Unlike the time stop, it leaves glob.timehax_on and glob.gamespeed untouched,
                // and the clock is placed only 2 back in z.
                VARS.double_speed_clock = 300;
                glob.clock_type = 2;
                Instantiate(Resources.Load("Objects/effects/clockface") as GameObject, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z + 2), transform.rotation);
            }

            //woosh sound
            if (glob.CheckOneFrame(VARS.frame, 11926, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh7", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 11933, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/timehax/counterattack", transform.position);
            }

            if (glob.CheckOneFrame(VARS.frame, 11722, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh20", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 11827, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh8", transform.position);
            }
            
            //Sakuya Holding position for the various thorws
            if (ANI == 122 && VARS.frame< frame_jFthrow)//FRONIARD THROW
            {
                // While ANI 122 is before frame_jFthrow the partner's bump speeds are zeroed and
                // the character is pinned to the partner's position each call, so the pair move as
                // one.
                VARS.grabpartner.yspeedbump = 0;
                VARS.grabpartner.xspeedbump = 0;
                transform.position = VARS.grabpartner.transform.position;
            }
            //Sakuya specific
            if (glob.CheckOneFrame(VARS.frame, frame_jFthrow, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // At frame_jFthrow the character leaps off backward at 10 and up at 6. The trigger
                // is not gated on ANI, so any animation crossing that frame fires it.
                xspeed = -VARS.face * 10;
                yspeed = 6;
            }

            if (ANI == 124 && VARS.frame > frame_jUthrow + 1 && airborn == 0)
            {
                // Landing cancels: once a throw is past its throw frame (+1, +9 or +2) and airborn
                // is 0, the frame jumps to 10920 or 2400. ANI itself is left unchanged here.
                VARS.frame = 10920f;
            }

            if (ANI == 123 && VARS.frame > frame_jDthrow + 9 && airborn == 0)
            {
                VARS.frame = 2400f;
            }
            if (ANI == 122 && VARS.frame > frame_jFthrow + 2 && airborn == 0)//FRONIARD THROW
            {
                VARS.frame = 2400f;
            }
            //sakuya chop
            if (ANI == 128)
            {
                // The chop moves forward at 9 before 12822, then holds at 0 for the rest of ANI
                // 128.
                if (VARS.frame < 12822)
                {
                    xspeed = 9 * VARS.face;
                }
                else
                {
                    xspeed = 0;
                }
            }

            if (ANI == 44 || ANI == 45)
            {
                // Stops horizontal motion once one more raw ani_speed step would reach ani_end.
                // Unlike the ledge tests, this uses ani_speed alone, without speed_multiplyer or
                // glob.gamespeed.
                if (VARS.frame + ani_speed[ANI] >= ani_end[ANI])
                {
                    xspeed = 0;
                }
            }

            //ledge
            if (VARS.frame < walk_otherfoot && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= walk_otherfoot && animation_condition == 0)
            {
                // Each ledge test fires when this call's step carries the frame from below a
                // target to at or past it, and only when animation_condition is 0. Example: frame
                // 4.6, step 0.5, target 5 gives 5.1 >= 5, so it fires; once the frame is at 5 or
                // beyond, frame < target fails. Reaching walk_otherfoot restarts animation 16 at
                // 1600.
                VARS.frame = 1600;
                ANI = 16;
            }
            if (VARS.frame < ledge_stand && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= ledge_stand && animation_condition == 0)
            {
                // Ledge getup pushes forward: 8.5 for stand, 13 for strike, 17 for roll.
                xspeed = VARS.face * 8.5f;
            }
            if (VARS.frame < ledge_strike && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= ledge_strike && animation_condition == 0)
            {
                xspeed = VARS.face * 13;
            }
            if (VARS.frame < ledge_roll && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= ledge_roll && animation_condition == 0)
            {
                xspeed = VARS.face * 17;
            }
            if (VARS.frame < ledge_jump && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= ledge_jump && animation_condition == 0)
            {
                if (wavedashbackup)
                {
                    // With wavedashbackup set, the ledge jump becomes a grounded slide. Ledge
                    // grabbing is blocked with -30, airborn is cleared, the frame goes to 2700 and
                    // xspeed takes wavedash_speed. Otherwise it is a normal jump of 5 forward and
                    // 13 up.
                    can_ledge_grab = -30;
                    airborn = 0;
                    VARS.frame = 2700;
                    xspeed = wavedash_speed* VARS.face;
                }
                else
                {
                    xspeed = VARS.face * 5;
                    yspeed = 13;
                }
            }

            //handle cycler chol branches
            if (Chol[1] == 0 && Chol[5] == 0)
            {
                    // Runs only when both Chol[1] and Chol[5] are 0. On reaching the end of
                    // animation 70, 73 or 76, the character moves on to 72, 75 or 78. The targets
                    // are the ani_end values of those animations, not of the current ANI.
                    if (glob.CheckOneFrame(VARS.frame, ani_end[70], ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
                    {
                        VARS.frame = 7200;//72
                        ANI = 72;
                    }
                    if (glob.CheckOneFrame(VARS.frame, ani_end[73], ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
                    {
                        VARS.frame = 7500;
                        ANI = 75;
                    }
                    if (glob.CheckOneFrame(VARS.frame, ani_end[76], ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
                    {
                            VARS.frame = 7800;//78
                        ANI = 78;
                    }
            }

            //rekka through intangability
            if (glob.CheckOneFrame(VARS.frame, 12415, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 12426, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition)|| 
                glob.CheckOneFrame(VARS.frame, 12440, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Three rekka woosh frames in the 124 range.
                glob.PlaySound("SFX/woosh6", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 11017, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh2", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 10917, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh2", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 10717, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh14", transform.position);
            }



            if (glob.CheckOneFrame(VARS.frame, 10820, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                
                    // The card prefab is loaded by path on each trigger, and five copies spawn at
                    // one point, 0.3 ahead and 0.4 up.
                    GameObject card = (GameObject)Resources.Load("Objects/effects/card");
                    for (int i = 0; i < 5; i++)
                    {
                        Instantiate(card, transform.position + new Vector3(faceold * 0.3f, 0.4f, 0), Quaternion.identity);
                    }

                // The two vanish effects sit 0.05 apart in y and differ only in the sign of their
                // last argument. Both are placed at z 0, not the character's z. (int)VARS.face * 2
                // is the integer face doubled: 2 for face 1.
                glob.NeweGenericEffect(glob.FX_vanish, new Vector3(transform.position.x, transform.position.y - 0.1f, 0), 1.5f, -0.1f, 0.4f, 0f, 999, (int)VARS.face * 2, 0.05f);
                glob.NeweGenericEffect(glob.FX_vanish, new Vector3(transform.position.x, transform.position.y - 0.05f, 0), 1.5f, -0.1f, 0.4f, 0f, 999, (int)VARS.face * 2, -0.05f);

            }
            if (glob.CheckOneFrame(VARS.frame, 10823, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Frame 10823 repeats the paired vanish effects from 10820 and adds a fingersnap
                // and a ring effect.
                glob.PlaySound("SFX/fingersnap", transform.position);

                glob.NeweGenericEffect(glob.FX_vanish_ring, transform.position, 1, -0.09f, 0.2f, 0.1f, 20, 1, 5);

                glob.NeweGenericEffect(glob.FX_vanish,  new Vector3(transform.position.x, transform.position.y - 0.1f, 0),1.5f , -0.1f, 0.4f, 0f, 999,  (int)VARS.face * 2, 0.05f);
                glob.NeweGenericEffect(glob.FX_vanish, new Vector3(transform.position.x, transform.position.y - 0.05f, 0), 1.5f, -0.1f, 0.4f, 0f, 999, (int)VARS.face * 2, -0.05f);

            }
            if (glob.CheckOneFrame(VARS.frame, 10519, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh15", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 10608, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh9", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 10135, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh9", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 10206, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/spinning1", transform.position);
            }


            // The remaining woosh triggers below mostly sit a few frames into an animation, one or
            // more per range, so they play once as the step crosses each frame.
            if (glob.CheckOneFrame(VARS.frame, 8605, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh9", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 8615, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh1", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 5101, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh10", transform.position);
            }
            //5314
            if (glob.CheckOneFrame(VARS.frame, 5314, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh3", transform.position);
            }

            if (glob.CheckOneFrame(VARS.frame, 5505, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh4", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 5716, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh15", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 5728, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh18", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 5916, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh1", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6107, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh16", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6208, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh15", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6309, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh18", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6410, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Four wooshes at 6410, 6422, 6439 and 6456 give animation 64 repeated swings with
                // the same sound.
                glob.PlaySound("SFX/woosh14", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6422, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh14", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6439, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh14", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6456, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh14", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6520, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh1", transform.position);
            }

            if (glob.CheckOneFrame(VARS.frame, 6918, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh2", transform.position);
                // Both triggers are in animation 69: a push of 15 forward at 6901, then 20 forward
                // with a woosh at 6918.
                xspeed = 20 * VARS.face;
            }
            if (glob.CheckOneFrame(VARS.frame, 6901, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                xspeed = 15 * VARS.face;
                
            }
            if (glob.CheckOneFrame(VARS.frame, 7504, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // The hop sets yspeed 7 and xspeed 5 forward on the same frame as a taunt voice
                // trigger.
                glob.PlaySound("SFX/woosh8", transform.position);
                yspeed = 7;
                xspeed = 5 * VARS.face;
            }
            if (glob.CheckOneFrame(VARS.frame, 9315, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh15", transform.position);
            }
            //reimu grab [[						sakuya
            if (glob.CheckOneFrame(VARS.frame, 7201, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // In the 72 range: 15 forward at 7201, then 8 forward at 7236.
                xspeed = 15 * VARS.face;
                
            }
            if (glob.CheckOneFrame(VARS.frame, 7236, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                xspeed = 8 * VARS.face;
            }
            if (glob.CheckOneFrame(VARS.frame, 7209, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh5", transform.position);
            }
            if (VARS.frame > 7535f && VARS.frame < 7599f)
            {
                // In the open range 7535–7599 the character holds still. If distM is above 3, the
                // move is abandoned for frame 2500 with ANI 25.
                xspeed = 0;
                if (distM > 3)
                {
                    VARS.frame = 2500;
                    ANI = 25;
                }
            }
            //reimu dnure throw
            if (VARS.frame > 6801 && VARS.frame < 6830)
            {
                // These windows are open at both ends: 6801–6830 forward 7, 6600–6605 forward 15,
                // 6621–6631 stopped, and 6631–6640 backward 7. On exactly 6631, and from 6605
                // through 6621, none of them writes xspeed.
                xspeed = VARS.face * 7;
            }
            if (VARS.frame > 6600 && VARS.frame < 6605)
            {
                xspeed = VARS.face * 15;
            }
            if (VARS.frame > 6621 && VARS.frame < 6631)
            {
                xspeed = 0;
            }
            if (VARS.frame > 6631 && VARS.frame < 6640)
            {
                xspeed = -VARS.face * 7;
            }
            if (glob.CheckOneFrame(VARS.frame, 6610, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh12", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6709, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh11", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 6811, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh6", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 7803, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh2", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 7818, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh9", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 3621, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/woosh12", transform.position);
            }

            if (glob.CheckOneFrame(VARS.frame, 10120, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // At 10120 the vertical speed is set to the character's jumppow.
                yspeed = jumppow;
            }
            //fwoosh and hit sfx
            if (glob.CheckOneFrame(VARS.frame, 7102, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // The same click, jitter, breaker and flash pulse as character 1, three frames
                // earlier in each of animations 71, 74 and 77.
                glob.PlaySound("SFX/click", transform.position);
                VARS.jitter = -10;
                VARS.breaker = true;
                glob.NeweGenericEffect(glob.FX_flash2, transform.position, 1, -0.02f, 0.5f, 0.3f, 6, 1, 5);
            }
            
            if (glob.CheckOneFrame(VARS.frame, 7402, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/click", transform.position);
                VARS.jitter = -10;
                VARS.breaker = true;
                glob.NeweGenericEffect(glob.FX_flash2, transform.position, 1, -0.02f, 0.5f, 0.3f, 6, 1, 5);

            }
            if (glob.CheckOneFrame(VARS.frame, 7702, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/click", transform.position);
                VARS.jitter = -10;
                VARS.breaker = true;
                glob.NeweGenericEffect(glob.FX_flash2, transform.position, 1, -0.02f, 0.5f, 0.3f, 6, 1, 5);
            }

            //black & white crane
            if (glob.CheckOneFrame(VARS.frame, 10047, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                glob.PlaySound("SFX/Time Stop", transform.position);
                // The partner is frozen for 100 and its palette is swapped through
                // pallet.alt_pallet, using the partner's own head, hand and model references and
                // its Character_ID. It is then flagged black and white.
                VARS.grabpartner.frozen_in_time = 100;
                pallet.alt_pallet(VARS.grabpartner.model_head, VARS.grabpartner.model_rhand, VARS.grabpartner.model_lhand, VARS.grabpartner.MyMod, VARS.grabpartner.Character_ID, 0, 0, 0,2);
                VARS.grabpartner.is_black_and_white = true;
                glob.clock_type = 1;
                // The clock spawns at the partner's x and y but at this character's z plus 2.
                Instantiate(Resources.Load("Objects/effects/clockface") as GameObject, new Vector3(VARS.grabpartner.transform.position.x, VARS.grabpartner.transform.position.y, transform.position.z + 2), transform.rotation);
            }


            //100 voice lines
            if (glob.CheckOneFrame(VARS.frame, 6425, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) || 
                glob.CheckOneFrame(VARS.frame, 6444, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 6454, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 5723, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 7212, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 7218, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition)||
                glob.CheckOneFrame(VARS.frame, 7515, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition)||
                glob.CheckOneFrame(VARS.frame, 7816, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition)||
                glob.CheckOneFrame(VARS.frame, 10110, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10323, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10337, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10351, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10423, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10437, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10451, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 10129, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Sixteen trigger frames across several animations each store a fresh random float
                // from 0 to 10 in VARS.painset.
                VARS.painset = Random.Range(0f, 10f);
            }
                
            if (glob.CheckOneFrame(VARS.frame, 9405, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // 9405 pushes backward at 15; the same push appears again in the character 1 block
                // below.
                xspeed = -VARS.face*15;
            }

        }
        if (character == 1)
        {
            // ANI 27 dust uses the same 40% gate as the character 0 block.
            if (ANI == 27 && Mathf.Abs(xspeed) > 5 && Random.Range(0, 10) > 5)
            {
                glob.MakeDust(glob.FX_dust1, transform.position + new Vector3(-Mathf.Sign(xspeed), -height / 2, 0), 1, -0.1f, 1f, 0.3f, 999, VARS.face, VARS.face * 90 + 90, 90, Random.Range(0, 360), Random.Range(-5, 5), 0);
            }
            if (ANI == 69 && Mathf.Abs(xspeed) > 5 && Random.Range(0, 10) > 5 && !VARS.vanish)
            {
                // ANI 69 dust adds a vanish check, so no puff appears while vanished.
                glob.MakeDust(glob.FX_dust1, transform.position + new Vector3(-Mathf.Sign(xspeed), -height / 2, 0), 1, -0.1f, 1f, 0.3f, 999, VARS.face, VARS.face * 90 + 90, 90, Random.Range(0, 360), Random.Range(-5, 5), 0);
            }
            if (glob.CheckOneFrame(VARS.frame, 8303, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // One frame later than the character 0 crash at 8302.
                glob.PlaySound("SFX/dash/crash", transform.position);
            }
            if (glob.CheckOneFrame(VARS.frame, 9405, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                xspeed = -VARS.face * 15;
            }

            //ledge
            if (VARS.frame < ledge_stand && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= ledge_stand && animation_condition == 0)
            {
                // The same crossing tests as the character 0 ledge code, but without the
                // walk_otherfoot restart.
                xspeed = VARS.face * 8.5f;
            }
            if (VARS.frame < ledge_strike && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= ledge_strike && animation_condition == 0)
            {
                xspeed = VARS.face * 13;
            }
            if (VARS.frame < ledge_roll && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= ledge_roll && animation_condition == 0)
            {
                xspeed = VARS.face * 17;
            }
            if (VARS.frame < ledge_jump && VARS.frame + (ani_speed[ANI] * speed_multiplyer * glob.gamespeed) >= ledge_jump && animation_condition == 0)
            {
                if (wavedashbackup)
                {
                    // The wavedash slide matches the character 0 version: ledge grab blocked with
                    // -30, airborn cleared, frame 2700, wavedash_speed forward.
                    can_ledge_grab = -30;
                    airborn = 0;
                    VARS.frame = 2700;
                    xspeed = wavedash_speed * VARS.face;
                }
                else
                {
                    xspeed = VARS.face * 5;
                    yspeed = 13;
                }
            }

            //walk animation foot steps
            if (oldframe < 1407.1 && VARS.frame > 1404.1 || oldframe < 1443.1 && VARS.frame > 1440.1 || glob.CheckOneFrame(VARS.frame, 1713, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // Uses the same three-way footstep condition as the character 0 block.
                glob.PlaySound("SFX/dash/step", transform.position);
            }

            //jab
            if (glob.CheckOneFrame(VARS.frame, 1907, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition) ||
                glob.CheckOneFrame(VARS.frame, 1947, ani_speed[ANI] * speed_multiplyer * glob.gamespeed, animation_condition))
            {
                // The jab steps fall at 1907 and 1947 rather than 1906 and 1926.
                glob.PlaySound("SFX/dash/step", transform.position);
                glob.MakeDust(glob.FX_dust1, transform.position + new Vector3(0, 0.07f - height / 2, 0), 1, -0.05f, 1, 0, 999, VARS.face, VARS.face * 90 + 90, 90, Random.Range(0, 360), Random.Range(-5, 5), 0.1f);
            }
        }
    }


}
