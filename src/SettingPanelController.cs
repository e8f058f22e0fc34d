using UnityEngine;

/// <summary>
/// The setting screen's controller.
/// </summary>
public class SettingPanelController : MonoBehaviour
{
	// The screen is leaving: the setting panels opened from it close too.
	public void ClosePanel()
	{
		int[] close = { (int)MsgType.Interface_Close_UISetPanel, (int)MsgType.Interface_Close_EffectSetPanel, (int)MsgType.Interface_Close_MusicSetPanel };
		for (int i = 0; i < close.Length; i++)
		{
			InterSource.Msgparam msg = new InterSource.Msgparam();
			msg.msgType = close[i];
			Global.uiMsgReceive.uiToui(msg);
		}
	}
}
