using UnityEngine;

/// <summary>
/// The friends screen (Interface_ShowPage2). On message 512 it drops what it shows and takes the
/// friends the client keeps.
/// </summary>
public class Friends : MonoBehaviour
{
	public object mFriends;

	public void clearData()
	{
		mFriends = null;
	}

	public void setInitData()
	{
		mFriends = Global.mInterClient.mFriends;
	}
}
