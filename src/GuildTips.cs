using UnityEngine;

/// <summary>
/// The guild tips screen's controller: which tip it shows. Every type but LeaveFB keeps the screen
/// on top and blocks the task talk while it is open.
/// </summary>
public class GuildTips : MonoBehaviour
{
	public enum GuildType
	{
		LeaveFB,
		SignInGuild,
		OneKeySell,
		LevelGift,
		OnLineGift,
		OpenGuild,
		OpenSkill,
		QiangHuaGuild,
		OneKeyRepair,
		OneKeyRepairquick,
	}

	public GuildType mType;
}
