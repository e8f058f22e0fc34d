using UnityEngine;

/// <summary>
/// The other player's property screen's controller: it keeps that player's wash data (6402).
/// </summary>
public class OtherPlayerProperty : MonoBehaviour
{
	public object mWashData;

	public void WashData(object data)
	{
		mWashData = data;
	}
}
