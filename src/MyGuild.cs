using UnityEngine;

/// <summary>
/// The guild screen's page of the player's own guild.
/// </summary>
public class MyGuild : MonoBehaviour
{
	public string mGuildName = string.Empty;

	// 1537: the player's guild info arrived.
	public void mguildsetdata(string guildName)
	{
		mGuildName = guildName;
	}

	// 1539: a change to the guild succeeded; the page shows the guild again.
	public void mguildresetdata(string guildName)
	{
		mguildsetdata(guildName);
	}
}
