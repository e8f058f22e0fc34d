using UnityEngine;

/// <summary>
/// The guild screen's page listing the guilds (1536), as the client keeps them.
/// </summary>
public class GuildList : MonoBehaviour
{
	public object mGuildList;

	public void setGuildListData()
	{
		mGuildList = Global.mInterClient.mGuildList;
	}
}
