/*
 * Turns this tick's input arrays (Cpre, Chol, Crel, the stick arrays) into character moves: each
 * COMMAND_ method checks its buttons against the current animation number ANI, and when a move
 * matches it writes a new VARS.frame plus any velocity, facing or flag changes. ANI is a cached
 * copy of glob.SetAni(VARS.frame), and many branches set VARS.frame without refreshing it, so
 * later checks in the same method still see the old animation. Several methods take a `free` flag
 * and return it, cleared once they start a move, so the caller's next command sees that a move
 * began. COMMAND_Smash and COMMAND_Tilt read smashtaptime and smashtapdir, which
 * COMMAND_SMASH_TEST fills in, so a fresh tap only counts if COMMAND_SMASH_TEST runs before them.
 */
using UnityEngine;

public partial class CharacterBehavoir : MonoBehaviour
{
    /// <summary>
    /// Needs Cpre[2], Chol[6] and a stored charge in VARS.has_final_smash. It fires from animations
    /// 39 and 40, early in 41 and 42 (before frames 4115 and 4215), or from any state when `free`
    /// is passed in. If it fires, the charge is spent so it cannot fire twice, and it returns
    /// false. Otherwise `free` comes back unchanged.
    /// </summary>
    bool COMMAND_FinalSmash(bool free)
    {
        if (Cpre[2] == 1 && Chol[6] == 1 && VARS.has_final_smash)
        {
            ANI = glob.SetAni(VARS.frame);
            if (ANI == 39 || ANI == 40 || (ANI == 41 && VARS.frame < 4115) || (ANI == 42 && VARS.frame < 4215) || free)
            {
                // glob.owner is pointed at this character's VARS before the effect calls below.
                glob.owner = VARS;
                if (Character_ID == 0)
                {
                    glob.PlaySound("SFX/beam/spell", transform.position);
                    glob.MakeDust(glob.FX_magi_circ1, transform.position, 0f, 0.2f, 1.6f, -0.032f, 999f, VARS.face, VARS.face * 90f + 90f, 90f, Random.Range(0, 360), 5f, 0f);
                    glob.MakeDust(glob.FX_magi_circ2, transform.position + new Vector3(0f, 0f, -0.4f), 0f, 0.2f, 1.6f, -0.032f, 999f, VARS.face, VARS.face * 90f + 90f, 90f, Random.Range(0, 360), -5f, 0f);
                }
                else if (Character_ID == 1)
                {
                    glob.PlaySound("SFX/beam/spell", transform.position);
                    glob.MakeDust(glob.FX_magi_circ3, transform.position + new Vector3(0f, 0f, 1.5f), 0f, 0.2f, 2f, -0.018f, 999f, VARS.face, VARS.face * 90f + 90f, 90f, Random.Range(0, 360), 5f, 0f);
                    glob.MakeDust(glob.FX_magi_circ3, transform.position + new Vector3(0f, 0f, 1f), 0f, 0.2f, 1.4f, -0.0126f, 999f, VARS.face, VARS.face * 90f + 90f, 90f, Random.Range(0, 360), -5f, 0f);
                }
                VARS.has_final_smash = false;
                // Coming out of animation 42, the current float speed is cut to 30%, so a value of
                // 10 becomes 3.
                if (ANI == 42)
                {
                    floatspeed *= 0.3f;
                }
                free = false;
                if (airborn == 0)
                {
                    VARS.frame = 13300;
                }
                else
                {
                    VARS.frame = 13400;
                }
            }
        }
        return free;
    }
    
    void COMMAND_throw()
    {
        // The direction checks below run after this line, so a stick press in the same call
        // overrides frame 9300.
        if (Cpre[1] == 1 || Cpre[5] == 1)
        {
            VARS.frame = 9300;
        }
        // Stick indices are checked in the order 4, 3, 1, 2, so when several are pressed at once
        // the first in that order wins. Every branch applies the same wall push-back and grab
        // timers.
        if (stickPre[4] == 1)
        {
            xspeed = 0f;
            // Casts along the facing direction. With less than one unit of room, xnudge pushes the
            // character 50 units against its old facing.
            distWall = glob.GetDistFromRay(transform.position, Vector3.right * VARS.face);
            if (distWall < 1f)
            {
                xnudge = faceold * -50f;
            }
            VARS.frame = 9900;
            // Both grab timers are set to 999 on both sides, and the partner's can_be_grabbed is
            // set negative.
            VARS.grabpartner.grabtime = 999f;
            VARS.grabtime = 999f;
            VARS.grabpartner.can_be_grabbed = -80f;
        }
        else if (stickPre[3] == 1)
        {
            xspeed = 0f;
            distWall = glob.GetDistFromRay(transform.position, Vector3.right * VARS.face);
            if (distWall < 1f)
            {
                xnudge = faceold * -50f;
            }
            VARS.frame = 10200;
            VARS.grabpartner.grabtime = 999f;
            VARS.grabtime = 999f;
            VARS.grabpartner.can_be_grabbed = -80f;
        }
        else if (stickPre[1] == 1)
        {
            xspeed = 0f;
            distWall = glob.GetDistFromRay(transform.position, Vector3.right * VARS.face);
            if (distWall < 1f)
            {
                xnudge = faceold * -50f;
            }
            VARS.frame = 10000;
            VARS.grabpartner.grabtime = 999f;
            VARS.grabtime = 999f;
            VARS.grabpartner.can_be_grabbed = -80f;
        }
        else if (stickPre[2] == 1)
        {
            xspeed = 0f;
            distWall = glob.GetDistFromRay(transform.position, Vector3.right * VARS.face);
            if (distWall < 1f)
            {
                xnudge = faceold * -50f;
            }
            VARS.frame = 10100;
            VARS.grabpartner.grabtime = 999f;
            VARS.grabtime = 999f;
            VARS.grabpartner.can_be_grabbed = -80f;
        }
    }
    
    void COMMAND_Tech()
    {
        // Only runs while a tech_angle is set or while the frame lies in the 8300–8305 window
        // (inclusive).
        if (VARS.tech_angle != 0f || VARS.frame >= 8300 && VARS.frame <= 8305)
        {
            if (Cpre[6] == 1)
            {
                if (VARS.frame >= 8300 && VARS.frame <= 8305)
                {
                    // Index 4 moves along VARS.face and index 3 against it. Both rolls use 90% of
                    // their tech speed, so an ftech_speed of 10 gives 9 units in the facing
                    // direction.
                    if (stickHol[4] == 1)
                    {
                        ANI = 89;
                        VARS.frame = 8900;
                        xspeed = ftech_speed * VARS.face * 0.9f;
                    }
                    else if (stickHol[3] == 1)
                    {
                        ANI = 90;
                        VARS.frame = 9000;
                        xspeed = btech_speed * -VARS.face * 0.9f;
                    }
                    else
                    {
                        ANI = 91;
                        VARS.frame = 9100;
                    }
                }
                else if (VARS.tech_angle == 1f)
                {
                    // This reverses horizontal direction at a fixed speed of 0.5. Mathf.Sign(0) is
                    // 1, so a standstill also gives -0.5, and an xspeed of 3 gives -0.5.
                    xspeed = -Mathf.Sign(xspeed) * 0.5f;
                    yspeed = 0f;
                    VARS.frame = 2800;
                    ANI = 28;
                }
                else if (VARS.tech_angle == 2f)
                {
                    xspeed = -Mathf.Sign(xspeed) * 0.5f;
                    yspeed = 0f;
                    VARS.frame = 2800;
                    ANI = 82;
                }
            }
        }
        // Jumping during animation 28 turns it into a wall jump away from the current facing. Each
        // wall jump multiplies walljump_energy by the drain factor again: with a factor of 0.5,
        // the energy goes 1, then 0.5, then 0.25.
        if (ANI == 28 && Cpre[3] == 1)
        {
            wallface = -VARS.face;
            VARS.floattimer = 0f;
            use_fast_fall = false;
            VARS.frame = 2900;
            walljump_energy *= walljump_energy_drain;
        }
    }
    
    void COMMAND_Duck()
    {
        // ANI is refreshed here, because earlier commands in the tick may have changed VARS.frame.
        ANI = glob.SetAni(VARS.frame);
        if (stickHol[2] == 1)
        {
            // Down starts a duck (frame 400) only from animations 0–3 or 13–23. Letting go while
            // in animation 6 switches to frame 500.
            if (ANI <= 3 || ANI >= 13 && ANI <= 23)
            {
                VARS.frame = 400;
            }
        }
        else if (ANI == 6)
        {
            VARS.frame = 500;
        }
    }
    
    void COMMAND_Fall()
    {
        if (airborn == 1)
        {
            // An armed fast fall is applied once, on a later call: it snaps a falling speed
            // straight to the gravity limit for the current movement type and then disarms. For
            // example, with a limit of -10 and a yspeed of -2, yspeed becomes -10.
            if (use_fast_fall)
            {
                if (yspeed < 0f)
                {
                    if (yspeed > GravLimit[ani_movementtype[ANI]])
                    {
                        if (airborn == 1)
                        {
                            use_fast_fall = false;
                            yspeed = GravLimit[ani_movementtype[ANI]];
                            glob.NeweGenericEffect(glob.FX_spark, transform.position, 1f, 0f, 0.3f, -0.03f, 5f, (int)VARS.face, 20f);
                        }
                    }
                }
            }
            // This only arms the flag. Because the apply step above runs first, the snap happens
            // on the next call, and only while yspeed is still above the limit.
            if (stickSmash[2] == 1)
            {
                if (landed_hit_impact > 0f && yspeed < 8f)
                {
                    if (yspeed > GravLimit[ani_movementtype[ANI]])
                    {
                        use_fast_fall = true;
                    }
                }
            }
        }
        if (airborn == 1)
        {
            // Holding index 1 past 0.6 cancels any armed fast fall and scales gravity by slowfall.
            // Any other stick value restores full gravity.
            if (stickHol[1] > 0.6f)
            {
                use_fast_fall = false;
                gravfraction = slowfall;
            }
            else
            {
                gravfraction = 1f;
            }
        }
    }
    
    void COMMAND_Fly()
    {
        bool free = false;
        // The move counts as free once the frame is past the current animation's freedom frame.
        if (VARS.frame > ani_freedomframe[glob.SetAni(VARS.frame)])
        {
            free = true;
        }
        if (Cpre[4] == 1 && airborn == 1 && doublejumps > 0)
        {
            // The jump counter, float timer and in_flight flag are updated whenever the outer test
            // passes. The jump to frame 3100 additionally needs ani_options to be 1 or 2, or the
            // free state.
            if (ani_options[glob.SetAni(VARS.frame)] == 1 || ani_options[glob.SetAni(VARS.frame)] == 2 || free)
            {
                VARS.frame = 3100;
            }
            use_fast_fall = false;
            doublejumps--;
            VARS.floattimer = flight_interval;
            VARS.in_flight = true;
        }
    }
    void WaveDashing()
    {
        // In animation 21 the facing is flipped and dir is -1. The two signs cancel in the speed
        // formula, so the dash still goes the original way: with face 1, forward gives
        // wavedash_speed · (-1) · (-1) = +wavedash_speed.
        int dir = 1;
        if (ANI == 21)
        {
            VARS.face = -1f * VARS.face;
            dir = -1;
        }
        // Resetting the alarm makes COMMAND_Jump and COMMAND_Walk wait another wavedash_timing
        // before the next wavedash or run-out of frame 2700.
        wavedashalarm = 0f;
        gravfraction = 1f;
        VARS.frame = 2700;
        if (stickHolANY[4] == 1)
        {
            xspeed = wavedash_speed * VARS.face * dir;
        }
        else if (stickHolANY[2] == 0)
        {
            xspeed = wavedash_speed * -VARS.face * dir;
        }
        // In animation 17 the flip happens after the speed is set, so only the facing changes.
        if (ANI == 17)
        {
            VARS.face = -1f * VARS.face;
        }
        glob.PlaySound("SFX/dash/dash1", transform.position);
        VARS.graze = 5f;
    }
    
    void COMMAND_Jump()
    {
        // Accumulates scaled time since the last wavedash. WaveDashing zeroes it.
        wavedashalarm += glob.gamespeed * MySpeed;
        // A jump press, or a jump stored in jumpbuffer, is latched in jump_buffer_input until the
        // check below can use it.
        if (Cpre[3] == 1 || jumpbuffer)
        {
            jump_buffer_input = true;
            jumpbuffer = false;
        }
        if (VARS.in_flight)
        {
            if (ANI == 10 || ANI == 81)
            {
                VARS.frame = 3100;
            }
        }
        
        // Holding Chol[6] in these animations adds 2 × gamespeed to the frame on each call, which
        // plays them faster.
        if (Chol[6] == 1 && (ANI == 52 || ANI == 54 || ANI == 56 || ANI == 58 || ANI == 60))
        {
            VARS.frame += glob.gamespeed * 2f;
        }
        if (Cpre[4] == 1 && airborn == 0 && wavedashalarm > wavedash_timing)
        {
            WaveDashing();
        }
        // The latch is only consumed while landed_hit_impact is positive. Otherwise it stays set
        // for a later call.
        if (jump_buffer_input && landed_hit_impact > 0f)
        {
            jump_buffer_input = false;
            if (airborn == 0)
            {
                if (ANI == 7)
                {
                    use_fast_fall = false;
                    if (stickHolANY[3] == 1)
                    {
                        VARS.frame = 1200;
                    }
                    else
                    {
                        VARS.frame = 1100;
                    }
                    // Sets horizontal speed from the sign of forward minus back, times the speed
                    // limit of the current movement type, in the facing direction.
                    xspeed = glob.sign(stickHolANY[4] - stickHolANY[3]) * xspeedlimit[ani_movementtype[ANI]] * VARS.face;
                }
                else
                {
                    JUMP_NOW();
                }
            }
            else
            {
                // A wall jump needs readytowalljump, enough wall-jump power, a positive
                // can_ledge_grab and a sideways stick. Otherwise a remaining double jump is spent.
                if (readytowalljump == 1 && HasPowerToWallJump && can_ledge_grab > 0f &&
                    (stickHolANY[3] != 0 || stickHolANY[4] != 0))
                {
                    VARS.floattimer = 0f;
                    use_fast_fall = false;
                    VARS.frame = 2900;
                    walljump_energy *= walljump_energy_drain;
                }
                else if (doublejumps > 0)
                {
                    use_fast_fall = false;
                    doublejumps--;
                    if (stickHolANY[3] == 1)
                    {
                        VARS.frame = 1200;
                    }
                    else
                    {
                        VARS.frame = 1100;
                    }
                    xspeed = glob.sign(stickHolANY[4] - stickHolANY[3]) * xspeedlimit[ani_movementtype[ANI]] * VARS.face;
                }
            }
        }
        // Crel[3] during the jump start (animation 7) marks a short hop. JUMP_NOW clears this
        // flag, so only a release after takeoff counts.
        if (Crel[3] == 1 && glob.SetAni(VARS.frame) == 7)
        {
            short_hopping = true;
        }
    }
    
    void JUMP_NOW()
    {
        // Animation 21 flips the facing first. The animation's turning property then multiplies
        // the facing, so a value of -1 turns the character around and 1 keeps it.
        if (ANI == 21)
        {
            VARS.face = -1f * VARS.face;
        }
        VARS.face = VARS.face * ani_turningproperties[glob.SetAni(VARS.frame)];
        short_hopping = false;
        VARS.frame = 701;
        use_fast_fall = false;
    }
    
    void COMMAND_Walk()
    {
        // This uses ANI from before the refresh below, so the timer counts time already spent in
        // animations 19 and 20. Any other animation zeroes it.
        if (ANI == 19 || ANI == 20)
        {
            dashdance_time += glob.gamespeed;
        }
        else
        {
            dashdance_time = 0f;
        }
        ANI = glob.SetAni(VARS.frame);
        if (stickHolANY[4] == 1)
        {
            // A forward smash, or a buffered run with forward held, starts the run (frame 1800).
            // From animation 20 it also sets run speed and makes dust.
            if (stickSmash[4] == 1 || runbuffer && stickHol[4] == 1)
            {
                if (ANI == 20)
                {
                    xspeed = VARS.face * xspeedlimit[ani_movementtype[18]];
                    VARS.frame = 1800;
                    DashDust();
                }
                // Animation 27 only allows the run after wavedash_timing has passed since the last
                // wavedash.
                if (ANI <= 3 || (ANI >= 13 && ANI <= 17) || (ANI == 24) || (ANI == 18) || (ANI == 27 && wavedashalarm > wavedash_timing))
                {
                    if (ANI == 24)
                    {
                        xspeed = VARS.face * xspeedlimit[ani_movementtype[18]];
                    }
                    VARS.frame = 1800;
                    runbuffer = false;
                }
            }
            else if (ANI <= 3)
            {
                VARS.frame = 1300;
            }
        }
        else if (ANI == 19)
        {
            VARS.frame = 2000;
        }
        
        // ANI is not refreshed after the writes above, so these back-input checks still test the
        // animation from the start of the call.
        if (stickHolANY[3] == 1)
        {
            if (ANI <= 3 || (ANI >= 14 && ANI <= 15))
            {
                VARS.frame = 1700;
            }
        }
        if (stickHolANY[3] == 1)
        {
            if (ANI == 24 && stickSmash[3] == 1)
            {
                VARS.face = -1f * VARS.face;
                xspeed = VARS.face * xspeedlimit[ani_movementtype[18]];
                VARS.frame = 1800;
            }
            else if (ANI == 20 && VARS.frame < 2005)
            {
                VARS.frame = 2100;
            }
            else if (stickHol[3] == 1)
            {
                if (ANI == 18 || ANI == 20)
                {
                    if (dashdance_time < dashdance_time_max)
                    {
                        dashdance_time = 0f;
                        // A dash dance: turning back within dashdance_time_max jumps to 80% of the
                        // way through the animation's frames. For example, if ani_end is 1830, the
                        // frame becomes (1830 - 1800) × 0.8 + 1800 = 1824. The facing flips, speed
                        // is 1.5 times the limit, and the method returns early.
                        VARS.frame = (ani_end[ANI] - 1800) * 0.8f + 1800f;
                        VARS.face = -1f * VARS.face;
                        xspeed = VARS.face * xspeedlimit[ani_movementtype[ANI]] * 1.5f;
                        DashDust();
                        return;
                    }
                }
                if (stickSmash[3] == 1 && ANI == 21)
                {
                    VARS.face = -1f * VARS.face;
                    xspeed = VARS.face * xspeedlimit[ani_movementtype[18]];
                    VARS.frame = 1800;
                    DashDust();
                }
            }
        }
    }
    
    void DashDust()
    {
        glob.PlaySound("SFX/dash/dash4", transform.position);
        // Three dust puffs go out at foot height (height / 2 below centre, plus 0.07). Their angle
        // fans out by 8 degrees per puff in the facing direction, and the last argument rises 0.1,
        // 0.13, 0.16. Random.Range with ints excludes the upper bound.
        for (int i = 0; i < 3; i++)
        {
            glob.MakeDust(glob.FX_dust1, transform.position + new Vector3(0f, 0.07f - height / 2f, 0f), 1f, -0.05f, 1f, 0f, 999f, VARS.face, VARS.face * 90f + 90f, 90f + i * 8 * VARS.face, Random.Range(0, 360), Random.Range(-5, 5), 0.1f + 0.03f * i);
        }
    }
    
    bool COMMAND_Block(bool free)
    {
        // In the air: with every directional Chol value (16–19) under 0.5 it starts frame 4100.
        // Animation 41 is excluded, so holding this does not restart it.
        if (Cpre[6] == 1 && airborn == 1 && ANI != 41)
        {
            if (Mathf.Max(Chol[16], Chol[17], Chol[18], Chol[19]) < 0.5f)
            {
                VARS.frame = 4100;
                glob.PlaySound("SFX/dash/dash4", transform.position);
                free = false;
            }
            else
            {
                VARS.in_flight = false;
                // Atan2 gives the dodge angle in radians, with y = Chol[16] - Chol[17] and x =
                // Chol[19] - Chol[18]. Only Chol[19] gives 0, and only Chol[16] gives π/2.
                floatdir = Mathf.Atan2(Chol[16] - Chol[17], Chol[19] - Chol[18]);
                floatspeed = wavedash_speed;
                VARS.floattimer = airdodgetime;
                VARS.frame = 4200;
                glob.PlaySound("SFX/dash/dash1", transform.position);
                free = false;
            }
        }
        if (Cpre[6] == 1 && ANI == 27)
        {
            VARS.frame = 3900;
        }
        
        if (Chol[6] == 1)
        {
            // Ground shield and roll options only start from animations where ani_runstandfall is
            // under 0.5.
            if (ANI != 39 && ANI != 40 && ANI != 7 && airborn == 0 && ANI != 7 && ANI != 27)
            {
                if (ani_runstandfall[ANI] < 0.5f)
                {
                    if (stickPre[3] == 1)
                    {
                        VARS.frame = 4400;
                        xspeed = backroll_speed * -VARS.face;
                        glob.PlaySound("SFX/dash/dash4", transform.position);
                    }
                    else if (stickPre[4] == 1)
                    {
                        VARS.frame = 4500;
                        xspeed = forwardroll_speed * VARS.face;
                        glob.PlaySound("SFX/dash/dash4", transform.position);
                    }
                    else if (stickPre[2] == 1)
                    {
                        VARS.frame = 4600;
                        glob.PlaySound("SFX/dash/dash2", transform.position);
                    }
                    else
                    {
                        VARS.frame = 3900;
                    }
                }
            }
            // While held, frames in the five just below BlockFrame are held back to BlockFrame -
            // 5. With a BlockFrame of 3920, frame 3917 returns to 3915.
            if (ANI == 39 && VARS.frame < BlockFrame && VARS.frame > BlockFrame - 5)
            {
                VARS.frame = BlockFrame - 5;
            }
        }
        else if (ANI == 39 && VARS.frame < BlockFrame)
        {
            VARS.frame = BlockFrame;
        }

        // Out of shield, a stick press or a stored roll or dodge buffer starts that move, and the
        // buffer is consumed.
        if (ANI == 39 && VARS.frame <= BlockFrame)
        {
            if (stickPre[3] == 1 || Brollbuffer)
            {
                Brollbuffer = false;
                VARS.frame = 4400;
                xspeed = backroll_speed * -VARS.face;
                glob.PlaySound("SFX/dash/dash4", transform.position);
            }
            else if (stickPre[4] == 1 || Frollbuffer)
            {
                Frollbuffer = false;
                VARS.frame = 4500;
                xspeed = forwardroll_speed * VARS.face;
                glob.PlaySound("SFX/dash/dash4", transform.position);
            }
            else if (stickPre[2] == 1 || dodgebuffer)
            {
                dodgebuffer = false;
                VARS.frame = 4600;
                glob.PlaySound("SFX/dash/dash2", transform.position);
            }
        }

        return free;
    }
    
    void COMMAND_Taunt()
    {
        if (Cpre[9] == 1)
        {
            // A facing of exactly 1 picks the first frame of each pair. If several buttons are
            // pressed in one call, the last check (Cpre[11]) wins.
            if (VARS.face == 1f)
            {
                VARS.frame = 11100;
            }
            else
            {
                VARS.frame = 11200;
            }
        }
        if (Cpre[10] == 1)
        {
            if (VARS.face == 1f)
            {
                VARS.frame = 11500;
            }
            else
            {
                VARS.frame = 11600;
            }
        }
        if (Cpre[11] == 1)
        {
            if (VARS.face == 1f)
            {
                VARS.frame = 11300;
            }
            else
            {
                VARS.frame = 11400;
            }
        }
    }
    
    bool COMMAND_Grab(bool free)
    {
        if (airborn == 1)
        {
            if (stickHol[2] == 1)
            {
                VARS.grab_down = true;
            }
            else
            {
                VARS.grab_down = false;
            }
            if (stickHol[1] == 1)
            {
                VARS.grab_up = true;
            }
            else
            {
                VARS.grab_up = false;
            }
            // In the air, a jumpgrab value of exactly 999 is the only state from which a press
            // sets it to 1. It also clears air_grab_bonus.
            if (Cpre[5] == 1 && VARS.jumpgrab == 999f)
            {
                VARS.jumpgrab = 1f;
                VARS.air_grab_bonus = false;
            }
        }
        // Because && binds tighter, this reads as Cpre[5], or Chol[6] together with Cpre[1].
        if (Cpre[5] == 1 || Chol[6] == 1 && Cpre[1] == 1)
        {
            if (airborn == 0)
            {
                // Animation 17 flips the facing for frame 4900. Animation 21 or a held back stick
                // uses 4900 without a flip, 18–23 use 4800, and everything else uses 4700.
                if (ANI == 17)
                {
                    VARS.face = -1f * VARS.face;
                    VARS.frame = 4900;
                    free = false;
                }
                else if (ANI == 21 || stickHol[3] == 1)
                {
                    VARS.frame = 4900;
                    free = false;
                }
                else if (ANI >= 18 && ANI <= 23)
                {
                    VARS.frame = 4800;
                    free = false;
                }
                else
                {
                    VARS.frame = 4700;
                    free = false;
                }
                ANI = glob.SetAni(VARS.frame);
            }
        }
        return free;
    }
    
    void COMMAND_LEDGE()
    {
        // Dropping from the ledge sets can_ledge_grab to -30, which fails COMMAND_Jump's positive
        // can_ledge_grab test. The getup checks below still run, so a same-call getup overrides
        // frame 1000.
        if (Chol[15] == 1 && VARS.face == -1f || Chol[14] == 1 && VARS.face == 1f || stickHol[2] == 1 || stickSmash[3] == 1)
        {
            can_ledge_grab = -30f;
            VARS.frame = 1000;
        }
        if (stickSmash[4] == 1)
        {
            VARS.frame = 3500;
            // Each getup lifts the object by ledgegetupdistance with Transform.Translate, which
            // uses local space by default.
            GetComponent<Rigidbody>().transform.Translate(0f, ledgegetupdistance, 0f);
        }
        else if (Chol[13] == 1 || Cpre[1] == 1 || Cpre[2] == 1 || Cpre[5] == 1)
        {
            VARS.frame = 3600;
            GetComponent<Rigidbody>().transform.Translate(0f, ledgegetupdistance, 0f);
        }
        else if (Chol[14] == 1 && VARS.face == -1f || Chol[15] == 1 && VARS.face == 1f || Cpre[6] == 1)
        {
            VARS.frame = 3700;
            GetComponent<Rigidbody>().transform.Translate(0f, ledgegetupdistance, 0f);
        }
        else if (Chol[12] == 1 || stickSmash[1] == 1 || Cpre[3] == 1)
        {
            VARS.frame = 3800;
            GetComponent<Rigidbody>().transform.Translate(0f, ledgegetupdistance, 0f);
        }
        else if (Cpre[4] == 1)
        {
            // Uses the same frame as the jump getup but also sets wavedashbackup.
            VARS.frame = 3800;
            GetComponent<Rigidbody>().transform.Translate(0f, ledgegetupdistance, 0f);
            wavedashbackup = true;
        }
    }
    
    bool COMMAND_SmashRelease(bool free)
    {
        // Releasing both Chol[1] and Chol[5] moves a charging animation (71, 74 or 77) to its next
        // animation (72, 75 or 78).
        if (Chol[1] != 1 && Chol[5] != 1 && ANI == 71)
        {
            VARS.frame = 7200;
            ANI = 72;
            free = false;
        }
        if (Chol[1] != 1 && Chol[5] != 1 && ANI == 74)
        {
            VARS.frame = 7500;
            ANI = 75;
            free = false;
        }
        if (Chol[1] != 1 && Chol[5] != 1 && ANI == 77)
        {
            VARS.frame = 7800;
            ANI = 78;
            free = false;
        }
        return free;
    }
    
    void COMMAND_SMASH_TEST()
    {
        // Counts down in scaled time. A stick smash then gives a 5-unit window. With the loop, the
        // highest pressed index wins.
        smashtaptime -= glob.gamespeed * MySpeed;
        for (int i = 1; i <= 4; i++)
        {
            if (stickSmash[i] == 1)
            {
                smashtapdir = i;
                smashtaptime = 5f;
            }
        }
        // Chol[12]–Chol[15] set the window to exactly 15 and return. The back direction is tested
        // first. COMMAND_Smash reads 15 as a tap made in this call.
        if (Chol[15] == 1 && VARS.face == -1f || Chol[14] == 1 && VARS.face == 1f)
        {
            smashtapdir = 3;
            smashtaptime = 15f;
            return;
        }
        if (Chol[14] == 1 && VARS.face == -1f || Chol[15] == 1 && VARS.face == 1f)
        {
            smashtapdir = 4;
            smashtaptime = 15f;
            return;
        }
        if (Chol[12] == 1)
        {
            smashtapdir = 1;
            smashtaptime = 15f;
            return;
        }
        if (Chol[13] == 1)
        {
            smashtapdir = 2;
            smashtaptime = 15f;
            return;
        }
    }
    
    bool COMMAND_Smash(bool free)
    {
        // A press inside the tap window, or a value of exactly 15, fires a smash and zeroes the
        // window. For example, after a stick smash at a step of 1 per call, the attack must come
        // within 5 calls.
        if (Cpre[1] == 1 && smashtaptime > 0f || smashtaptime == 15f)
        {
            smashtaptime = 0f;
            if (smashtapdir == 1)
            {
                // Directions 1 and 2 turn around when back is held. Direction 3 always turns and
                // then shares frame 7000 with direction 4.
                if (stickHolANY[3] == 1)
                {
                    VARS.face = -1f * VARS.face;
                }
                VARS.frame = 7300;
                ANI = 73;
                free = false;
                VARS.breaker = false;
            }
            if (smashtapdir == 2)
            {
                if (stickHolANY[3] == 1)
                {
                    VARS.face = -1f * VARS.face;
                }
                VARS.frame = 7600;
                ANI = 76;
                free = false;
                VARS.breaker = false;
            }
            if (smashtapdir == 4)
            {
                VARS.frame = 7000;
                ANI = 70;
                free = false;
                VARS.breaker = false;
            }
            else if (smashtapdir == 3)
            {
                VARS.face = -1f * VARS.face;
                VARS.frame = 7000;
                ANI = 70;
                free = false;
                VARS.breaker = false;
            }
        }
        return free;
    }
    
    bool COMMAND_Tilt(bool free)
    {
        // Only runs while Chol[1] is held, ani_options is not 4 and no smash tap is pending. Back
        // held flips the facing, except in animations 61–63 and 19.
        if (Chol[1] == 1 && ani_options[ANI] != 4 && smashtaptime <= 0f)
        {
            if (stickHolANY[3] == 1)
            {
                if (ANI < 61 || ANI > 63)
                {
                    if (ANI != 19)
                    {
                        VARS.face = -1f * VARS.face;
                    }
                }
            }
            if (stickHolANY[2] == 1)
            {
                VARS.frame = 6700;
                free = false;
                ANI = 67;
            }
            else if (stickHolANY[1] == 1)
            {
                VARS.frame = 6800;
                free = false;
                ANI = 68;
            }
            else if (stickHolANY[4] == 1 || stickHolANY[3] == 1)
            {
                if (ANI == 19)
                {
                    VARS.frame = 6900;
                    free = false;
                    ANI = 69;
                }
                else
                {
                    VARS.frame = 6600;
                    free = false;
                    ANI = glob.SetAni(VARS.frame);
                }
            }
            else if (Cpre[1] == 0)
            {
                if (no_of_jabs >= 5)
                {
                    VARS.frame = 6400;
                }
                else
                {
                    VARS.frame = 6100;
                }
                free = false;
            }
        }
        // A fresh press in animations 61–64 moves to frame 6500. In 63 and 64 it also adds
        // jab_break_sling against the old facing. This runs last, so it overrides the choice
        // above.
        if (Cpre[1] == 1 && ANI >= 61 && ANI <= 64)
        {
            if (ANI == 64 || ANI == 63)
            {
                xnudge = faceold * jab_break_sling;
            }
            VARS.frame = 6500;
            free = false;
            ANI = glob.SetAni(VARS.frame);
        }
        return free;
    }
    
    bool COMMAND_Jab(bool free)
    {
        if (Chol[1] == 1)
        {
            if (ANI == 21)
            {
                VARS.face = -1f * VARS.face;
            }
            // Holding attack steps through animations 61 to 64, each step allowed only when
            // no_of_jabs is above that step's count. Animation 64 repeats its own frame.
            if (ANI == 61 && no_of_jabs > 1)
            {
                VARS.frame = 6200;
                free = false;
                ANI = glob.SetAni(VARS.frame);
            }
            else if (ANI == 62 && no_of_jabs > 2)
            {
                VARS.frame = 6300;
                free = false;
                ANI = glob.SetAni(VARS.frame);
            }
            else if (ANI == 63 && no_of_jabs > 3)
            {
                VARS.frame = 6400;
                free = false;
                ANI = glob.SetAni(VARS.frame);
            }
            else if (ANI == 64 && no_of_jabs > 4)
            {
                VARS.frame = 6400;
                free = false;
                ANI = glob.SetAni(VARS.frame);
            }
            else if (Cpre[1] == 1)
            {
                VARS.frame = 6100;
                free = false;
                ANI = glob.SetAni(VARS.frame);
            }
        }
        return free;
    }
    
    void COMMAND_WakeUp()
    {
        // The returns give a fixed priority: Cpre[5], then stick index 1, Chol[1], forward and
        // back.
        if (Cpre[5] == 1)
        {
            VARS.frame = 12000;
            return;
        }
        if (stickHol[1] == 1)
        {
            VARS.frame = 8500;
            return;
        }
        if (Chol[1] == 1)
        {
            VARS.frame = 8600;
            return;
        }
        if (stickHol[4] == 1)
        {
            VARS.frame = 8700;
            xspeed = ftech_speed * VARS.face * 0.9f;
            return;
        }
        if (stickHol[3] == 1)
        {
            VARS.frame = 8800;
            xspeed = btech_speed * -VARS.face * 0.9f;
            return;
        }
    }
    
    void COMMAND_Bcancle()
    {
        if (Character_ID == 0)
        {
            // Being in animation 109 re-arms the trigger to 120 on every call.
            if (glob.SetAni(VARS.frame) == 109)
            {
                SpecialLockTrigger = 120f;
            }
            if (SpecialLockTrigger > 0f && Cpre[2] == 1 && stickHol[2] == 1 && ANI == 109)
            {
                SpecialLockTrigger = 0f;
                // The trigger is cleared even when glob.timehax_on is positive, but only a
                // non-positive value sets the lock and the new frame.
                if (glob.timehax_on <= 0f)
                {
                    SpecialLock = SpecialLockPunishment;
                    VARS.frame = 10700;
                    return;
                }
            }
        }
        else if (Character_ID == 1)
        {
            if (glob.SetAni(VARS.frame) == 69)
            {
                SpecialLockTrigger = 120f;
            }
            // Besides the animation and stick differences, this branch also needs SpecialLock
            // below zero and zeroes landed_hit_impact.
            if (SpecialLockTrigger > 0f && Cpre[2] == 1 && stickHol[1] == 1 && ANI == 69 && SpecialLock < 0f)
            {
                SpecialLockTrigger = 0f;
                if (glob.timehax_on <= 0f)
                {
                    SpecialLock = SpecialLockPunishment;
                    landed_hit_impact = 0f;
                    VARS.frame = 10300;
                }
            }
        }
    }
    
    bool COMMAND_Special(bool free)
    {
        // Specials only start while SpecialLock is below zero. B_in_air comes from VARS.AirBorn,
        // while the branches below use airborn.
        if (Cpre[2] == 1 && SpecialLock < 0f)
        {
            if (VARS.AirBorn == 1)
            {
                B_in_air = true;
            }
            else
            {
                B_in_air = false;
            }
            // Checks run up, down, side, then neutral. Each air version increments its own usage
            // counter.
            if (stickHol[1] == 1)
            {
                if (stickHolANY[3] == 1)
                {
                    VARS.face = -1f * VARS.face;
                }
                if (airborn == 1)
                {
                    VARS.frame = 10400;
                    uB_used++;
                }
                else
                {
                    VARS.frame = 10300;
                }
                free = false;
                VARS.floattimer = 0f;
            }
            else if (stickHol[2] == 1)
            {
                if (stickHolANY[3] == 1)
                {
                    VARS.face = -1f * VARS.face;
                }
                if (airborn == 1)
                {
                    VARS.frame = 10800;
                    dB_used++;
                }
                else
                {
                    VARS.frame = 10700;
                }
                free = false;
                VARS.floattimer = 0f;
                // A down special stops any downward speed but keeps upward speed.
                if (yspeed < 0f)
                {
                    yspeed = 0f;
                }
            }
            else if (stickHol[3] == 1 || stickHol[4] == 1)
            {
                if (stickHolANY[3] == 1)
                {
                    VARS.face = -1f * VARS.face;
                }
                if (airborn == 1)
                {
                    VARS.frame = 11000;
                    sB_used++;
                }
                else
                {
                    VARS.frame = 10900;
                }
                free = false;
            }
            else
            {
                // The neutral special multiplies the facing by lastdir.
                VARS.face = lastdir * VARS.face;
                if (airborn == 1)
                {
                    VARS.frame = 10600;
                    B_used++;
                }
                else
                {
                    VARS.frame = 10500;
                }
                free = false;
            }
        }
        return free;
    }
    
    void COMMAND_AirAttack()
    {
        bool in_nair_cancle = false;
        // During animations 51–59 with nair_cancle set, a neutral press leaves the frame
        // unchanged.
        if (ANI >= 51 && ANI <= 59 && nair_cancle)
        {
            in_nair_cancle = true;
        }
        if (Cpre[1] == 1)
        {
            if (stickHol[1] == 1)
            {
                VARS.frame = 5300;
            }
            else if (stickHol[2] == 1)
            {
                VARS.frame = 5500;
            }
            else if (stickHol[3] == 1)
            {
                VARS.frame = 5700;
            }
            else if (stickHol[4] == 1)
            {
                VARS.frame = 5900;
            }
            else if (!in_nair_cancle)
            {
                VARS.frame = 5100;
            }
            ANI = glob.SetAni(VARS.frame);
            return;
        }
        // Chol[12]–Chol[15] start aerials without Cpre[1], mapping Chol[14] and Chol[15] to back
        // or forward through VARS.face.
        if (Chol[12] == 1)
        {
            VARS.frame = 5300;
        }
        else if (Chol[13] == 1)
        {
            VARS.frame = 5500;
        }
        else if (Chol[15] == 1 && VARS.face == -1f || Chol[14] == 1 && VARS.face == 1f)
        {
            VARS.frame = 5700;
        }
        else if (Chol[14] == 1 && VARS.face == -1f || Chol[15] == 1 && VARS.face == 1f)
        {
            VARS.frame = 5900;
        }
        ANI = glob.SetAni(VARS.frame);
    }
    
    void InteractWithOtherCharacters()
    {
        // Reset to true on each call before the per-player checks below.
        VARS.CanLedgeGrab = true;
        // This can include this character's own object if it carries the tag. Only VARS.ready and
        // a different NOf_fire_team lead to AttackEnemies.
        foreach (GameObject player in GameObject.FindGameObjectsWithTag("PLAYERS"))
        {
            CharVars w = player.GetComponent<CharVars>();
            EdgeHogCheck(player, w);
            TouchAnother(player, w);
            if (VARS.ready && w.NOf_fire_team != VARS.NOf_fire_team)
            {
                AttackEnemies(w);
            }
        }
    }
}
