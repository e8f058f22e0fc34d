using UnityEngine;
using InterClient;

/// <summary>
/// What every part of the client reaches: the network client and the two receivers.
/// </summary>
public class Global
{
	public static NetClient mInterClient;
	public static UIMsgReceive uiMsgReceive;
	public static UIMsgReceive mUIReceive;
	public static GameMsgReceive mGameReceive;
	// Whether the player is under age (China limit).
	public static bool isChild;
	public static AudioSource mUIOpenSound;
	// The last alert shown to the player.
	public static string mAlertText = string.Empty;

	public static void Alert(string text)
	{
		mAlertText = text;
		Debug.Log("Alert: " + text);
	}

	public static void UIOpenSound()
	{
		if (mUIOpenSound != null)
		{
			mUIOpenSound.Play();
		}
	}
}
