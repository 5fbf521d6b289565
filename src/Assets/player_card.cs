/*
 * Spawns a cover object at the card's position and a type object offset by (-1, 2.2, 0) when it
 * starts.
 */
using UnityEngine;

public class player_card : MonoBehaviour {
	
	GameObject cover,type,team;
	public int player;
	// Use this for initialization
	void Start () {
		cover = Instantiate(glob.CARD_na,transform.position,Quaternion.identity) as GameObject;
		type = Instantiate(glob.CARD_ty,transform.position + new Vector3(-1,2.2F,0),Quaternion.identity) as GameObject;
	}
	
	void FixedUpdate () {
	}
}
