using UnityEngine;

/// <summary>
/// The guild screen's page of the requests to join the player's guild.
/// </summary>
public class ReqGuildList : MonoBehaviour
{
	public string mGuildName = string.Empty;

	// 1538: the requests to join the player's guild arrived with its member list.
	public void reqsetdata(string guildName)
	{
		mGuildName = guildName;
	}
}
