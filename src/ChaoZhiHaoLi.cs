using UnityEngine;

/// <summary>
/// The value gift screen (Interface_OpenChaoZhi).
/// </summary>
public class ChaoZhiHaoLi : MonoBehaviour
{
	// Where the screen was opened from (the open message's msgDirection); its close message branches on it.
	public int mFromID;
}
