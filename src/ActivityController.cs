using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The activity screen (Interface_OpenActivityPanel). It shows each window's activity count as the
/// receiver keeps it (4097), taken again when the activities (4096, 2304) or their flags change.
/// </summary>
public class ActivityController : MonoBehaviour
{
	// The activity page shown, the open message's param.
	public int mActivityType;
	public Dictionary<int, int> mActivityNum = new Dictionary<int, int>();
	// The activity countdown (4098) as the client keeps it.
	public object mCountDown;

	public void RecieveActivity()
	{
		mActivityNum = new Dictionary<int, int>(Global.uiMsgReceive.mActivityNum);
	}

	public void RecieveActivityFlag()
	{
		RecieveActivity();
	}

	public void CountDown()
	{
		mCountDown = Global.mInterClient.mActivityCountDown;
	}
}
