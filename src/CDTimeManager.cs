using System.Collections.Generic;

/// <summary>
/// The skill cooldowns: each cooling skill's id and the Time.time at which its cooldown ends.
/// </summary>
public static class CDTimeManager
{
	public static Dictionary<int, float> CDList = new Dictionary<int, float>();
}
