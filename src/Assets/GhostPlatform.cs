using UnityEngine;

// A platform tagged GoThroughPlatforms: players land on it from above and drop through it (CheckGhostPlatforms, PlatformBarrior).
public class GhostPlatform : MonoBehaviour {
	public float rot;	// the platform's slope, in radians
}
