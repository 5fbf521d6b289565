/*
 * Runs one character's per-step movement, animation-frame and input pipeline in Unity. FixedUpdate
 * is the hub: it sets the speed factor, reads input, advances VARS.frame, sends control to the
 * COMMAND_ handlers the current animation allows, then fires frame-keyed effects, applies gravity
 * and ground checks, and writes the rigidbody velocity. Update runs per rendered frame and places,
 * rotates and samples the model from that state. VARS is shared with other code, so fields such as
 * AirBorn, face, frame and di_angle are both read and published here. NewAni and NewMovementType
 * fill the parallel lookup tables the pipeline indexes.
 */
using UnityEngine;

public partial class CharacterBehavoir :  MonoBehaviour
{
	/// <summary>
	/// Effects keyed to exact VARS.frame values, split by character id, then shared jump and
	/// wall-kick impulses. Float equality means an effect fires only on a step where the frame
	/// lands exactly on that value.
	/// </summary>
	private void OneFrameEffects(int character, CharVars w)
	{
		if (character == 0)
		{
			// Reference comparison. The call from FixedUpdate passes VARS itself, so other is
			// false there.
			bool other = w != VARS;
			if (VARS.frame == 12200f)
			{
				this.xspeed = 0f;
				this.yspeed = 0f;
				if (other)
				{
					w.in_enemy_arms = false;
				}
			}
			if (VARS.frame == 12300f)
			{
				this.yspeed = Mathf.Max(6f, this.yspeed);
			}
			if (VARS.frame == 12400f)
			{
				this.xspeed = 4f * VARS.face;
				this.yspeed = 16f;
			}
			if (VARS.frame == 6500f || VARS.frame == 6600f || VARS.frame == 6700f || VARS.frame == 6800f || VARS.frame == 5100f)
			{
				this.PlayVoice(3, 4, 5);
			}
			if (VARS.frame == 10900f || VARS.frame == 11000f)
			{
				this.PlayVoice(11, 5, 10);
			}
			if (VARS.frame == 5900f || VARS.frame == 5500f || VARS.frame == 6900f || VARS.frame == 5300f)
			{
				this.PlayVoice(5, 11, 10);
			}
			if (VARS.frame == 4800f)
			{
				this.xspeed = 12f * this.runspeedratio * VARS.face;
			}
		}
		else if (character == 1)
		{
			// Frame windows are tested with glob.about; within each window the change repeats
			// every step, scaled by gamespeed where written so.
			if (glob.about(VARS.frame, 12200, 12229) && this.yspeed < 2f)
			{
				this.yspeed += 1f * glob.gamespeed;
			}
			if (VARS.frame == 12300f)
			{
				this.yspeed = Mathf.Max(9f, this.yspeed);
				this.xspeed = 0f;
			}
			if (glob.about(VARS.frame, 12334, 12337))
			{
				this.xspeed = VARS.face * 3f;
				this.yspeed = 10f;
			}
			if (VARS.frame == 12400f)
			{
				this.xspeed = 4f * VARS.face;
				this.yspeed = 8f;
			}
			if (glob.about(VARS.frame, 12410, 12428))
			{
				this.yspeed -= 0.5f * glob.gamespeed;
			}
			if (glob.about(VARS.frame, 12428, 12431))
			{
				this.xspeed = VARS.face * 3f;
				this.yspeed = 10f;
			}
			if (VARS.frame == 7200f)
			{
				this.xspeed = 13f * this.faceold;
			}
		}
		// True only when the frame is exactly 100 times its animation index. On that step face is
		// multiplied by the animation's turning property, painset is re-rolled in 0–10 and both
		// cancel flags are cleared.
		if (100 * glob.SetAni(VARS.frame) == VARS.frame)
		{
			VARS.face *= this.ani_turningproperties[glob.SetAni(VARS.frame)];
			VARS.painset = Random.Range(0f, 10f);
			this.air_attack_jump_cancle = false;
			this.nair_cancle = false;
		}
		// Animation 32 falls back to frame 5000 when not in flight, unless it is on frame 4200.
		if (this.ANI == 32 && !VARS.in_flight && VARS.frame != 4200f)
		{
			VARS.frame = 5000f;
		}
		if (this.yspeed > 0f)
		{
			this.gravfraction = 1f;
		}
		// Touching ground refills double jumps and wall-jump energy and restores full gravity.
		if (this.airborn == 0)
		{
			this.doublejumps = this.doublejumpsmax;
			this.use_fast_fall = false;
			this.gravfraction = 1f;
			this.walljump_energy = 1f;
		}
		// Wall kick pushes away from the wall: with wallface 1 the xspeed becomes -walljump_run,
		// and face follows the new sign.
		if (VARS.frame == 2900f)
		{
			glob.PlaySound("SFX/dash/wallkick", this.transform.position);
			this.xspeed = -Mathf.Sign(this.wallface) * this.walljump_run;
			this.yspeed = this.walljump_raise * this.walljump_energy;
			VARS.face = Mathf.Sign(this.xspeed);
		}
		if (VARS.frame == 800f || VARS.frame == 900f)
		{
			glob.PlaySound("SFX/wiff1", this.transform.position);
			if (this.short_hopping)
			{
				this.yspeed = this.hoppow;
			}
			else
			{
				this.yspeed = this.jumppow;
			}
		}
		if (VARS.frame == 1100f || VARS.frame == 1200f)
		{
			glob.PlaySound("SFX/wiff1", this.transform.position);
			this.yspeed = this.doublejumppow;
			this.jump_buffer_input = false;
			// Effect spawns at the feet, half the height below the body centre.
			Object.Instantiate(glob.OBAIRJUMP, new Vector3(this.transform.position.x, this.transform.position.y - this.height * 0.5f, this.transform.position.z), this.transform.rotation);
		}
	}

	/// <summary>
	/// Each physics step runs in a fixed order. Later steps read what earlier ones wrote (ANI,
	/// free, airborn, positionprevious), so moving calls around changes behaviour.
	/// </summary>
	private void FixedUpdate()
	{
		VARS.message_to_option = 0f;
		// Special-move use counts reset whenever the published AirBorn is not 1. Update forces
		// AirBorn to 1 in the ledge animations, so hanging on a ledge does not reset them.
		if (VARS.AirBorn != 1)
		{
			this.B_used = 0;
			this.uB_used = 0;
			this.dB_used = 0;
			this.sB_used = 0;
		}
		// ANI here is still the value Update set, because it is refreshed further down. Holding
		// animation 40 builds block_lock; after more than 120 units of gamespeed it flashes,
		// grants a 100-unit grace period and jumps to frame 3918.
		if (this.ANI == 40)
		{
			this.block_lock += glob.gamespeed;
			if (this.block_lock > 120f)
			{
				glob.NeweGenericEffect(glob.FX_flash2, this.transform.position, 1f, -0.02f, 0.5f, 0.3f, 6f, 1, 5f);
				glob.PlaySound("sfx/beam/beam4", this.transform.position);
				VARS.graceperiod = 100f;
				VARS.frame = 3918f;
			}
		}
		else if (this.ANI == 39)
		{
			this.block_lock -= glob.gamespeed;
		}
		else
		{
			this.block_lock = 0f;
		}
		this.DigitsAndFace(this.Character_ID);
		// Both locks count down by gamespeed with no floor, so they go negative.
		this.SpecialLock -= glob.gamespeed;
		this.SpecialLockTrigger -= glob.gamespeed;
		// MySpeed is chosen by priority: time freeze, then time stop without antitimehax, then
		// landing impact (0.1, a tenth speed), then jitter; otherwise full speed 1.
		if (VARS.frozen_in_time > 0f)
		{
			this.MySpeed = 0f;
		}
		else if (glob.timehax_on > 0f && VARS.antitimehax <= 0f)
		{
			this.MySpeed = 0f;
		}
		else if (this.landed_hit_impact < 0f)
		{
			this.MySpeed = 0.1f;
		}
		else if (VARS.jitter < 0f)
		{
			this.MySpeed = 0f;
			if (VARS.grabbing)
			{
				VARS.grabtime = -1f;
			}
		}
		else
		{
			this.MySpeed = 1f;
			VARS.slide_di = false;
		}
		// VARS.MySpeed is stored before the double-speed raise, so other readers see 1, not 1.5.
		VARS.MySpeed = this.MySpeed;
		// Only full speed is raised: 0.1 or 0 stay as they are.
		if (VARS.double_speed_clock > 0f && this.MySpeed > 0.5)
		{
			this.MySpeed = 1.5f;
		}
		if (this.landed_hit_impact >= 0f)
		{
			// -999.1235 is the "nothing pending" sentinel. A queued speed is applied once and the
			// sentinel is written back.
			if (VARS.xspeedbump != -999.1235f)
			{
				this.xspeed = VARS.xspeedbump;
				VARS.xspeedbump = -999.1235f;
			}
			if (VARS.yspeedbump != -999.1235f)
			{
				this.yspeed = VARS.yspeedbump;
				VARS.yspeedbump = -999.1235f;
			}
		}
		// jitter, stopstun and landed_hit_impact are timers: setting one negative starts a freeze
		// that ends when it climbs back past zero.
		VARS.jitter += glob.gamespeed;
		VARS.stopstun += glob.gamespeed;
		this.landed_hit_impact += glob.gamespeed;
		this.InteractWithOtherCharacters();
		if (glob.gamespeed != 0f && this.MySpeed != 0f)
		{
			// Key input is skipped while the game or this character is stopped.
			this.KeyControl();
		}
		this.StickControl();
		this.ANI = glob.SetAni(VARS.frame);
		this.animation_condition = glob.AnimationCondition(this.ANI, this.stickHolANY[1], this.stickHolANY[2], this.stickHolANY[3], this.stickHolANY[4]);
		// Animation rate multiplier. Short hops play animations 8 and 9 at hopanispeed, and
		// everything is scaled by MySpeed; during landing impact that is 0.1, a tenth of normal
		// rate.
		float speed_multiplyer = 1f;
		if (this.short_hopping && (this.ANI == 8 || this.ANI == 9))
		{
			speed_multiplyer = this.hopanispeed;
		}
		speed_multiplyer *= this.MySpeed;
		if (glob.gamespeed > 0f)
		{
			this.MidFrameExceptions(speed_multiplyer, this.Character_ID);
		}
		if (this.ANI == 79 || this.ANI == 80)
		{
			speed_multiplyer = 0f;
			// Pain animations 79 and 80 advance through AllCameras.PainFrame instead of the
			// table-driven FrameAnimate.
			VARS.frame = AllCameras.PainFrame(VARS.AirBorn, VARS.frame, VARS.jitter, VARS.stopstun, VARS.damage_frame_speed * glob.gamespeed * this.MySpeed, this.airborn);
		}
		else if (!glob.about(VARS.frame, this.air_block_frame, this.air_block_frame + 2) || (glob.about(VARS.frame, this.air_block_frame, this.air_block_frame + 2) && this.Chol[6] == 0f))
		{
			// Inside the air-block window, holding key 6 stops the frame from advancing.
			VARS.frame = glob.FrameAnimate(VARS.frame, this.ani_speed[this.ANI] * speed_multiplyer, this.ani_end[this.ANI], this.ani_endgo[this.ANI], this.animation_condition);
		}
		bool free = false;
		// free means the current animation has passed its freedom frame and may be interrupted by
		// any command.
		if (VARS.frame > this.ani_freedomframe[glob.SetAni(VARS.frame)])
		{
			free = true;
		}
		else if (this.ANI == 81 && VARS.stopstun > 0f)
		{
			free = true;
		}
		if (VARS.pummel_block > 20f || this.ANI == 126)
		{
			if (this.Cpre[1] == 1f || this.Cpre[6] == 1f)
			{
				VARS.pummel_block = 0f;
			}
		}
		// Several COMMAND_ handlers return an updated free, and each later handler sees that
		// value, so the call order acts as a priority list.
		free = this.COMMAND_FinalSmash(free);
		this.COMMAND_SMASH_TEST();
		// A nonzero ani_options code gates which commands may run even when not free; the handlers
		// below check specific codes.
		if (this.ani_options[glob.SetAni(VARS.frame)] != 0 || free)
		{
			if (VARS.stock > 0)
			{
				// jumpgrab is held at 999 on the ground and only counts down in the air once
				// something has lowered it below 999. Air attacks need it still at 999 or an
				// air_grab_bonus.
				if (this.airborn == 0)
				{
					VARS.jumpgrab = 999f;
				}
				else if (VARS.jumpgrab < 999f)
				{
					VARS.jumpgrab -= glob.gamespeed;
				}
				if (this.ani_options[glob.SetAni(VARS.frame)] == 1 || (free && this.airborn == 0))
				{
					this.COMMAND_Taunt();
				}
				if (this.ani_options[glob.SetAni(VARS.frame)] == 14)
				{
					this.COMMAND_throw();
				}
				if (this.ani_options[glob.SetAni(VARS.frame)] == 1 || free)
				{
					this.COMMAND_Walk();
				}
				if (this.air_attack_jump_cancle || this.ani_options[glob.SetAni(VARS.frame)] == 7 || this.ani_options[glob.SetAni(VARS.frame)] == 8 || this.ani_options[glob.SetAni(VARS.frame)] == 1 || this.ani_options[glob.SetAni(VARS.frame)] == 2 || free)
				{
					this.COMMAND_Jump();
				}
				if (this.ani_options[glob.SetAni(VARS.frame)] == 10 || this.ani_options[glob.SetAni(VARS.frame)] == 1 || this.ani_options[glob.SetAni(VARS.frame)] == 2 || free)
				{
					this.COMMAND_Fly();
				}
				if (this.ani_options[glob.SetAni(VARS.frame)] == 1 || free)
				{
					this.COMMAND_Duck();
				}
				if (this.ani_options[glob.SetAni(VARS.frame)] == 1 || this.ani_options[glob.SetAni(VARS.frame)] == 7 || free)
				{
					free = this.COMMAND_Block(free);
				}
				if ((this.ani_options[glob.SetAni(VARS.frame)] == 7 || this.ani_options[glob.SetAni(VARS.frame)] == 1 || free) && VARS.antitimehax <= 0f)
				{
					free = this.COMMAND_Grab(free);
				}
				if (this.ani_options[glob.SetAni(VARS.frame)] == 6)
				{
					this.COMMAND_LEDGE();
				}
				// While antitimehax is positive, air attacks, smashes, tilts and jabs are
				// withheld.
				if (VARS.antitimehax <= 0f)
				{
					if (this.nair_cancle || this.ani_options[glob.SetAni(VARS.frame)] == 1 || free)
					{
						if (this.airborn == 1)
						{
							if (VARS.jumpgrab == 999f || VARS.air_grab_bonus)
							{
								this.COMMAND_AirAttack();
							}
						}
					}
					if ((this.ani_options[glob.SetAni(VARS.frame)] == 1 || this.ani_options[glob.SetAni(VARS.frame)] == 7 || free) && this.airborn == 0)
					{
						free = this.COMMAND_Smash(free);
					}
					// Tilts and jabs are also withheld while key 6 is held.
					if (this.Chol[6] == 0f)
					{
						if (this.ani_options[glob.SetAni(VARS.frame)] == 8 || this.ani_options[glob.SetAni(VARS.frame)] == 4 || ((this.ani_options[glob.SetAni(VARS.frame)] == 1 || free) && this.airborn == 0))
						{
							free = this.COMMAND_Tilt(free);
						}
						if ((this.ani_options[glob.SetAni(VARS.frame)] == 8 || this.ani_options[glob.SetAni(VARS.frame)] == 1 || free) && this.airborn == 0)
						{
							free = this.COMMAND_Jab(free);
						}
					}
				}
				if (this.ani_options[glob.SetAni(VARS.frame)] == 1 || free)
				{
					free = this.COMMAND_Special(free);
				}
				if (VARS.antitimehax <= 0f && this.ani_options[glob.SetAni(VARS.frame)] == 13)
				{
					this.COMMAND_WakeUp();
				}
			}
		}
		// Buffers are only updated while not free, so input given during an animation is kept for
		// when it ends. runbuffer latches on a stick smash and clears only when the stick is
		// released.
		if (!free)
		{
			if (this.stickSmash[4] == 1)
			{
				this.runbuffer = true;
			}
			else if (this.stickHol[4] == 0)
			{
				this.runbuffer = false;
			}
			if (this.Chol[3] == 1f && glob.SetAni(VARS.frame) != 7)
			{
				this.jumpbuffer = true;
			}
			else
			{
				this.jumpbuffer = false;
			}
		}
		// During animation 40 the held stick directions are mirrored into the roll and dodge
		// buffers.
		if (this.ANI == 40)
		{
			if (this.stickHol[4] == 1)
			{
				this.Frollbuffer = true;
			}
			else
			{
				this.Frollbuffer = false;
			}
			if (this.stickHol[3] == 1)
			{
				this.Brollbuffer = true;
			}
			else
			{
				this.Brollbuffer = false;
			}
			if (this.stickHol[2] == 1)
			{
				this.dodgebuffer = true;
			}
			else
			{
				this.dodgebuffer = false;
			}
		}
		if (this.stickHol[2] == 1 && VARS.AirBorn == 0)
		{
			VARS.CROUCH_CANCLE = true;
		}
		else
		{
			VARS.CROUCH_CANCLE = false;
		}
		if (VARS.floattimer <= 0f && this.ani_options[glob.SetAni(VARS.frame)] != 0)
		{
			this.COMMAND_Fall();
		}
		if (this.ANI == 71 || this.ANI == 74 || this.ANI == 77)
		{
			free = this.COMMAND_SmashRelease(free);
		}
		this.COMMAND_Tech();
		this.COMMAND_Bcancle();
		if (glob.gamespeed > 0f)
		{
			// Frame-keyed impulses run before GeneralMovementSystem, so a jump speed set this step
			// is already subject to gravity in the same step.
			this.OneFrameEffects(this.Character_ID, VARS);
		}
		this.GeneralMovementSystem();
		// LandSlip reads airborn as just recomputed by GeneralMovementSystem to pick the landing
		// frame.
		VARS.frame = glob.LandSlip(this.airborn, this.ani_runstandfall[glob.SetAni(VARS.frame)], this.ani_canland[glob.SetAni(VARS.frame)], this.ani_whenlandgoto[glob.SetAni(VARS.frame)], VARS.frame);
		this.DynamicMove();
		// SetOLDvalues must follow movement so the old values describe this finished step.
		// positionprevious is then taken for the next DynamicMove edge test.
		this.SetOLDvalues();
		this.positionprevious = this.rigidbody.transform.position.x;
		if (VARS.ready)
		{
			this.HitBoxes(this.Character_ID);
		}
		// Animations 99–103 report the waist bone as the look point instead of the body origin.
		if (this.ANI >= 99 && this.ANI <= 103)
		{
			Vector3 position = this.MyMod.transform.Find(glob.bone_waist).position;
			VARS.my_look_x = position.x;
			VARS.my_look_y = position.y;
		}
		else
		{
			VARS.my_look_x = this.transform.position.x;
			VARS.my_look_y = this.transform.position.y;
		}
		// Blade trail endpoints follow the knife bones every step for character 0, but a trail is
		// only activated inside the listed frame ranges.
		if (glob.gamespeed > 0f && this.Character_ID == 0)
		{
			Transform bone = this.MyMod.transform.Find(glob.bone_knifeR);
			this.BladeTrail1.p1 = bone.position;
			bone = this.MyMod.transform.Find(glob.bone_knifetipR);
			this.BladeTrail1.p2 = bone.position;
			if (glob.InRange(VARS.frame, 9314, 9335) || glob.InRange(VARS.frame, 8604, 8626) || glob.InRange(VARS.frame, 7803, 7814) || glob.InRange(VARS.frame, 7505, 7516) || glob.InRange(VARS.frame, 7201, 7226) || glob.InRange(VARS.frame, 6814, 6832) || glob.InRange(VARS.frame, 6519, 6535) || glob.InRange(VARS.frame, 6307, 6319) || glob.InRange(VARS.frame, 6205, 6225) || glob.InRange(VARS.frame, 5913, 5929) || glob.InRange(VARS.frame, 5313, 5325) || glob.InRange(VARS.frame, 5714, 5726) || glob.InRange(VARS.frame, 5800, 5807))
			{
				this.BladeTrail1.Activated();
			}
			if (glob.InRange(VARS.frame, 6420, 6437) || glob.InRange(VARS.frame, 6453, 6465))
			{
				this.BladeTrail1.Activated();
			}
			bone = this.MyMod.transform.Find(glob.bone_knifeL);
			this.BladeTrail2.p1 = bone.position;
			bone = this.MyMod.transform.Find(glob.bone_knifetipL);
			this.BladeTrail2.p2 = bone.position;
			if (glob.InRange(VARS.frame, 7514, 7524) || glob.InRange(VARS.frame, 6917, 6930) || glob.InRange(VARS.frame, 6108, 6121) || glob.InRange(VARS.frame, 5913, 5929) || glob.InRange(VARS.frame, 5313, 5325) || glob.InRange(VARS.frame, 5725, 5739))
			{
				this.BladeTrail2.Activated();
			}
			if (glob.InRange(VARS.frame, 6403, 6420) || glob.InRange(VARS.frame, 6439, 6442))
			{
				this.BladeTrail2.Activated();
			}
		}
	}

	/// <summary>
	/// Per rendered frame: places and rotates the model from the state FixedUpdate left, and
	/// publishes AirBorn and LedgeGrabbing.
	/// </summary>
	private void Update()
	{
		// The pair of circle objects is destroyed once, when the clock flag drops; hasgcirc stops
		// a second destroy.
		if (!VARS.CIRCtimeclockdown && this.hasgcirc)
		{
			this.hasgcirc = false;
			Object.Destroy(this.gcirc1.gameObject);
			Object.Destroy(this.gcirc2.gameObject);
		}
		float shake = 0f;
		if (VARS.jitter < 0f)
		{
			shake = Random.Range(-0.2f, 0.2f);
		}
		// A frozen frame in pain animations 79 and 80 uses a smaller shake, replacing the jitter
		// shake.
		if (VARS.frame == this.oldframe && VARS.stopstun <= 0f && (this.ANI == 79 || this.ANI == 80))
		{
			shake = Random.Range(-0.1f, 0.1f);
		}
		// Samples the animation clip at a time derived from the frame, with frame 1 at time 0.
		this.MyMod.gameObject.animation[glob.t].time = (VARS.frame - 1f) * glob.f;
		if (this.airborn == 1)
		{
			this.MyMod.transform.position = new Vector3(this.transform.position.x + shake, this.transform.position.y + this.mymodY, this.transform.position.z);
		}
		else
		{
			// On the ground the model is raised by |ModelRot|×0.0088, so a slope tilt of 10
			// degrees lifts it 0.088.
			this.MyMod.transform.position = new Vector3(this.transform.position.x + shake, this.transform.position.y + this.mymodY + Mathf.Abs(this.ModelRot * 0.0088f), this.transform.position.z);
		}
		this.SetGrabBone();
		// A held character is drawn at the grabber's grab bone. The listed animations keep their
		// own height and take only x and z from it.
		if (VARS.grabbed && VARS.in_enemy_arms)
		{
			if (this.ANI == 95 || this.ANI == 96 || this.ANI == 97 || this.ANI == 125 || this.ANI == 126 || this.ANI == 127)
			{
				this.MyMod.transform.position = new Vector3(VARS.grabpartner.grabposition.x, this.mymodY + this.transform.position.y, VARS.grabpartner.grabposition.z);
			}
			else
			{
				this.MyMod.transform.position = VARS.grabpartner.grabposition;
			}
			this.MyMod.transform.rotation = VARS.grabpartner.grabrotation;
		}
		else if (this.ANI == 81)
		{
			// Animation 81 pitches the model along its velocity: atan2(xspeed·face, yspeed) in
			// degrees, so equal forward and upward speed gives 45.
			this.MyMod.transform.eulerAngles = new Vector3(Mathf.Rad2Deg * Mathf.Atan2(this.xspeed * VARS.face, this.yspeed), 90f * VARS.face, 0f);
		}
		else
		{
			this.MyMod.transform.eulerAngles = new Vector3(this.ModelRot, 90f * VARS.face, 0f);
		}
		// The physics root is kept unrotated; all visible rotation lives on the model.
		this.transform.rotation = Quaternion.AngleAxis(0f, Vector3.forward);
		this.ANI = glob.SetAni(VARS.frame);
		VARS.AirBorn = this.airborn;
		// Ledge animations 33–38 and animations 44–46 are published as airborne whatever the
		// ground check found.
		if ((this.ANI >= 44 && this.ANI <= 46) || (this.ANI >= 33 && this.ANI <= 38))
		{
			VARS.AirBorn = 1;
		}
		if (this.ANI >= 33 && this.ANI <= 37)
		{
			VARS.LedgeGrabbing = true;
		}
		else
		{
			VARS.LedgeGrabbing = false;
		}
	}

	/// <summary>
	/// Writes one movement profile into the parallel physics arrays. ani_movementtype maps each
	/// animation to one of these indexes.
	/// </summary>
	private void NewMovementType(int index, float xlim, float xdrain, float grav, float gravlim, float ydrain, float xfric, float yfric)
	{
		this.xspeedlimit[index] = xlim;
		this.xspeeddrain[index] = xdrain;
		this.Grav[index] = grav;
		this.GravLimit[index] = gravlim;
		this.yspeeddrain[index] = ydrain;
		this.xspeedfriction[index] = xfric;
		this.yspeedfriction[index] = yfric;
	}

	/// <summary>
	/// The table slot is glob.SetAni(LastFrame), so LastFrame must map to the animation being
	/// defined. A second call for the same slot overwrites the first.
	/// </summary>
	private void NewAni(int LastFrame, string AniName, float Speed, int FrameGoTo, int RunStandFall, int CanLand, int WhenLandGoTo, int Options, int FreedomFrame, int MovementType, int TurningProperties, int CanFallOffEdge)
	{
		int ani = glob.SetAni(LastFrame);
		this.ani_end[ani] = LastFrame;
		this.ani_speed[ani] = Speed;
		this.ani_endgo[ani] = FrameGoTo;
		this.ani_runstandfall[ani] = RunStandFall;
		this.ani_canland[ani] = CanLand;
		this.ani_whenlandgoto[ani] = WhenLandGoTo;
		this.ani_options[ani] = Options;
		this.ani_freedomframe[ani] = FreedomFrame;
		this.ani_movementtype[ani] = MovementType;
		this.ani_turningproperties[ani] = TurningProperties;
		this.ani_canfalloffedge[ani] = CanFallOffEdge;
	}

	/// <summary>
	/// Resets one key's held, pressed, released and previous values.
	/// </summary>
	private void NewKey(int index)
	{
		this.Chol[index] = 0f;
		this.Cpre[index] = 0f;
		this.Crel[index] = 0f;
		this.Cold[index] = 0f;
	}

	private void NewStick(int index)
	{
		this.stickHolANY[index] = 0;
		this.stickHol[index] = 0;
		this.stickPre[index] = 0;
		this.stickRel[index] = 0;
		this.stickOld[index] = 0;
		this.stickTaptime[index] = 0f;
		this.stickSmash[index] = 0;
	}

	/// <summary>
	/// can_ledge_grab climbs every step. Grabbing needs it positive, so setting it negative
	/// elsewhere gives a cooldown.
	/// </summary>
	private void LedgeGrabCheck()
	{
		this.can_ledge_grab += glob.gamespeed * this.MySpeed;
		if ((this.ANI >= 33 && this.ANI <= 37) || (this.ANI == 38 && VARS.frame < this.ledge_jump))
		{
			this.yspeed = 0f;
		}
		if (this.ANI == 33 || this.ANI == 34)
		{
			this.xspeed = 0f;
		}
		if (this.airborn == 1)
		{
			if (this.ANI < 33 || this.ANI > 38)
			{
				if (this.yspeed <= 0f && this.can_ledge_grab > 0f && this.stickHol[2] == 0)
				{
					// Casts down from a point ahead of the body, 1.5× walljumpcheckrange forward
					// and ledgegrabheight up. With ledgegrabheight 1, a hit closer than 1.5 means
					// a surface less than 0.5 below the origin, which counts as a ledge.
					this.distLedgeGrab = glob.GetDistFromRay(new Vector3(this.transform.position.x + VARS.face * this.walljumpcheckrange * 1.5f, this.transform.position.y + this.ledgegrabheight, this.transform.position.z), Vector3.down);
					if (this.distLedgeGrab < 0.5f + this.ledgegrabheight)
					{
						this.GrabTheLedge(VARS.face);
					}
					// With stickHolANY[3] held, the same test is made behind the character,
					// grabbing with the opposite facing.
					if (this.stickHolANY[3] == 1)
					{
						this.distLedgeGrab = glob.GetDistFromRay(new Vector3(this.transform.position.x - VARS.face * this.walljumpcheckrange * 1.5f, this.transform.position.y + this.ledgegrabheight, this.transform.position.z), Vector3.down);
						if (this.distLedgeGrab < 0.5f + this.ledgegrabheight)
						{
							this.GrabTheLedge(-VARS.face);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Snaps onto the ledge: frame 3300 and ANI 33 are set together so this step already treats the
	/// character as hanging. The body moves 0.5 toward the ledge and down by the ray distance plus
	/// ledgeconnectshove.
	/// </summary>
	private void GrabTheLedge(float lookdir)
	{
		VARS.face = lookdir;
		this.wavedashbackup = false;
		glob.PlaySound("SFX/grab", this.transform.position);
		this.yspeed = 0f;
		this.xspeed = 0f;
		this.floatspeed = 0f;
		VARS.frame = 3300f;
		this.ANI = 33;
		this.rigidbody.transform.Translate(VARS.face * 0.5f, -this.distLedgeGrab - this.ledgeconnectshove, 0f);
		this.doublejumps = this.doublejumpsmax;
		this.use_fast_fall = false;
		this.gravfraction = 1f;
		// A negative floattimer ends any float or flight.
		VARS.floattimer = -2f;
	}

	private void GeneralMovementSystem()
	{
		if (this.landbump != 0f)
		{
			VARS.floattimer = 0f;
		}
		// A hard landing (yspeed below -1.3) sprays dust at angles 0 to 320 in steps of 40, nine
		// puffs.
		if (this.landbump != 0f && this.yspeed < -1.3f)
		{
			for (int i = 0; i < 360; i += 40)
			{
				glob.MakeDust(glob.FX_dust1, this.transform.position + new Vector3(0f, 0.07f - this.height / 2f, 0f), 1f, -0.05f, 1f, 0f, 999f, VARS.face, i, 90f, Random.Range(0, 360), Random.Range(-5, 5), 0.1f);
			}
		}
		this.landbump = 0f;
		float xspan = 0.1f;
		// Three downward rays 0.1 apart; the nearest gives the floor distance and the outer two
		// the slope.
		this.distL = glob.GetDistFromRay(new Vector3(this.transform.position.x - xspan * 0.5f, this.transform.position.y, this.transform.position.z), Vector3.down);
		this.distM = glob.GetDistFromRay(this.transform.position, Vector3.down);
		this.distR = glob.GetDistFromRay(new Vector3(this.transform.position.x + xspan * 0.5f, this.transform.position.y, this.transform.position.z), Vector3.down);
		this.distM = Mathf.Min(this.distL, this.distM, this.distR);
		this.slopeangle = glob.SlopeDir(this.distL, this.distR, xspan);
		// Slopes steeper than 1.2217305 rad (70°) are treated as flat ground.
		if (Mathf.Abs(this.slopeangle) > 1.2217305f)
		{
			this.slopeangle = 0f;
		}
		this.airborn = glob.CheckAirborn(this.distM, this.slopeangle, this.slipangle, this.height, this.heightslip, this.yspeed);
		if (VARS.in_flight)
		{
			this.airborn = 1;
		}
		this.CheckGhostPlatforms();
		// On the step airborn leaves 1, landbump = (distM − range2floor)×40; for example (0.6 −
		// 0.5)×40 = 4. DynamicMove subtracts it from vertical velocity to pull the body onto the
		// floor.
		if (this.airborn != this.airbornold && this.airbornold == 1)
		{
			this.landbump = (this.distM - this.range2floor) * 40f;
		}
		this.slipstate = glob.GetSlipState(this.airborn, this.slopeangle, this.slipangle);
		// Gravity is skipped in flight and whenever special_gravity_limit is zero or above.
		if (!VARS.in_flight && VARS.special_gravity_limit < 0f)
		{
			this.yspeed = glob.ApplyGravity(this.yspeed, this.Grav[this.ani_movementtype[this.ANI]], this.GravLimit[this.ani_movementtype[this.ANI]] * this.gravfraction, 0.05f * this.MySpeed, VARS.spiked, this.airborn);
		}
		this.FloatAndSuspended();
		if (VARS.jitter > 0f)
		{
			VARS.tech_angle = 0f;
		}
		if (this.ani_options[glob.SetAni(VARS.frame)] == 11 || this.ani_options[glob.SetAni(VARS.frame)] == 1)
		{
			if (VARS.CanLedgeGrab)
			{
				this.LedgeGrabCheck();
			}
		}
		// Animation 81 hitting a ceiling within body height while rising bounces down and starts a
		// 6-unit jitter freeze.
		if (this.ANI == 81 && glob.GetDistFromRay(this.transform.position, Vector3.up) < this.height && this.yspeed > 0f)
		{
			this.yspeed *= -1f;
			VARS.jitter = -6f;
			VARS.tech_angle = 2f;
			glob.PlaySound("SFX/dash/crash", this.transform.position);
		}
		// The wall ray points along the sign of xspeed; Mathf.Sign(0) is 1, so a stopped character
		// checks to the right.
		this.distWall = glob.GetDistFromRay(this.transform.position, Vector3.right * Mathf.Sign(this.xspeed));
		if (this.distWall <= this.walljumpcheckrange)
		{
			this.readytowalljump = 1;
		}
		else
		{
			this.readytowalljump = 0;
		}
		if (this.airborn == 1 && this.readytowalljump == 1)
		{
			this.wallface = Mathf.Sign(this.xspeed);
			// A fast tumble into a wall rebounds: xspeed 10 gives yspeed +3 and xspeed −7.
			if (this.ANI == 81 && Mathf.Abs(this.xspeed) > 3f)
			{
				this.yspeed += Mathf.Abs(this.xspeed * 0.3f);
				this.xspeed *= -0.7f;
				VARS.jitter = -6f;
				VARS.tech_angle = 1f;
				glob.PlaySound("SFX/dash/crash", this.transform.position);
			}
			else
			{
				this.xspeed = glob.ScrConnect(this.xspeed, this.xspeed * 0.1f, 3f * this.MySpeed);
			}
		}
		this.HorizontalMovement();
	}

	/// <summary>
	/// Steers xspeed toward a goal set by the input difference Chol[19]−Chol[18] and the
	/// animation's movement profile.
	/// </summary>
	private void HorizontalMovement()
	{
		int ani = this.ANI;
		// Tumbling with stopstun uses animation 10's profile, and flight uses animation 31's.
		if (this.ANI == 81 && VARS.stopstun > 0f)
		{
			ani = 10;
		}
		if (VARS.in_flight)
		{
			ani = 31;
		}
		if (this.xspeeddrain[this.ani_movementtype[ani]] == 0f)
		{
			this.xspeeddirection = 0f;
		}
		else if (Mathf.Abs(this.Chol[19] - this.Chol[18]) < 0.1f)
		{
			this.xspeeddirection = 0f;
		}
		else
		{
			this.xspeeddirection = glob.sign(this.Chol[19] - this.Chol[18]);
		}
		this.xspeedgoal = 0f;
		this.xspeedgoal = this.xspeedlimit[this.ani_movementtype[ani]] * this.xspeeddirection * this.gravfraction;
		float drain = this.xspeeddrain[this.ani_movementtype[ani]];
		if (this.xspeeddirection == 0f)
		{
			drain = this.xspeedfriction[this.ani_movementtype[ani]];
		}
		// Reduced gravity adds 0.05 to the drain.
		if (this.gravfraction != 1f)
		{
			drain += 0.05f;
		}
		this.xspeed = glob.ScrConnect(this.xspeed, this.xspeedgoal, drain * this.MySpeed);
	}

	/// <summary>
	/// floattimer above zero either glides along floatdir with decaying speed, or in flight steers
	/// yspeed from Chol[16]−Chol[17]. At zero or below it ends flight.
	/// </summary>
	private void FloatAndSuspended()
	{
		if (VARS.floattimer > 0f)
		{
			if (!VARS.in_flight)
			{
				this.floatspeed = glob.ScrConnect(this.floatspeed, 0f, this.xspeedfriction[this.ani_movementtype[this.ANI]] * this.MySpeed);
				this.yspeed = this.floatspeed * Mathf.Sin(this.floatdir);
				this.xspeed = this.floatspeed * Mathf.Cos(this.floatdir);
			}
			else if (this.ANI != 42)
			{
				if (this.xspeeddrain[this.ani_movementtype[this.ANI]] == 0f)
				{
					this.xspeeddirection = 0f;
				}
				else if (Mathf.Abs(this.Chol[16] - this.Chol[17]) < 0.1f)
				{
					this.xspeeddirection = 0f;
				}
				else
				{
					this.xspeeddirection = glob.sign(this.Chol[16] - this.Chol[17]);
				}
				this.xspeedgoal = 0f;
				// Flight reuses the horizontal speed limit as its vertical goal.
				this.xspeedgoal = this.xspeedlimit[this.ani_movementtype[this.ANI]] * this.xspeeddirection * this.MySpeed;
				float drain = this.xspeeddrain[this.ani_movementtype[this.ANI]];
				this.yspeed = glob.ScrConnect(this.yspeed, this.xspeedgoal, drain * this.MySpeed);
			}
		}
		else
		{
			VARS.in_flight = false;
		}
		// floattimer only runs down while landed_hit_impact is above zero.
		if (this.landed_hit_impact > 0f)
		{
			VARS.floattimer -= glob.gamespeed * this.MySpeed;
		}
	}

	private void SetOLDvalues()
	{
		// A facing change negates ModelRot so the tilt stays matched to the slope after the model
		// turns round.
		if (this.faceold != VARS.face)
		{
			this.ModelRot *= -1f;
		}
		// Animations marked -1 in runstandfall tilt the model to the slope; all others ease back
		// to upright.
		if (this.ani_runstandfall[this.ANI] == -1)
		{
			this.ModelRot = glob.ScrConnect(this.ModelRot, Mathf.Rad2Deg * this.slopeangle * -VARS.face, glob.gamespeed * 10f);
		}
		else
		{
			this.ModelRot = glob.ScrConnect(this.ModelRot, 0f, glob.gamespeed * 10f);
		}
		this.DRAWVAR = this.ModelRot;
		this.airbornold = this.airborn;
		this.faceold = VARS.face;
		this.oldframe = VARS.frame;
	}

	/// <summary>
	/// Converts speeds into rigidbody velocity. It stops at ledges for animations that may not fall
	/// off, and applies vanish boost, DI angle and grab pinning.
	/// </summary>
	private void DynamicMove()
	{
		bool at_edge = false;
		if (Mathf.Abs(this.xspeed) > 0f && this.ani_canfalloffedge[glob.SetAni(VARS.frame)] == 0 && this.airborn == 0)
		{
			// Look-ahead is the distance actually moved since last step plus 0.3 in the direction
			// of motion. A floor more than 3 below that point is an edge, and all movement is
			// zeroed.
			this.amount_shifted_on_x = this.transform.position.x - this.positionprevious + Mathf.Sign(this.xspeed) * 0.3f;
			if (!this.on_ghost_platform)
			{
				this.distR = glob.GetDistFromRay(new Vector3(this.transform.position.x + this.amount_shifted_on_x, this.transform.position.y, this.transform.position.z), Vector3.down);
				if (this.distR > 3f)
				{
					at_edge = true;
				}
			}
			else
			{
				at_edge = this.PlatformBarrior(at_edge, this.amount_shifted_on_x);
			}
		}
		float xmove;
		float ymove;
		if (at_edge)
		{
			xmove = 0f;
			ymove = 0f;
		}
		else
		{
			xmove = glob.Xslide(this.airborn, this.slopeangle, this.xspeed + this.xnudge);
			ymove = glob.Yslide(this.airborn, this.slopeangle, this.xspeed + this.xnudge, this.yspeed);
		}
		if (VARS.vanish)
		{
			xmove *= this.vanish_boost;
			if (VARS.AirBorn == 1)
			{
				ymove *= this.vanish_boost;
			}
		}
		// di_angle is atan2(up−down, right−left) of Chol 16–19 while any exceeds 0.5; otherwise
		// -9999 marks it unset.
		if (Mathf.Max(this.Chol[16], this.Chol[17], this.Chol[18], this.Chol[19]) > 0.5f)
		{
			VARS.di_angle = Mathf.Atan2(this.Chol[16] - this.Chol[17], this.Chol[19] - this.Chol[18]);
		}
		else
		{
			VARS.di_angle = -9999f;
		}
		// slide_di gives a single 0.5 shift along the DI angle and is then cleared.
		if (VARS.slide_di && VARS.di_angle > -9999f)
		{
			VARS.slide_di = false;
			this.rigidbody.transform.Translate(Mathf.Cos(VARS.di_angle) * 0.5f, Mathf.Sin(VARS.di_angle) * 0.5f, 0f);
		}
		this.rigidbody.velocity = new Vector3(xmove * glob.gamespeed * this.MySpeed, ymove * glob.gamespeed * this.MySpeed - this.landbump, 0f);
		// xnudge is consumed each step, so it must be set again to keep acting.
		this.xnudge = 0f;
		// A held character is pinned to its grabber's position, 0.01 toward the grabber's side,
		// after the velocity is set.
		if (VARS.grabbed && VARS.in_enemy_arms)
		{
			this.rigidbody.transform.position = new Vector3(VARS.grabpartner.transform.position.x - VARS.face * 0.01f, VARS.grabpartner.transform.position.y, VARS.grabpartner.transform.position.z);
		}
	}
}
