using UnityEngine;

/// <summary>
/// The seven-day recharge screen's controller.
/// </summary>
public class SevenDayCz : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
}
