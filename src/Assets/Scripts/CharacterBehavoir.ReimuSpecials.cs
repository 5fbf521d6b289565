/*
 * Fires the projectiles, sounds and effects of a character's special moves. On each call it tests
 * the animation frame against fixed frame codes with glob.CheckOneFrame, and it also tests the ANI
 * value for the looping patterns, then spawns the matching pattern. Spawn settings are passed
 * through glob fields such as PTRAIL, B_dir, B_life and FXlife, which are written just before each
 * NewBullet or Instantiate call. Several branches can fire in one call, so a grazeonly value set
 * by an earlier branch carries into later ones that do not set it.
 */
using UnityEngine;

public partial class CharacterBehavoir : MonoBehaviour
{
    void ReimuSpecialMoves(float FRAME_SPEED_ABSOLUTE)
    {
        Vector3 pos = transform.position;
        // The trail path is cleared on every call, so only the branches that set PTRAIL below
        // spawn with a trail.
        glob.PTRAIL = "";
        
        // These locals feed every NewBullet call. grazeonly starts at 3, and each move that sets
        // it overwrites it for the rest of this call.
        float _straight = 0.0f;
        int grazeonly = 3;
        float _faceforbullet = 1.3f;
        
        // While timehax_on is zero or negative, the five counters are zeroed on every call.
        if (glob.timehax_on <= 0)
        {
            VARS.COUNT_Gnb = 0;
            VARS.COUNT_Anb = 0;
            VARS.COUNT_sb = 0;
            VARS.COUNT_db = 0;
            VARS.COUNT_ub = 0;
        }
        
        // When grounded with ANI other than 7, lastdir is 1. Otherwise stickHolANY[3] gives -1 and
        // then stickHol[4] gives 1. If neither is held, lastdir keeps its old value.
        if (VARS.AirBorn == 0 && ANI != 7)
        {
            lastdir = 1;
        }
        else
        if (stickHolANY[3] == 1)
        {
            lastdir = -1;
        }
        else
        if (stickHol[4] == 1)
        {
            lastdir = 1;
        }
        
        // The special gravity limit is reset to -999 on every call.
        VARS.special_gravity_limit = -999.0f;
        
        int loopi;
        
        // Either frame code fires the same shot. Its angle -90+90*face gives 0 when face is 1 and
        // -180 when face is -1, and the spawn x is pushed 1.4 units toward the facing side.
        if ( glob.CheckOneFrame(VARS.frame , 10522 , FRAME_SPEED_ABSOLUTE , animation_condition) || glob.CheckOneFrame(VARS.frame , 10508 , FRAME_SPEED_ABSOLUTE , animation_condition) )
        {
            grazeonly = 2;
            VARS.message_to_option = 1f;
            glob.PlaySound("SFX/beam/beam" , transform.position);
            glob.NewBullet(transform.position.x+VARS.face*1.4f , transform.position.y+0.35f ,   0.3f  , -90+90*VARS.face , VARS.face , "Models/bullets/of1" , VARS , 50.0f , 9 , grazeonly , 0.4f , _faceforbullet , _straight );
        }
        
        if ( glob.CheckOneFrame(VARS.frame , 10622 , FRAME_SPEED_ABSOLUTE , animation_condition) || glob.CheckOneFrame(VARS.frame , 10608 , FRAME_SPEED_ABSOLUTE , animation_condition) )
        {
            VARS.message_to_option = 2f;
            glob.PTRAIL = "Objects/effects/Ptrail1";
            glob.PTRAIL_HEIGHT = 0.2f;
            glob.PTRAIL_LENGTH = 7.0f;
            glob.PTRAIL_TEX = Resources.Load("gfx/trail4") as Texture;
            glob.PlaySound("SFX/beam/beam" , transform.position);
            glob.NewBullet(transform.position.x+VARS.face*1.4f , transform.position.y+0.1f ,   0.5f  , -90+90*VARS.face , VARS.face , "Models/bullets/needle" , VARS , 50.0f , 0           , grazeonly , 0.6f , _faceforbullet , _straight );
        }
        
        // super ofuda / spirit sign / annon only
        if ( glob.CheckOneFrame(VARS.frame , 10921 , FRAME_SPEED_ABSOLUTE , animation_condition) || glob.CheckOneFrame(VARS.frame , 11021 , FRAME_SPEED_ABSOLUTE , animation_condition) )
        {
            // On the ground this fires three of2 bullets at -90+90*face, -90+100*face and
            // -90+80*face, which for face 1 is a 10 degree fan at 0, 10 and -10. In the air it
            // fires a single amulet with a different sound.
            if ( !B_in_air )
            {
                VARS.message_to_option = 3f;
                grazeonly = 6;
                glob.PlaySound("SFX/beam/beam2" , transform.position);
                glob.PTRAIL = "Objects/effects/Ptrail1";
                glob.PTRAIL_HEIGHT = 0.4f;
                glob.PTRAIL_LENGTH = 10.0f;
                glob.PTRAIL_TEX = Resources.Load("gfx/trail3") as Texture;
                glob.NewBullet(transform.position.x+VARS.face*1.1f , transform.position.y+0.3f , 0.5f , -90+90*VARS.face , VARS.face , "Models/bullets/of2" , VARS , 50.0f , 11 , grazeonly , 0.6f , _faceforbullet , _straight );
                glob.NewBullet(transform.position.x+VARS.face*1.1f , transform.position.y+0.3f , 0.5f , -90+100*VARS.face , VARS.face , "Models/bullets/of2" , VARS , 50.0f , 11 , grazeonly , 0.6f , _faceforbullet , _straight );
                glob.NewBullet(transform.position.x+VARS.face*1.1f , transform.position.y+0.3f , 0.5f , -90+80*VARS.face , VARS.face , "Models/bullets/of2" , VARS , 50.0f , 11 , grazeonly , 0.6f , _faceforbullet , _straight );
            }
            else
            {
                VARS.message_to_option = 4f;
                grazeonly = 5;
                glob.PlaySound("SFX/beam/beam1" , transform.position);
                glob.NewBullet(transform.position.x+VARS.face*1.4f , transform.position.y+0.35f ,   0.0f  , -90+90*VARS.face , VARS.face , "Models/bullets/amulet" , VARS , 63.0f , 10 , grazeonly , 0.4f , _faceforbullet , _straight );
            }
        }
        
        
        // fire blades
        if ( ANI == 108 )
        {
            grazeonly = 1;

            // loopi takes 10822, 10828, up to 10852, which is six frame codes, and each matching
            // one fires a mirrored pair.
            for ( loopi = 10822 ; loopi < 10858 ; loopi += 6 )
            {
                if ( glob.CheckOneFrame(VARS.frame , loopi , FRAME_SPEED_ABSOLUTE , animation_condition) )
                {
                    VARS.message_to_option = 5f;
                    
                    float newfacing;
                    // The frame code itself sets the angle. For loopi 10822, face 1 and faceold 1,
                    // newfacing is -21644-90 = -21734. The bullet then spawns one unit from the
                    // character along newfacing+90 degrees.
                    newfacing = - ( loopi ) * 2 * VARS.face  - faceold * 90 ;
                    
                    glob.NewBullet(transform.position.x+Mathf.Cos((newfacing+90)*Mathf.Deg2Rad) , transform.position.y+Mathf.Sin((newfacing+90)*Mathf.Deg2Rad) , 0.2f , 90+newfacing , VARS.face , "Models/bullets/of3" , VARS , 40.0f , 8 , grazeonly , 0.5f , _faceforbullet , _straight );
                    
                    // This second bullet uses the opposite sign of the same term and passes 23
                    // instead of 40 in the eighth argument.
                    newfacing = ( loopi ) * 2 * VARS.face  - faceold * -90 ;
                    
                    glob.NewBullet(transform.position.x+Mathf.Cos((newfacing+90)*Mathf.Deg2Rad) , transform.position.y+Mathf.Sin((newfacing+90)*Mathf.Deg2Rad) , 0.2f , 90+newfacing , VARS.face , "Models/bullets/of3" , VARS , 23.0f , 8 , grazeonly , 0.5f , _faceforbullet , _straight );
                }
            }
        }

        if ( glob.CheckOneFrame(VARS.frame , 12816 , FRAME_SPEED_ABSOLUTE , animation_condition) )
        {
            grazeonly = 8;

            // This shot uses pos, which was captured at the start of the call. Its angle and
            // facing come from faceold instead of VARS.face.
            glob.NewBullet(pos.x,pos.y+0.7f,0.1f,-90+90*faceold,faceold,"Models/Bullets/Blank_Bullet",VARS,130.0f,0,grazeonly,2.2f,_faceforbullet,_straight);
        }

        // The owner is set here, after the bullet calls above and before the effect instantiations
        // below.
        glob.owner = VARS;
        
        // fantasy seal
        if ( glob.CheckOneFrame(VARS.frame , 11918 , FRAME_SPEED_ABSOLUTE , animation_condition) )
        {

            glob.PlaySound("SFX/beam/burst1" , transform.position);
            
            // B_dir is in radians, so 0 and then PI gives two options launched in opposite
            // directions. It must be written before each Instantiate.
            glob.B_dir = 0;
            
            Instantiate(glob.FX_REIOPTION, pos, Quaternion.identity);
            
            glob.B_dir = Mathf.PI;
            
            Instantiate(glob.FX_REIOPTION, pos, Quaternion.identity);

        }
        
        // final on the bounce on the ground.
        
        
        if ( glob.CheckOneFrame(VARS.frame , 13379 , FRAME_SPEED_ABSOLUTE , animation_condition) || glob.CheckOneFrame(VARS.frame , 13479 , FRAME_SPEED_ABSOLUTE , animation_condition) )
        {
            // fix bug where fantasy heaven bomb is in progress.
            VARS.fantasy_heavens_bullet = 0;
            // Both fantasy heavens fields are cleared before the final burst starts.
            VARS.fantasy_heavens = 0;
            
            glob.PlaySound("SFX/beam/burst1" , transform.position);

            int loopfinal_seal = 1;
            // The step is 2π/7 and the bound is just under 2π, so loopr runs 0, 0.898, and on up
            // to 5.386. That spawns seven effects evenly around a circle, each with B_life
            // numbered 1 through 7.
            for ( float loopr = 0 ; loopr < 6.1831856f ; loopr += 0.8975979f , loopfinal_seal++ )
            {
                glob.B_life = loopfinal_seal;
                glob.B_dir = loopr;
                Instantiate(glob.FX_REIFINAL, pos, Quaternion.identity);
            }
            
            
        }
        
        if ( ANI == 117 )
        {
            grazeonly = 4;
            int loopi2;
            // loopi2 covers 11736 to 11772 in steps of 4, which is ten frame codes.
            for ( loopi2 = 11736 ; loopi2 < 11774 ; loopi2 += 4 )
            {
                if ( glob.CheckOneFrame(VARS.frame, loopi2 , FRAME_SPEED_ABSOLUTE , animation_condition) )
                {
                    // For face 1 and loopi2 11736, offsetf starts at -105624 and the second loop
                    // adds 360 until the value reaches 0 or more, giving 216. That makes the
                    // bullet angle -90-216 = -306. glob.FXface is set to 1 whenever either wrap
                    // loop runs at least once.
                    float offsetf = (- loopi2 * 9 * ( VARS.face ));
    
                    for ( ; offsetf > 360 ; offsetf -= 360 )
                    {
                        glob.FXface = 1;
                    }
                    for ( ; offsetf < 0 ; offsetf += 360 )
                    {
                        glob.FXface = 1;
                    }
                    
                    float R = Random.Range(0, 100);
                    if ( R < 33.0f )
                    {
                        glob.FXlife = 0;
                    }
                    else
                    if ( R < 66.0f )
                    {
                        glob.FXlife = 1;
                    }
                    else
                    {
                        glob.FXlife = 2;
                    }
                    glob.PlaySound("SFX/beam/p2" , transform.position);
                    // The frame code fixes FXlife: 11736, 11748, 11760 and 11772 give 0, while
                    // 11740, 11752 and 11764 give 1. The remaining codes give 2, so across the ten
                    // frames FXlife cycles 0, 1, 2.
                    switch ( loopi2 )
                    {
                        case 11736:
                        case 11748:
                        case 11760:
                        case 11772:
                            glob.FXlife = 0;
                        break;
                        
                        case 11740:
                        case 11752:
                        case 11764:
                        case 11776:
                            glob.FXlife = 1;
                        break;
                        
                        default:
                            glob.FXlife = 2;
                        break;
                    }
                    
                    glob.NewBullet(pos.x,pos.y+0.2f,0.3f,-90 - offsetf , VARS.face , "Models/bullets/orb1" , VARS , 250f , 13 , grazeonly , 0.5f , _faceforbullet , _straight );
                }
            }
            
            
        }
        if ( ANI == 118 )
        {
            int loopi2;
            // loopi2 covers 11828 to 11876 in steps of 4, which is thirteen frame codes, and this
            // branch uses whatever grazeonly holds at this point.
            for ( loopi2 = 11828 ; loopi2 < 11879 ; loopi2 += 4 )
            {
                if ( glob.CheckOneFrame(VARS.frame, loopi2 , FRAME_SPEED_ABSOLUTE , animation_condition) )
                {
                    // gravityadd swings between -60 and 60 degrees with the frame, so the pair
                    // opens and closes over the move.
                    float gravityadd = 60 * Mathf.Sin( VARS.frame * 0.2f);
                    glob.PlaySound("SFX/beam/beam" , transform.position);
                    // Offsets -4, 0 and 4 give three lanes, each firing an of5 bullet and an of1
                    // bullet mirrored by ±gravityadd. The outer lanes pass 0.26 in the third
                    // argument instead of 0.3.
                    for ( int gravitadd = -4 ; gravitadd <= 4 ; gravitadd += 4 )
                    {
                        glob.NewBullet(pos.x,pos.y-0.9f,0.3f - Mathf.Abs(gravitadd) * 0.01f ,gravitadd-90 + gravityadd * VARS.face,VARS.face,"Models/bullets/of5",VARS,50f,0,grazeonly,0.6f,_faceforbullet,_straight);
                        glob.NewBullet(pos.x,pos.y-0.9f,0.3f - Mathf.Abs(gravitadd) * 0.01f ,gravitadd-90 - gravityadd * VARS.face,VARS.face,"Models/bullets/of1",VARS,50f,0,grazeonly,0.6f,_faceforbullet,_straight);
                    }
                }
            }
            
            
        }
        
    }
}
