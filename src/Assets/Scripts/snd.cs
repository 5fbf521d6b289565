// The voice[] slots that PlayVoice plays for the shouts on the smash attacks (frames 7204, 7504, 7804): the heavy-attack voices.
public enum snd
{
	/// <summary>
	/// The values are voice[] slot indices, so they start at 9.
	/// </summary>
	taunt1 = 9,
	taunt2 = 10,
	taunt3 = 11
}
