using UnityEngine;

/// <summary>
/// The server opening gift screen's controller (Interface_OpenKFYL): it keeps the reply to a claim
/// (4101) for the screen to show.
/// </summary>
public class KFYL : MonoBehaviour
{
	// Where the screen was opened from (the open message's msgDirection); its close message branches on it.
	public int mFromID;
	public object mReco;

	public void Reco(object reply)
	{
		mReco = reply;
	}
}
