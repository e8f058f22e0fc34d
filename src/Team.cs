using UnityEngine;

/// <summary>
/// The team screen's controller. The team messages (256 info, 257 status) reach it without data;
/// it counts the refreshes it has been asked for.
/// </summary>
public class Team : MonoBehaviour
{
	public int mInfoNum;
	public int mStaNum;

	public void setInfoData()
	{
		mInfoNum++;
	}

	public void setStaData()
	{
		mStaNum++;
	}
}
