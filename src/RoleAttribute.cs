using UnityEngine;

/// <summary>
/// The role attribute screen's controller: it keeps the character it shows (769) and the last
/// strengthen result (34052). mLoader loads the character animations it shows.
/// </summary>
public class RoleAttribute : MonoBehaviour
{
	public InterSource.NetLoaderAnimation mLoader;
	public InterGhost mRole;
	public object mIntensify;

	public void loadData()
	{
		mRole = Global.mInterClient.mMainCharacter;
	}

	public void Intensify()
	{
		mIntensify = Global.mInterClient.mIntensify;
	}
}
