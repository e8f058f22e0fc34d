using UnityEngine;

/// <summary>
/// The other player's property screen's controller: it keeps that player's information (what the
/// screen is opened with) and wash data (6402).
/// </summary>
public class OtherPlayerProperty : MonoBehaviour
{
	public object mPlayer;
	public object mWashData;

	public void WashData(object data)
	{
		mWashData = data;
	}
}
