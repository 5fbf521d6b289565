public partial class CharacterBehavoir : UnityEngine.MonoBehaviour {
	
	//	HITBOX	SYSTEM
	void 				AttackHitBoxes (int character) {
		// Smash charge grows by one hundredth of glob.gamespeed per call while ANI is 71, 74 or
		// 77. It resets to 1 only when ANI leaves the range 70 to 78, so ANI values 70, 72, 73,
		// 75, 76 and 78 leave it unchanged. Example: starting at 1 with gamespeed 1, fifty calls
		// in ANI 74 give 1.5.
		if (ANI == 71 || ANI == 74 || ANI == 77)
			VARS.smashcharge = VARS.smashcharge + glob.gamespeed * 0.01f;
		else if (ANI < 70 || ANI > 78)
			VARS.smashcharge = 1;
		
		// Character index 0 tests VARS.frame with strict comparisons, so a window such as 3621 to
		// 3636 is open at both ends and, for whole frames, covers 3622 through 3635. Each window
		// is tested on its own, so where windows overlap, all of their hitboxes are added on the
		// same frame. Indexes other than 0 and 1 add no hitboxes at all.
		if (character == 0) {
			// While VARS.jumpgrab equals 1, one large pelvis box of size 2.5 is added whatever the
			// frame is. Like the arm windows below, it passes 2 as the last argument rather than
			// 1.
			if (VARS.jumpgrab == 1)
				SetHitBox (false , glob.bone_pelvis , "" , 2.5f , 2);
			
			
			// Foot, knee and pelvis are boxed together, with sizes growing from 0.6 at the foot to
			// 1 at the pelvis.
			if (VARS.frame > 3621  &&  VARS.frame < 3636) {
				SetHitBox (false , glob.bone_footR , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_kneeR , "" , 0.8f , 1);
				SetHitBox (false , glob.bone_pelvis , "" , 1f , 1);
			}
			
			
			// The next three windows repeat the same left hand and elbow pair. Only the third
			// lasts longer, covering 4909 to 4922, and it enlarges the hand box to 1.1.
			if (VARS.frame > 4708  &&  VARS.frame < 4714) {
				SetHitBox (false , glob.bone_handL , "" , 0.6f , 2);
				SetHitBox (false , glob.bone_elbowL , "" , 0.6f , 2);
			}
			if (VARS.frame > 4808  &&  VARS.frame < 4814) {
				SetHitBox (false , glob.bone_handL , "" , 0.6f , 2);
				SetHitBox (false , glob.bone_elbowL , "" , 0.6f , 2);
			}
			if (VARS.frame > 4908  &&  VARS.frame < 4923) {
				SetHitBox (false , glob.bone_handL , "" , 1.1f , 2);
				SetHitBox (false , glob.bone_elbowL , "" , 0.7f , 2);
			}
			// Both hands are boxed together, again with 2 as the last argument.
			if (VARS.frame > 12006  &&  VARS.frame < 12018) {
				SetHitBox (false , glob.bone_handR , "" , 0.6f , 2);
				SetHitBox (false , glob.bone_handL , "" , 0.6f , 2);
			}
			
			
			// Two separate windows share one set of leg boxes. Frames between 5133 and 5200 add
			// nothing, so editing one range does not affect the other.
			if ((VARS.frame > 5106  &&  VARS.frame < 5133) ||
				(VARS.frame > 5200  &&  VARS.frame < 5205)) {
				SetHitBox (false , glob.bone_footL , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_kneeL , "" , 0.8f , 1);
				SetHitBox (false , glob.bone_pelvis , "" , 1f , 1);
			}
			
			// Calls with true as the first argument pass a second bone name, here each knife tip
			// with its knife bone. Calls with false pass an empty string in that place.
			if (VARS.frame > 5316  &&  VARS.frame < 5324) {
				SetHitBox (true , glob.bone_knifetipR , glob.bone_knifeR , 0.8f , 1);
				SetHitBox (true , glob.bone_knifetipL , glob.bone_knifeL , 0.7f , 1);
				SetHitBox (false , glob.bone_elbowL , "" , 0.7f , 1);
				SetHitBox (false , glob.bone_elbowR , "" , 0.7f , 1);
			}
			if (VARS.frame > 5512  &&  VARS.frame < 5522) {
				SetHitBox (false , glob.bone_footR , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_kneeR , "" , 0.8f , 1);
			}
			
			// The right-knife window ends before 5723 and the left-knife window starts after 5724,
			// so frames 5723 and 5724 carry neither box. The right knife also fires again from
			// 5801 to 5804.
			if ((VARS.frame > 5715  &&  VARS.frame < 5723) ||
				(VARS.frame > 5800  &&  VARS.frame < 5805)) {
				SetHitBox (true , glob.bone_knifetipR , glob.bone_knifeR , 1f , 1);
			}
			if (VARS.frame > 5724  &&  VARS.frame < 5737)
				SetHitBox (true , glob.bone_knifetipL , glob.bone_knifeL , 1f , 1);
			// This is the largest knife box in this table, size 2, for frames 5918 through 5921.
			if (VARS.frame > 5917  &&  VARS.frame < 5922)
				SetHitBox (true , glob.bone_knifetipR , glob.bone_knifeR , 2f , 1);
			
			if (VARS.frame > 6109  &&  VARS.frame < 6118) {
				SetHitBox (true , glob.bone_knifetipL , glob.bone_knifeL , 0.5f , 1);
				SetHitBox (false , glob.bone_elbowL , "" , 0.5f , 1);
			}
			if (VARS.frame > 6209  &&  VARS.frame < 6218) {
				SetHitBox (true , glob.bone_knifetipR , glob.bone_knifeR , 0.7f , 1);
				SetHitBox (false , glob.bone_elbowR , "" , 0.5f , 1);
			}
			if (VARS.frame > 6309  &&  VARS.frame < 6315) {
				SetHitBox (true , glob.bone_knifetipR , glob.bone_knifeR , 0.7f , 1);
				SetHitBox (false , glob.bone_elbowR , "" , 0.5f , 1);
			}
			
			
			// Five short windows alternate between left and right knife boxes, each of size 1.5.
			// The gaps between them, for example 6413 to 6425, leave no knife box active.
			if (VARS.frame > 6405  &&  VARS.frame < 6413)
				SetHitBox (false , glob.bone_knifeL , "" , 1.5f , 1);
			if (VARS.frame > 6425  &&  VARS.frame < 6435)
				SetHitBox (false , glob.bone_knifeR , "" , 1.5f , 1);
			if (VARS.frame > 6444  &&  VARS.frame < 6449)
				SetHitBox (false , glob.bone_knifeL , "" , 1.5f , 1);
			if (VARS.frame > 6454  &&  VARS.frame < 6463)
				SetHitBox (false , glob.bone_knifeR , "" , 1.5f , 1);
			if (VARS.frame > 6521  &&  VARS.frame < 6529)
				SetHitBox (false , glob.bone_knifeR , "" , 1.5f , 1);
			
			
			// Here the paired form joins footR with footL instead of a tip with its base. footR
			// also gets its own larger 0.9 box.
			if (VARS.frame > 6625  &&  VARS.frame < 6632) {
				SetHitBox (false , glob.bone_footL , "" , 0.5f , 1);
				SetHitBox (true , glob.bone_footR , glob.bone_footL , 0.5f , 1);
				SetHitBox (false , glob.bone_footR , "" , 0.9f , 1);
			}
			if (VARS.frame > 6711  &&  VARS.frame < 6726) {
				SetHitBox (false , glob.bone_footR , "" , 1f , 1);
				SetHitBox (false , glob.bone_pelvis , "" , 1f , 1);
			}
			
			// These tip boxes pass false with an empty second name, so tip and knife get separate
			// boxes rather than a paired one.
			if (VARS.frame > 6813  &&  VARS.frame < 6818) {
				SetHitBox (false , glob.bone_knifeR , "" , 1f , 1);
				SetHitBox (false , glob.bone_knifetipR , "" , 1f , 1);
			}
			if (VARS.frame > 6917  &&  VARS.frame < 6925)
				SetHitBox (false , glob.bone_knifeL , "" , 2f , 1);
			
			
			if (VARS.frame > 7206  &&  VARS.frame < 7223) {
				SetHitBox (false , glob.bone_knifetipR , "" , 1f , 1);
				SetHitBox (false , glob.bone_knifeR , "" , 1f , 1);
			}
			// The right and left windows overlap only at frame 7516, when both knives carry boxes
			// at once.
			if (VARS.frame > 7505  &&  VARS.frame < 7517) {
				SetHitBox (false , glob.bone_knifeR , "" , 1f , 1);
				SetHitBox (false , glob.bone_knifetipR , "" , 0.5f , 1);
			}
			if (VARS.frame > 7515  &&  VARS.frame < 7531) {
				SetHitBox (false , glob.bone_knifeL , "" , 1f , 1);
				SetHitBox (false , glob.bone_knifetipL , "" , 0.5f , 1);
			}
			// The right knife window ends at 7814 and the kick starts at 7817, so frames 7815 and
			// 7816 have neither.
			if (VARS.frame > 7807  &&  VARS.frame < 7815) {
				SetHitBox (false , glob.bone_knifeR , "" , 1f , 1);
				SetHitBox (false , glob.bone_knifetipR , "" , 0.5f , 1);
			}
			if (VARS.frame > 7816  &&  VARS.frame < 7836) {
				SetHitBox (false , glob.bone_footR , "" , 1f , 1);
				SetHitBox (false , glob.bone_kneeR , "" , 0.5f , 1);
			}
			if (VARS.frame > 8604  &&  VARS.frame < 8622) {
				SetHitBox (false , glob.bone_knifetipR , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_knifeR , "" , 1f , 1);
			}
			
			if (VARS.frame > 9318  &&  VARS.frame < 9322)
				SetHitBox (false , glob.bone_knifeR , "" , 1.5f , 1);
			
			
			
			
			
			// Grab windows place a box at the grab partner's world x and y instead of at a bone.
			// They therefore rely on VARS.grabpartner being assigned whenever VARS.frame falls in
			// one of these ranges. The final argument is false for these partner positions.
			if (VARS.frame > 9927  &&  VARS.frame < 9931)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 1f , 1 , false);
			if (VARS.frame > 10021  &&  VARS.frame < 10024)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 1f , 1 , false);
			if (VARS.frame > 10104  &&  VARS.frame < 10109)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 1f , 1 , false);
			if (VARS.frame > 10120  &&  VARS.frame < 10124)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 1f , 1 , false);
			if (VARS.frame > 10228  &&  VARS.frame < 10231)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 1f , 1 , false);
			if (VARS.frame > 12118  &&  VARS.frame < 12120)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 1f , 1 , false);
			// This 12468 check comes before the 12214 and 12323 checks, but order has no effect
			// because each window is tested on its own. The 12468 and 12323 windows use size 2,
			// the rest size 1.
			if (VARS.frame > 12468  &&  VARS.frame < 12472)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			if (VARS.frame > 12214  &&  VARS.frame < 12218)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 1f , 1 , false);
			if (VARS.frame > 12323  &&  VARS.frame < 12327)
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			
			
			// These four boxes are added only when glob.timehax_on is zero or below. The final
			// argument is true here, with small fixed x offsets of 0.7 and 1.5 either side of zero
			// rather than a partner position.
			if (glob.timehax_on <= 0) {
				if ((VARS.frame > 10309  &&  VARS.frame < 10374) ||
					(VARS.frame > 10409  &&  VARS.frame < 10474)) {
					SetHitBoxDirect (-0.7f , 0f , 1f , 1 , true);
					SetHitBoxDirect (0.7f , 0f , 1f , 1 , true);
					SetHitBoxDirect (-1.5f , 0f , 1f , 1 , true);
					SetHitBoxDirect (1.5f , 0f , 1f , 1 , true);
				}
			}
		}
		
		else if (character == 1) {
			// Character index 1 tests its windows through glob.about, so its ranges follow
			// whatever bounds that call applies rather than the strict comparisons of index 0.
			// These arm windows reuse index 0's numbers.
			if (VARS.frame > 4708  &&  VARS.frame < 4714) {
				SetHitBox (false , glob.bone_handL , "" , 0.6f , 2);
				SetHitBox (false , glob.bone_elbowL , "" , 0.6f , 2);
			}
			if (VARS.frame > 4808  &&  VARS.frame < 4814) {
				SetHitBox (false , glob.bone_handL , "" , 0.6f , 2);
				SetHitBox (false , glob.bone_elbowL , "" , 0.6f , 2);
			}
			if (VARS.frame > 4908  &&  VARS.frame < 4923) {
				SetHitBox (false , glob.bone_handL , "" , 1.1f , 2);
				SetHitBox (false , glob.bone_elbowL , "" , 0.7f , 2);
			}
			
			// Index 1 boxes the left knee and foot in the 12006 window instead of both hands. The
			// 12004 to 12007 window adds a right hand box and a second left foot box alongside it.
			if (VARS.frame > 12006  &&  VARS.frame < 12018) {
				SetHitBox (false , glob.bone_kneeL , "" , 0.6f , 2);
				SetHitBox (false , glob.bone_footL , "" , 0.6f , 2);
			}
			if (glob.about (VARS.frame , 12004 , 12007)) {
				SetHitBox (false , glob.bone_handR , "" , 0.6f , 2);
				SetHitBox (false , glob.bone_footL , "" , 0.6f , 2);
			}
			
			// This is the same jumpgrab pelvis box as index 0, placed later in the sequence.
			// Because every check is independent, its position does not change which boxes are
			// added.
			if (VARS.jumpgrab == 1)
				SetHitBox (false , glob.bone_pelvis , "" , 2.5f , 2);
			
			
			if (glob.about (VARS.frame , 12226 , 12230))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			if (glob.about (VARS.frame , 12336 , 12340))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 1f , 1 , false);
			if (glob.about (VARS.frame , 12427 , 12430))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			
			// Each throw window's bounds are offsets 1 and 5 from the stored frame_fthrow,
			// frame_uthrow, frame_dthrow, frame_bthrow or frame_WUthrow field. Changing one of
			// those fields moves its window with it. All five windows put a size-2 box at the
			// partner's position.
			if (glob.about (VARS.frame , frame_fthrow + 1 , frame_fthrow + 5))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			if (glob.about (VARS.frame , frame_uthrow + 1 , frame_uthrow + 5))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			if (glob.about (VARS.frame , frame_dthrow + 1 , frame_dthrow + 5))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			if (glob.about (VARS.frame , frame_bthrow + 1 , frame_bthrow + 5))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			if (glob.about (VARS.frame , frame_WUthrow + 1 , frame_WUthrow + 5))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			
			if (glob.about (VARS.frame , 12800 , 12803))
				SetHitBoxDirect (VARS.grabpartner.transform.position.x , VARS.grabpartner.transform.position.y , 2f , 1 , false);
			
			
			
			// From here on the boxes pass 1 as the last argument, as index 0's attacks do. Weapon
			// windows use the wepR, weptipR and GOHtip bones in place of knife bones.
			if (glob.about (VARS.frame , 6106 , 6115)) {
				SetHitBox (false , glob.bone_elbowL , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_handL , "" , 0.8f , 1);
			}
			if (glob.about (VARS.frame , 6206 , 6215)) {
				SetHitBox (false , glob.bone_elbowL , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_handL , "" , 0.8f , 1);
			}
			if (glob.about (VARS.frame , 6310 , 6316)) {
				SetHitBox (false , glob.bone_kneeL , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_footL , "" , 0.8f , 1);
			}
			if (glob.about (VARS.frame , 6513 , 6528)) {
				SetHitBox (false , glob.bone_elbowL , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_handL , "" , 0.8f , 1);
			}
			
			// Several windows share this blade pattern: a box on wepR, a paired call joining
			// weptipR to wepR, and a box on weptipR alone, all of size 0.5.
			if (glob.about (VARS.frame , 6607 , 6623)) {
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (true , glob.bone_weptipR , glob.bone_wepR , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
			}
			// This window boxes the blade and all three GOHtip bones. The following window keeps
			// only GOHtip3 and enlarges it to 1.2.
			if (glob.about (VARS.frame , 6718 , 6728)) {
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip1 , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip2 , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip3 , "" , 0.5f , 1);
			}
			if (glob.about (VARS.frame , 6728 , 6730)) {
				SetHitBox (false , glob.bone_GOHtip3 , "" , 1.2f , 1);
			}
			if (glob.about (VARS.frame , 6808 , 6824)) {
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (true , glob.bone_weptipR , glob.bone_wepR , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
			}
			
			
			if (glob.about (VARS.frame , 5106 , 5146) ||
				glob.about (VARS.frame , 5200 , 5205)) {
				SetHitBox (false , glob.bone_footL , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_kneeL , "" , 0.8f , 1);
				SetHitBox (false , glob.bone_pelvis , "" , 1f , 1);
			}
			if (glob.about (VARS.frame , 5330 , 5341)) {
				SetHitBox (false , glob.bone_pelvis , "" , 0.7f , 1);
				SetHitBox (false , glob.bone_kneeL , "" , 0.9f , 1);
				SetHitBox (false , glob.bone_footL , "" , 1f , 1);
			}
			if (glob.about (VARS.frame , 5530 , 5569)) {
				SetHitBox (false , glob.bone_pelvis , "" , 0.7f , 1);
				SetHitBox (false , glob.bone_kneeR , "" , 0.9f , 1);
				SetHitBox (false , glob.bone_footR , "" , 1f , 1);
			}
			// Three boxes sit at fixed offsets of -0.7, 0 and 0.7 on x and -0.5 on y. They use the
			// true final argument like index 0's timehax_on boxes, but have no timehax_on check.
			if (glob.about (VARS.frame , 5600 , 5603)) {
				SetHitBoxDirect (-0.7f , -0.5f , 1f , 1 , true);
				SetHitBoxDirect (0.7f , -0.5f , 1f , 1 , true);
				SetHitBoxDirect (0f , -0.5f , 1f , 1 , true);
			}
			
			// Four windows, starting at 5717, 5719, 5729 and 5736, pass the active boxes from the
			// blade to the three GOHtip bones and end with GOHtip3 alone at size 0.9. Neighbouring
			// windows share their boundary values.
			if (glob.about (VARS.frame , 5717 , 5720)) {
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
			}
			if (glob.about (VARS.frame , 5719 , 5729)) {
				SetHitBox (true , glob.bone_weptipR , glob.bone_wepR , 0.5f , 1);
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip1 , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip2 , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip3 , "" , 0.5f , 1);
			}
			if (glob.about (VARS.frame , 5729 , 5736)) {
				SetHitBox (false , glob.bone_GOHtip1 , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip2 , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip3 , "" , 0.5f , 1);
			}
			if (glob.about (VARS.frame , 5736 , 5743)) {
				SetHitBox (false , glob.bone_GOHtip3 , "" , 0.9f , 1);
			}
			// The GOHtip window opens at 5928 while the blade window runs until 5935, so both sets
			// can be active together.
			if (glob.about (VARS.frame , 5924 , 5935)) {
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (true , glob.bone_weptipR , glob.bone_wepR , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
			}
			if (glob.about (VARS.frame , 5928 , 5944)) {
				SetHitBox (false , glob.bone_GOHtip1 , "" , 0.8f , 1);
				SetHitBox (false , glob.bone_GOHtip2 , "" , 0.8f , 1);
				SetHitBox (false , glob.bone_GOHtip3 , "" , 1f , 1);
			}
			
			if (glob.about (VARS.frame , 6904 , 6933)) {
				SetHitBox (false , glob.bone_pelvis , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_kneeR , "" , 0.7f , 1);
				SetHitBox (false , glob.bone_footR , "" , 0.8f , 1);
			}
			
			
			if (glob.about (VARS.frame , 7202 , 7207)) {
				SetHitBox (false , glob.bone_elbowL , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_handL , "" , 0.8f , 1);
			}
			// A single box at fixed offset 1.4, 0.3 with size 0.8 follows the arm window, whose
			// range shares the value 7207 with this one.
			if (glob.about (VARS.frame , 7207 , 7218))
				SetHitBoxDirect (1.4f , 0.3f , 0.8f , 1 , true);
			if (glob.about (VARS.frame , 7500 , 7516)) {
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (true , glob.bone_weptipR , glob.bone_wepR , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
			}
			if (glob.about (VARS.frame , 7805 , 7818)) {
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (true , glob.bone_weptipR , glob.bone_wepR , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
			}
			if (glob.about (VARS.frame , 7810 , 7818)) {
				SetHitBox (false , glob.bone_GOHtip1 , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip2 , "" , 0.5f , 1);
				SetHitBox (false , glob.bone_GOHtip3 , "" , 0.5f , 1);
			}
			
			// One blade set serves two separate windows, 3619 to 3635 and 8611 to 8629. Changing
			// its sizes therefore changes both.
			if (glob.about (VARS.frame , 3619 , 3635) ||
				glob.about (VARS.frame , 8611 , 8629)) {
				SetHitBox (false , glob.bone_wepR , "" , 0.5f , 1);
				SetHitBox (true , glob.bone_weptipR , glob.bone_wepR , 0.5f , 1);
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
			}
			// A single size-0.5 box goes on weptipR alone, with no wepR box or paired call.
			if (glob.about (VARS.frame , 9318 , 9321))
				SetHitBox (false , glob.bone_weptipR , "" , 0.5f , 1);
			
			// Two windows a hundred frames apart share these leg boxes. Index 0 uses similar
			// ranges for its timehax_on-gated boxes, but this branch has no such check.
			if (glob.about (VARS.frame , 10303 , 10325) ||
				glob.about (VARS.frame , 10403 , 10425)) {
				SetHitBox (false , glob.bone_pelvis , "" , 0.6f , 1);
				SetHitBox (false , glob.bone_kneeL , "" , 0.7f , 1);
				SetHitBox (false , glob.bone_footL , "" , 0.8f , 1);
			}
		}
	}
}
