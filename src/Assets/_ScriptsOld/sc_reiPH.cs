/*
 * Fires a projectile along the radian angle glob.B_dir at 0.5 per game-speed unit for 26 units,
 * checking every PLAYERS-tagged object each step. On the first player that is on another team,
 * alive and not the owner, and that is within reach, it spawns a hit effect, sets that player's
 * damage and knockback fields, and destroys itself. Nothing happens while time is frozen.
 */
using UnityEngine;

public class sc_reiPH : MonoBehaviour
{
	private int teamID;
	
	private float life;
	
	private float rot;
	
	private CharVars master;
	
	private int face;
	
	public sc_reiPH()
	{
		this.life = 26f;
		this.rot = glob.B_dir;
		this.master = glob.owner;
		this.face = 1;
	}
	
	private void  Start ()
	{
		this.teamID = glob.owner.team;
		// Calling FixedUpdate here moves the projectile and checks for hits on its spawn frame.
		this.FixedUpdate();
	}
	
	private void  FixedUpdate ()
	{
		if (!AllCameras.TIME_IS_FROZEN) {
			float speedy = glob.gamespeed*0.5f;
			float oldx = this.transform.position.x;
			float newx;
			this.transform.position += new Vector3(Mathf.Cos(this.rot)*speedy, Mathf.Sin(this.rot)*speedy, 0f);
			newx = this.transform.position.x;
			// face switches to -1 once the projectile moves left and never goes back to 1. It sets
			// the sideways knockback and the direction the struck player turns to face.
			if (oldx > newx) {
				this.face = - 1;
			}
			this.transform.eulerAngles = new Vector3(- this.rot*Mathf.Rad2Deg, 90f, 0f);
			this.life -= glob.gamespeed;
			if (this.life < 0f) {
				Object.Destroy(gameObject);
			}
			GameObject[] players = GameObject.FindGameObjectsWithTag("PLAYERS");
			foreach (GameObject player in players) {
				var p = player.GetComponent<CharVars>();
				// The projectile's team is the owner's team captured in Start, compared against
				// each player's NOf_fire_team.
				if (p.NOf_fire_team != this.teamID && p.lifestate > - 1 && p != this.master) {
					var hr = p.bullet_hb_r;
					// A hit happens when the distance between centres is under 1 plus the player's
					// bullet hitbox radius.
					if (glob.PointDistance(this.transform.position.x, this.transform.position.y, p.bullet_hb_x, p.bullet_hb_y) < 1f + hr) {
						Object.Instantiate(glob.OBHITWAM1, this.transform.position, Quaternion.identity);
						// The struck point and sound are set only when the player is not already
						// struck, so an earlier hit's values are kept. Damage and knockback apply
						// on every hit.
						if (p.is_struck <= 0f) {
							p.struck_point = this.transform.position;
							p.is_struck = 2f;
							p.struck_sound = "sfx/slash/slash10";
						}
						p.damage_total++;
						p.yspeedbump = 5f;
						p.xspeedbump = this.face*10;
						p.damage_frame_speed = 1f;
						p.face = - this.face;
						p.frame = AllCameras.frame_damage_start[1];
						Object.Destroy(gameObject);
						// Stops after the first hit, so one projectile damages at most one player.
						break;
					}
				}
			}
		}
	}
}
