using UnityEngine;

// Angle constants for Reimu's orbiting options, final smash and down-B (radians).
public static class QMath
{
	public const float pi2 = Mathf.PI * 2f;
	public const float halfpi = Mathf.PI * 0.5f;
	public const float deg2rad = Mathf.Deg2Rad;
}
