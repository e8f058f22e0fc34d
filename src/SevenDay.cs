using UnityEngine;

/// <summary>
/// The seven-day screen's controller.
/// </summary>
public class SevenDay : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
}
