using UnityEngine;

/// <summary>
/// Receives the platform's answers; asks the server whether the session still holds.
/// </summary>
public class SDKReceive : MonoBehaviour
{
	public void isSessionValid()
	{
		Global.mInterClient.CheckSession();
	}

	// The answer to isSessionValid: a session that holds connects again, else back to the login.
	public void SessionChecked(bool valid)
	{
		Global.uiMsgReceive.IsBackToLogin(valid);
	}
}
