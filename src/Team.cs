using UnityEngine;

/// <summary>
/// The team screen's controller: it shows the team's info (256) and state (257) as the client keeps
/// them.
/// </summary>
public class Team : MonoBehaviour
{
	public object mInfo;
	public object mState;

	public void setInfoData()
	{
		mInfo = Global.mInterClient.mTeamInfo;
	}

	public void setStaData()
	{
		mState = Global.mInterClient.mTeamState;
	}
}
