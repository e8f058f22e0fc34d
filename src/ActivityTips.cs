using UnityEngine;

/// <summary>
/// The daily activity tip (Interface_OpenEveryActivityTips).
/// </summary>
public class ActivityTips : MonoBehaviour
{
	// What the tip was opened with.
	public object mParam;

	// Closed through its close message, which passes isDestroy on to ClosePanel.
	public void CloseActivity(bool isDestroy)
	{
		InterSource.Msgparam msg = new InterSource.Msgparam();
		msg.msgType = (int)MsgType.Interface_CloseEveryActivityTips;
		msg.param = isDestroy;
		Global.uiMsgReceive.uiToui(msg);
	}
}
