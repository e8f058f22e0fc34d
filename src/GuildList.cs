using UnityEngine;

/// <summary>
/// The guild screen's page listing the guilds. Message 1536 reaches it without data; it counts the
/// refreshes it has been asked for.
/// </summary>
public class GuildList : MonoBehaviour
{
	public int mListNum;

	public void setGuildListData()
	{
		mListNum++;
	}
}
