using UnityEngine;

/// <summary>
/// The VIP screen's controller: it keeps the VIP time left (seconds) and the draw status.
/// </summary>
public class VIP : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
	public int mTime;
	public int mDrawStatus;

	public void setTime(int time)
	{
		mTime = time;
	}

	public void setDrawStatus(int status)
	{
		mDrawStatus = status;
	}
}
