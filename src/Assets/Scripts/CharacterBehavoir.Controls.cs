/*
 * Turns input into per-tick control state for a character. KeyControl fills the Chol, Cpre, Crel
 * and Cold arrays in one of two ways: from named Unity buttons and axes, or, when bot_level is
 * nonzero, from a random-driven chase of the nearest other PLAYERS object. StickControl reads the
 * analog slots 16 to 19 of Chol as KeyControl last left them, so it sees this tick's input only
 * when called after KeyControl. It turns them into per-direction hold, press, release, smash and
 * tap-timer state. DigitsAndFace picks head and hand model indices from ANI, VARS.frame and a
 * blink timer, and calls COLORIZE when any index changes; COLORIZE reapplies the palette and
 * handles the vanish effect.
 */
using UnityEngine;

public partial class CharacterBehavoir : MonoBehaviour
{
    /// <summary>
    /// For slots 1 to 7, a second named button can also set Chol[j] to 1. It only ever raises a
    /// slot, so it acts as a logical OR with the value KeyControl already read; slot 0 and slots
    /// above 7 are left untouched.
    /// </summary>
    private void Keyp1p2(int j)
    {
        // Any controller_number other than 1 gets the 2k names; KeyControl calls this only for
        // controllers 1 and 2.
        if (controller_number == 1)
        {
            if (j == 1 && Input.GetButton("A1k"))
            {
                Chol[j] = 1;
            }
            if (j == 2 && Input.GetButton("B1k"))
            {
                Chol[j] = 1;
            }
            if (j == 3 && Input.GetButton("X1k"))
            {
                Chol[j] = 1;
            }
            if (j == 4 && Input.GetButton("Y1k"))
            {
                Chol[j] = 1;
            }
            if (j == 5 && Input.GetButton("Z1k"))
            {
                Chol[j] = 1;
            }
            if (j == 6 && Input.GetButton("L1k"))
            {
                Chol[j] = 1;
            }
            if (j == 7 && Input.GetButton("Start1k"))
            {
                Chol[j] = 1;
            }
        }
        else
        {
            if (j == 1 && Input.GetButton("A2k"))
            {
                Chol[j] = 1;
            }
            if (j == 2 && Input.GetButton("B2k"))
            {
                Chol[j] = 1;
            }
            if (j == 3 && Input.GetButton("X2k"))
            {
                Chol[j] = 1;
            }
            if (j == 4 && Input.GetButton("Y2k"))
            {
                Chol[j] = 1;
            }
            if (j == 5 && Input.GetButton("Z2k"))
            {
                Chol[j] = 1;
            }
            if (j == 6 && Input.GetButton("L2k"))
            {
                Chol[j] = 1;
            }
            if (j == 7 && Input.GetButton("Start2k"))
            {
                Chol[j] = 1;
            }
        }
    }

    /// <summary>
    /// Same idea for the analog slots 16 to 19: a held key overwrites the axis-derived magnitude
    /// with full deflection 1. For example, a reading of 0.35 in slot 19 becomes 1 while Right1k is
    /// held.
    /// </summary>
    private void KeyStickp1p2(int j)
    {
        if (controller_number == 1)
        {
            if (j == 19 && Input.GetButton("Right1k"))
            {
                Chol[j] = 1;
            }
            if (j == 18 && Input.GetButton("Left1k"))
            {
                Chol[j] = 1;
            }
            if (j == 16 && Input.GetButton("Up1k"))
            {
                Chol[j] = 1;
            }
            if (j == 17 && Input.GetButton("Down1k"))
            {
                Chol[j] = 1;
            }
        }
        else
        {
            if (j == 19 && Input.GetButton("Right2k"))
            {
                Chol[j] = 1;
            }
            if (j == 18 && Input.GetButton("Left2k"))
            {
                Chol[j] = 1;
            }
            if (j == 16 && Input.GetButton("Up2k"))
            {
                Chol[j] = 1;
            }
            if (j == 17 && Input.GetButton("Down2k"))
            {
                Chol[j] = 1;
            }
        }
    }

    /// <summary>
    /// Must run once per tick before anything reads Cpre or Crel, because those flags last only
    /// until the next call. Each slot below 12 is cleared and recomputed by comparing Chol against
    /// Cold from the previous call.
    /// </summary>
    private void KeyControl()
    {
        // Human branch, taken only when bot_level is exactly 0; any other value drives the slots
        // from the bot logic further down.
        if (bot_level == 0)
        {
            for (var j = 0; j <= 19; j++)
            {
                if (j < 12)
                {
                    Cpre[j] = 0;
                    Crel[j] = 0;
                    Chol[j] = 0;
                    // Reads the base input name for this slot first; Keyp1p2 can only add to it,
                    // so either source holding the button counts as held.
                    if (Input.GetButton(Cnam[j]))
                    {
                        Chol[j] = 1;
                    }
                    if (controller_number == 1 || controller_number == 2)
                    {
                        Keyp1p2(j);
                    }
                    // A change from 0 to 1 since the previous call sets the press flag, and a
                    // change from 1 to 0 sets the release flag, each for one call only. For
                    // example, Cold 0 and Chol 1 gives Cpre 1 and Crel 0.
                    if (Chol[j] != Cold[j])
                    {
                        if (Cold[j] == 0)
                        {
                            Cpre[j] = 1;
                        }
                        else
                        {
                            Crel[j] = 1;
                        }
                    }
                    Cold[j] = Chol[j];
                }
                else
                {
                    // Slots 12 and up keep only a held value and never get press or release flags
                    // here. Slots 12 to 15 become 0 or 1 past a 0.3 dead zone, while 16 to 19 keep
                    // an analog magnitude clamped at 0.
                    Chol[j] = 0;
                    if (j == 12 && Input.GetAxis(Cnam[j]) < -0.3)
                    {
                        Chol[j] = 1;
                    }
                    if (j == 13 && Input.GetAxis(Cnam[j]) > 0.3)
                    {
                        Chol[j] = 1;
                    }
                    if (j == 14 && Input.GetAxis(Cnam[j]) < -0.3)
                    {
                        Chol[j] = 1;
                    }
                    if (j == 15 && Input.GetAxis(Cnam[j]) > 0.3)
                    {
                        Chol[j] = 1;
                    }
                    if (j == 16)
                    {
                        // Slots 16 and 18 take the negated axis and 17 and 19 the positive part.
                        // So a reading of -0.6 on Cnam[16] stores 0.6, while a reading of 0.6
                        // stores 0.
                        Chol[j] = Mathf.Max(0, -Input.GetAxis(Cnam[j]));
                    }
                    if (j == 17)
                    {
                        Chol[j] = Mathf.Max(0, Input.GetAxis(Cnam[j]));
                    }
                    if (j == 18)
                    {
                        Chol[j] = Mathf.Max(0, -Input.GetAxis(Cnam[j]));
                    }
                    if (j == 19)
                    {
                        Chol[j] = Mathf.Max(0, Input.GetAxis(Cnam[j]));
                    }

                    if (controller_number == 1 || controller_number == 2)
                    {
                        KeyStickp1p2(j);
                    }
                }
            }
            // Slot 8 is folded into slot 6 after edge detection, so code reading slot 6 also sees
            // slot 8's press, release and hold. Writing Cold[6] here carries into the next call's
            // comparison for slot 6.
            if (Cpre[8] == 1)
            {
                Cpre[6] = 1;
            }
            if (Crel[8] == 1)
            {
                Crel[6] = 1;
            }
            if (Chol[8] == 1)
            {
                Chol[6] = 1;
            }
            if (Cold[8] == 1)
            {
                Cold[6] = 1;
            }
        }
        else
        {
            // The nearest other PLAYERS object by glob.PointDistance becomes the target. If no
            // other player is closer than 999, the target stays at the bot's own position, so the
            // distance test below sees 0 and counts as near.
            var nearest = 999f;
            var nextTarget = transform.position;
            var allChars = GameObject.FindGameObjectsWithTag("PLAYERS");
            var rand = 0;
            foreach (var b in allChars)
            {
                if (b != gameObject)
                {
                    if (glob.PointDistance(transform.position.x, transform.position.y, b.transform.position.x,
                            b.transform.position.y)
                        < nearest)
                    {
                        nearest = glob.PointDistance(transform.position.x, transform.position.y,
                            b.transform.position.x, b.transform.position.y);
                        nextTarget = b.transform.position;
                    }
                }
            }
            // Integer Random.Range excludes its upper bound, so each roll here is 0 to 99. A test
            // such as rand > 95 therefore passes for 96 to 99, a 4 percent chance.
            Chol[2] = 0;

            if (nextTarget.y > transform.position.y + 1)
            {
                Chol[3] = 1;
            }
            else
            {
                Chol[3] = 0;
            }
            // Both tests use the same roll, and the second overrides the first. Rolls 89 to 99
            // force Chol[3] to 1 whatever the height test gave, and rolls 96 to 99 also clear
            // Chol[16].
            rand = Random.Range(0, 100);
            if (rand > 95)
            {
                Chol[3] = 0;
                Chol[16] = 0;
            }
            if (rand > 88)
            {
                Chol[3] = 1;
            }

            rand = Random.Range(0, 100);
            if (rand > 95)
            {
                Chol[2] = 1;
            }

            // Chol[4] is rerolled every call, so it is held on about 4 percent of ticks, and its
            // press edge comes only from 0 to 1 transitions between calls.
            if (Random.Range(0, 100) > 95)
            {
                Chol[4] = 1;
            }
            else
            {
                Chol[4] = 0;
            }

            // Within 1.5 units the bot rolls Chol[5]: rolls 81 to 99 (19 percent) on the ground, 4
            // percent when airborn is nonzero. Chol[1] is raised only when that roll fails and
            // otherwise keeps its previous value; out of range it is cleared.
            if (glob.PointDistance(nextTarget.x, nextTarget.y, transform.position.x, transform.position.y) < 1.5)
            {
                if (airborn == 0)
                {
                    if (Random.Range(0, 100) > 80)
                    {
                        Chol[5] = 1;
                    }
                    else
                    {
                        Chol[5] = 0;
                    }
                }
                else
                {
                    if (Random.Range(0, 100) > 95)
                    {
                        Chol[5] = 1;
                    }
                    else
                    {
                        Chol[5] = 0;
                    }
                }
                if (Chol[5] == 0)
                {
                    Chol[1] = 1;
                }
            }
            else
            {
                Chol[1] = 0;
            }
            // Same press and release detection as the human branch, applied to the synthesized
            // slots below 12. The j == 12 pass then runs the rest of the bot logic exactly once
            // per call, and passes 13 to 19 do nothing.
            for (var j = 0; j <= 19; j++)
            {
                if (j < 12)
                {
                    Cpre[j] = 0;
                    Crel[j] = 0;
                    if (Chol[j] != Cold[j])
                    {
                        if (Cold[j] == 0)
                        {
                            Cpre[j] = 1;
                        }
                        else
                        {
                            Crel[j] = 1;
                        }
                    }
                    Cold[j] = Chol[j];
                }
                else if (j == 12)
                {
                    // bot_mind_time counts up by glob.gamespeed. Once it exceeds
                    // bot_mind_time_max, the bot rerolls its mindset (1 for rolls 51 to 99) and
                    // restarts the count at a negative value, so a mindset persists until the
                    // count climbs back.
                    bot_mind_time += glob.gamespeed;
                    if (bot_mind_time > bot_mind_time_max)
                    {
                        bot_mind_time = Random.Range(-60, -150);
                        rand = Random.Range(0, 100);
                        if (rand > 50)
                        {
                            bot_mindset = 1;
                        }
                        else
                        {
                            bot_mindset = 0;
                        }
                    }

                    // In mindset 1, with the target more than 1 unit away in x, the bot pushes
                    // fully toward it. Otherwise, if grounded and facing away, it pushes at 0.3.
                    // That passes StickControl's 0.1 test but not its 0.3 hold test, so it gives a
                    // light touch with no hold, press or smash.
                    Chol[18] = 0;
                    Chol[19] = 0;
                    if (bot_mindset == 1 && Mathf.Abs(nextTarget.x - transform.position.x) > 1)
                    {
                        if (nextTarget.x < transform.position.x)
                        {
                            Chol[18] = 1;
                        }
                        else
                        {
                            Chol[19] = 1;
                        }
                    }
                    else if (airborn == 0 && nextTarget.x > transform.position.x && VARS.face == -1)
                    {
                        Chol[19] = 0.3f;
                    }
                    else if (airborn == 0 && nextTarget.x < transform.position.x && VARS.face == 1)
                    {
                        Chol[18] = 0.3f;
                    }
                    else
                    {
                        Chol[18] = 0;
                        Chol[19] = 0;
                    }
                    Chol[16] = 0;
                    Chol[17] = 0;
                    // A roll of 99 sets both Chol[16] and Chol[17]; 97 and 98 set only Chol[17].
                    rand = Random.Range(0, 100);
                    if (rand > 98)
                    {
                        Chol[16] = 1;
                    }
                    if (rand > 96)
                    {
                        Chol[17] = 1;
                    }
                    rand = Random.Range(0, 100);
                    // Chol[6] here and Chol[2] below are written after this loop already ran edge
                    // detection for slots under 12, so these writes produce no Cpre or Crel in
                    // this call.
                    if (rand > 99)
                    {
                        Chol[6] = 1;
                    }

                    // A target more than 2 units above overrides the random rolls and holds both
                    // Chol[16] and Chol[2].
                    if (nextTarget.y > transform.position.y + 2)
                    {
                        Chol[16] = 1;
                        Chol[2] = 1;
                    }
                    // While ANI is 92, one more roll decides. Rolls 85 to 92 give left only (slot
                    // 18), 93 to 99 right only (slot 19), 97 to 99 also hold 17, and 99 adds 16.
                    // Lower rolls leave the earlier values.
                    if (ANI == 92)
                    {
                        // recover mode
                        rand = Random.Range(0, 100);
                        if (rand > 98)
                        {
                            Chol[16] = 1;
                        }
                        if (rand > 96)
                        {
                            Chol[17] = 1;
                        }
                        if (rand > 84)
                        {
                            Chol[18] = 1;
                            Chol[19] = 0;
                        }
                        if (rand > 92)
                        {
                            Chol[18] = 0;
                            Chol[19] = 1;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns the analog slots into per-direction flags. Smash, press and release last one call
    /// each; direction 0 is cleared and timed here but its hold is never set.
    /// </summary>
    private void StickControl()
    {
        for (var j = 0; j <= 4; j++)
        {
            stickSmash[j] = 0;
            stickPre[j] = 0;
            stickRel[j] = 0;
            // stickTaptime grows by gamespeed times MySpeed, scaled by 0.5 while
            // VARS.double_speed_clock is positive and by 0.8 otherwise, and is zeroed on each
            // press. So it measures time since the last press; for example, gamespeed 1 and
            // MySpeed 1 add 0.8 per call.
            if (VARS.double_speed_clock > 0)
            {
                stickTaptime[j] += glob.gamespeed * MySpeed * 0.5f;
            }
            else
            {
                stickTaptime[j] += glob.gamespeed * MySpeed * 0.8f;
            }
            if (j == 1)
            {
                if (Chol[16] > 0.1)
                {
                    stickHolANY[j] = 1;
                }
                else
                {
                    stickHolANY[j] = 0;
                }

                // Smash is tested before stickHol is updated, so it compares against the previous
                // call's hold. Jumping from rest to 0.5 in one tick smashes; easing through 0.35
                // first sets the hold, and the later 0.5 does not smash.
                if (Chol[16] > 0.4 && stickHol[j] == 0)
                {
                    stickSmash[j] = 1;
                }
                if (Chol[16] > 0.3)
                {
                    stickHol[j] = 1;
                }
                else
                {
                    stickHol[j] = 0;
                }
            }

            if (j == 2)
            {
                if (Chol[17] > 0.1)
                {
                    stickHolANY[j] = 1;
                }
                else
                {
                    stickHolANY[j] = 0;
                }

                if (Chol[17] > 0.4 && stickHol[j] == 0)
                {
                    stickSmash[j] = 1;
                }
                if (Chol[17] > 0.3)
                {
                    stickHol[j] = 1;
                }
                else
                {
                    stickHol[j] = 0;
                }
                // Recomputed every call, so it is true only on the tick of a downward smash deeper
                // than 0.55, such as a jump from 0 to 0.6.
                if (stickSmash[j] == 1 && Chol[17] > 0.55)
                {
                    DownThroughPlatform = true;
                }
                else
                {
                    DownThroughPlatform = false;
                }
            }

            // Directions 3 and 4 depend on facing. With VARS.face 1, direction 3 reads slot 18 and
            // direction 4 reads slot 19; with -1 they swap. Any other face value makes both read
            // slot 19.
            if (j == 3)
            {
                if (VARS.face == 1)
                {
                    if (Chol[18] > 0.4 && stickHol[j] == 0)
                    {
                        stickSmash[j] = 1;
                    }
                    if (Chol[18] > 0.1)
                    {
                        stickHolANY[j] = 1;
                    }
                    else
                    {
                        stickHolANY[j] = 0;
                    }

                    if (Chol[18] > 0.3)
                    {
                        stickHol[j] = 1;
                    }
                    else
                    {
                        stickHol[j] = 0;
                    }
                }
                else
                {
                    if (Chol[19] > 0.4 && stickHol[j] == 0)
                    {
                        stickSmash[j] = 1;
                    }
                    if (Chol[19] > 0.1)
                    {
                        stickHolANY[j] = 1;
                    }
                    else
                    {
                        stickHolANY[j] = 0;
                    }

                    if (Chol[19] > 0.3)
                    {
                        stickHol[j] = 1;
                    }
                    else
                    {
                        stickHol[j] = 0;
                    }
                }
            }
            if (j == 4)
            {
                if (VARS.face == -1)
                {
                    if (Chol[18] > 0.4 && stickHol[j] == 0)
                    {
                        stickSmash[j] = 1;
                    }
                    if (Chol[18] > 0.1)
                    {
                        stickHolANY[j] = 1;
                    }
                    else
                    {
                        stickHolANY[j] = 0;
                    }

                    if (Chol[18] > 0.3)
                    {
                        stickHol[j] = 1;
                    }
                    else
                    {
                        stickHol[j] = 0;
                    }
                }
                else
                {
                    if (Chol[19] > 0.4 && stickHol[j] == 0)
                    {
                        stickSmash[j] = 1;
                    }
                    if (Chol[19] > 0.1)
                    {
                        stickHolANY[j] = 1;
                    }
                    else
                    {
                        stickHolANY[j] = 0;
                    }

                    if (Chol[19] > 0.3)
                    {
                        stickHol[j] = 1;
                    }
                    else
                    {
                        stickHol[j] = 0;
                    }
                }
            }

            // Press and release edges come from stickHol against the last call's value; a press
            // also restarts stickTaptime.
            if (stickHol[j] != stickOld[j])
            {
                if (stickOld[j] == 0)
                {
                    stickPre[j] = 1;
                    stickTaptime[j] = 0;
                }
                else
                {
                    stickRel[j] = 1;
                }
            }
            stickOld[j] = stickHol[j];
        }
    }

    /// <summary>
    /// Only four exact frame values map to their own grab pose field of w; every other frame,
    /// including values near those four, falls back to GR_face.
    /// </summary>
    private int GetGrabPoseProper(CharVars w, int frame)
    {
        if (frame == 9500)
        {
            return w.GR_normal;
        }
        if (frame == 12900) // leg
        {
            return w.GR_leg;
        }
        if (frame == 13000) // waist
        {
            return w.GR_waist;
        }
        if (frame == 13100) // shoulder
        {
            return w.GR_shoulder;
        }
        return w.GR_face;
    }

    /// <summary>
    /// Recomputes head and hand model indices every call, but repaints through COLORIZE only when
    /// one of them differs from the last values kept in the old_ fields.
    /// </summary>
    private void DigitsAndFace(int character)
    {
        var ani = ANI;
        float frame = VARS.frame;
        // The blink timer rises by gamespeed and, once above 0, resets to a random negative value
        // with head 0 for that tick. As it climbs back, above -11 up to -9 shows head 1, up to -2
        // head 2, and up to 0 head 1 again; for example, -5 gives head 2.
        VARS.head_blink += glob.gamespeed;

        VARS.model_head = 0;
        if (VARS.head_blink > 0)
        {
            VARS.head_blink = Random.Range(-50, -170);
        }
        else if (VARS.head_blink > -2)
        {
            VARS.model_head = 1;
        }
        else if (VARS.head_blink > -9)
        {
            VARS.model_head = 2;
        }
        else if (VARS.head_blink > -11)
        {
            VARS.model_head = 1;
        }

        // Per-character overrides run after the blink, so they replace its head index, and later
        // checks replace earlier ones. Only characters 0 and 1 set hand indices; other characters
        // keep their previous hand values.
        if (character == 0)
        {
            if (ani == 3)
            {
                VARS.model_head = 1;
            }
            if (ani == 2 || ani == 119)
            {
                VARS.model_head = 6;
            }
            if (glob.about(ani, 79, 81) || glob.about(ani, 83, 84) || glob.about(ani, 95, 96) ||
                glob.about(ani, 129, 131))
            {
                if (VARS.damage_total < 50)
                {
                    VARS.model_head = 3;
                }
                else
                {
                    VARS.model_head = 5;
                }
            }
            if (ani == 97)
            {
                VARS.model_head = 7;
            }
            if (glob.about(ani, 111, 112))
            {
                VARS.model_head = 2;
            }


            // Each hand takes the first matching branch of a three-way chain, defaulting to 12 for
            // the right and 22 for the left.
            if (ani == 120 || glob.about(frame, 13455, 13487) || glob.about(frame, 13355, 13387) ||
                glob.about(frame, 11729, 11799) || ani == 106 || ani == 103 || ani == 104 || glob.about(frame, 10919, 10943) ||
                glob.about(frame, 11019, 11043))
            {
                VARS.model_rhand = 10;
            }
            else if (glob.about(ani, 125, 132) || ani < 7 || ani == 67)
            {
                VARS.model_rhand = 11;
            }
            else
            {
                VARS.model_rhand = 12;
            }
            if (glob.about(frame, 13455, 13487) || glob.about(frame, 11729, 11799) || glob.about(frame, 11729, 11799) ||
                glob.about(frame, 13355, 13387) || ani == 106 || ani == 103 || ani == 104 || glob.about(frame, 10518, 10538) || glob.about(frame, 10919, 10943) ||
                glob.about(frame, 11019, 11043))
            {
                VARS.model_lhand = 20;
            }
            else if (glob.about(ani, 125, 132) || glob.about(ani, 47, 49) || ani == 108 || ani < 7 ||
                     glob.about(frame,
                         10717,
                         10733) || ani == 67)
            {
                VARS.model_lhand = 21;
            }
            else
            {
                VARS.model_lhand = 22;
            }
        }

        // For character 1 the head uses a single if-else chain, so the first match wins and the
        // blink value survives only when nothing matches; model_rhand is never set here.
        if (character == 1)
        {
            if (glob.about(frame, 11100, 11170) || glob.about(frame, 11200, 11270) || glob.about(frame, 11300, 11370) ||
                glob.about(frame, 11400, 11470
                ) || glob.about(frame, 11500, 11570) || glob.about(frame, 11600, 11670) ||
                glob.about(frame, 11700, 11170))
            {
                VARS.model_head = 6; // closed eye
            }
            else if (ani == 79 || ani == 80 || ani == 81 || ani == 83 || ani == 95 || ani == 96 ||
                     (ani >= 129 && ani <= 132))
            {
                VARS.model_head = 3; // wince
            }
            else if (ani == 84)
            {
                VARS.model_head = 4; // squint
            }
            else if (glob.about(frame, 11700, 11780))
            {
                VARS.model_head = 7; // cheer
            }
            else if (ani == 105 || ani == 106 || glob.about(frame, 10800, 10860) || (ani >= 125 && ani <= 128))
            {
                VARS.model_head = 8; // wide eyes
            }
            else if (glob.about(frame, 10900, 10943) || glob.about(frame, 11000, 11043))
            {
                VARS.model_head = 5; // zap
            }


            // tail
            if (glob.about(frame, 3900, 3933) || ani == 49 || glob.about(frame, 4100, 4128) || glob.about(frame, 6100, 6124) ||
                glob.about(frame, 6200, 6223) || glob.about(frame, 6300, 6322) || glob.about(frame, 6500, 6536) ||
                ani == 70 || ani == 71 ||
                glob.about(frame, 7200, 7226
                ) || glob.about(frame, 10100, 10148) || glob.about(frame, 10200, 10237) || glob.about(frame, 10513, 10537) ||
                glob.about(frame, 10613, 10637
                ) || glob.about(frame, 10824, 10866) || glob.about(frame, 10912, 10936) || glob.about(frame, 11012, 11036) ||
                glob.about(frame, 11100, 11170) ||
                glob.about(frame, 11200, 11270) || glob.about(frame, 11300, 11370) || glob.about(frame, 11400, 11470) ||
                glob.about(frame, 11500, 11570
                ) || glob.about(frame, 11600, 11670) || glob.about(frame, 11700, 11770))
            {
                VARS.model_lhand = 21; // thumbs up
            }
            else if (glob.about(frame, 4700, 4729) || glob.about(frame, 4800, 4821) || glob.about(frame, 4900, 4921) ||
                     ani == 125 || ani == 126 ||
                     ani == 127 || ani == 128
                     || ani == 92 || ani == 93)
            {
                VARS.model_lhand = 22; // fists
            }
            else
            {
                VARS.model_lhand = 20; // open palms
            }
        }

        // Whether or not COLORIZE runs, the old_ fields are updated afterwards, so the next call
        // compares against these values.
        if (VARS.model_head != VARS.old_head || VARS.model_rhand != VARS.old_handr || VARS.model_lhand != VARS.old_handl)
        {
            COLORIZE();
        }

        VARS.old_head = VARS.model_head;
        VARS.old_handr = VARS.model_rhand;
        VARS.old_handl = VARS.model_lhand;
    }

    /// <summary>
    /// Reapplies the palette through pallet.alt_pallet with the current head and hand indices and
    /// decides VARS.vanish for this call. It then reacts once to any change in vanish since entry.
    /// </summary>
    private void COLORIZE()
    {
        VARS.vanish_old = VARS.vanish;
        VARS.vanish = false;
        // While lifestate is -1, the last argument alternates between 0 and 1 by the sign of
        // sin(VARS.flicker), and vanish stays false.
        if (VARS.lifestate == -1) // dying
        {
            if (Mathf.Sin(VARS.flicker) > 0)
            {
                pallet.alt_pallet(VARS.model_head, VARS.model_rhand, VARS.model_lhand, MyMod, Character_ID, 0, 0, 0, 0);
            }
            else
            {
                pallet.alt_pallet(VARS.model_head, VARS.model_rhand, VARS.model_lhand, MyMod, Character_ID, 0, 0, 0, 1);
            }
        }
        else if (!(Character_ID == 1 && VARS.in_flight) || !(glob.about(VARS.frame, 5300, 5327) || glob.about(VARS.frame, 5500, 5530))) // vanish special
        {
            // Character 1 in ANI 69 before frame 6925 with positive got_grab_power vanishes too.
            // It snaps to VARS.grabpartner's position for frames strictly between 6902 and 6905,
            // so grabpartner must be set then. After 6920, got_grab_power becomes -9, which fails
            // this test on later calls.
            if (ANI == 69 && VARS.frame < 6925 && got_grab_power > 0 && Character_ID == 1)
            {
                pallet.alt_pallet(VARS.model_head, VARS.model_rhand, VARS.model_lhand, MyMod, Character_ID, 0, 0, 0, 4);
                VARS.vanish = true;
                if (VARS.frame > 6902 && VARS.frame < 6905)
                {
                    transform.position = VARS.grabpartner.transform.position;
                }

                if (VARS.frame > 6920)
                {
                    got_grab_power = -9;
                }
            }
            else
            {
                pallet.alt_pallet(VARS.model_head, VARS.model_rhand, VARS.model_lhand, MyMod, Character_ID, 0, 0, 0, 0);
            }
        }
        else
        {
            pallet.alt_pallet(VARS.model_head, VARS.model_rhand, VARS.model_lhand, MyMod, Character_ID, 0, 0, 0, 4);
            VARS.vanish = true;
            // Each call that takes this branch also sets SpecialLock to half of
            // SpecialLockPunishment.
            SpecialLock = SpecialLockPunishment * 0.5f;
        }
        // Fires on both disappearing and reappearing, since vanish was reset at entry and is
        // compared against the value saved before it; character 1 reappearing also sets floattimer
        // to -2.
        if (VARS.vanish != VARS.vanish_old)
        {
            glob.PlaySound("SFX/dash/voom", transform.position);
            glob.NeweGenericEffect(glob.FX_vanish_ring,
                transform.position, 1, -0.09f, 0.2f, 0.1f, 20, 1, 5);
            if (Character_ID == 1 && !VARS.vanish)
            {
                VARS.floattimer = -2;
            }
        }
    }
}
