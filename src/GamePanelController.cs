using UnityEngine;

/// <summary>
/// The in-game main screen's icons: the level gift, the holiday news and the team invitation.
/// </summary>
public class GamePanelController : MonoBehaviour
{
	public GameObject mJYLIcon, mTeamInviteIcon;
	public UISprite mBigNews;
	// The invitation the team icon stands for.
	public object mTeamInvite;

	void Awake()
	{
		mJYLIcon = AddChild("JYLIcon");
		mTeamInviteIcon = AddChild("TeamInviteIcon");
		mBigNews = AddChild("BigNews").AddComponent<UISprite>();
	}

	GameObject AddChild(string childName)
	{
		GameObject go = new GameObject(childName);
		go.transform.parent = transform;
		go.SetActive(false);
		return go;
	}

	public void ShowTeamInviteIcon(object invite)
	{
		mTeamInvite = invite;
		mTeamInviteIcon.SetActive(true);
	}
}
