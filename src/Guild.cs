using UnityEngine;

/// <summary>
/// The guild screen (Interface_ShowPage16). Its pages are children, each with its own controller:
/// the guild list, my guild, the members and the join requests.
/// </summary>
public class Guild : MonoBehaviour
{
	public GameObject GuildList, MyGuild, GuildMember, ReqGuildList;

	void Awake()
	{
		GuildList = AddPage(typeof(GuildList));
		MyGuild = AddPage(typeof(MyGuild));
		GuildMember = AddPage(typeof(GuildMember));
		ReqGuildList = AddPage(typeof(ReqGuildList));
	}

	GameObject AddPage(System.Type controller)
	{
		GameObject page = new GameObject(controller.Name);
		page.transform.parent = transform;
		page.AddComponent(controller);
		return page;
	}
}
