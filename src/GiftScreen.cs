using UnityEngine;

/// <summary>
/// A gift screen's controller (QHLB, QWFW, ZGBQ, ZJJN, ZZHY): it keeps the activity data (4099)
/// and the reply to a claim (4101) for the screen to show.
/// </summary>
public class GiftScreen : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
	public object mData;
	public object mReco;

	public void RecieveMessage(object data)
	{
		mData = data;
	}

	public void Reco(object reply)
	{
		mReco = reply;
	}
}
