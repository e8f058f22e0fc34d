using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The chat screen's controller: the messages received while it is open, by channel
/// (ChannelPart), and whom the player whispers with: the target it was opened for, or whom the last
/// whisper came from.
/// </summary>
public class Chat : MonoBehaviour
{
	public Dictionary<int, List<string>> mMsgs = new Dictionary<int, List<string>>();
	public string mTarget = string.Empty;
	// The equipment shown, when the chat was opened to show someone's equipment.
	public object mShowEquip;

	public void GetResMsg(int channel, string msg, string target)
	{
		if(!mMsgs.ContainsKey(channel))
		{
			mMsgs.Add(channel, new List<string>());
		}
		mMsgs[channel].Add(msg);
		if(!string.IsNullOrEmpty(target))
		{
			mTarget = target;
		}
	}
}
