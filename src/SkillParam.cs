using System.Collections.Generic;

/// <summary>
/// The skill activation state: the activation tips waiting to be shown (UIMsgReceive.Update shows
/// one at a time), the skills activated so far and the rotary's current one.
/// </summary>
public static class SkillParam
{
	public static Queue<int> activationTips = new Queue<int>();
	public static List<int> activationSKill = new List<int>();
	public static int mCur;
}
