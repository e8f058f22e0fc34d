using UnityEngine;

/// <summary>
/// The guild screen's page of the guild's members.
/// </summary>
public class GuildMember : MonoBehaviour
{
	public string mGuildName = string.Empty;

	// 1538: the member list of the player's guild arrived.
	public void setMemberData(string guildName)
	{
		mGuildName = guildName;
	}
}
