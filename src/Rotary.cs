using UnityEngine;

/// <summary>
/// The skill rotary: it starts the skills' cooldowns, and reaches the top-left panel (the same
/// object as DisplayGround's, set with the scene).
/// </summary>
public static class Rotary
{
	public static LeftTopController _LeftTopController;

	// cdTime is in milliseconds.
	public static void BeginSkillCD(int skillID, int cdTime)
	{
		CDTimeManager.CDList[skillID] = Time.time + cdTime / 1000f;
	}
}
