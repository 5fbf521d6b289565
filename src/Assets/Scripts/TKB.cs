// The movement types that StartCharacter fills with NewMovementType and that NewAni's movement argument picks (C0..C17).
public static class TKB
{
	/// <summary>
	/// Values run 0..17 with no gaps. Being const, they are copied into callers at compile time, so
	/// renumbering needs a full rebuild.
	/// </summary>
	public const int Walk = 0;
	public const int Run = 1;
	public const int RunLock = 2;
	public const int Sling = 3;
	public const int Attack = 4;
	public const int AttackDrag = 5;
	public const int AttackSling = 6;
	public const int DropLock = 7;
	public const int Step = 8;
	public const int SlipLock = 9;
	public const int AttackGrounded = 10;
	public const int AttackAerial = 11;
	public const int AilLock = 12;
	public const int BackSurf = 13;
	public const int EnergyAbsorb = 14;
	public const int GrabbedLock = 15;
	public const int Frozen = 16;
	public const int FrozenDrag = 17;
}
