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
}
