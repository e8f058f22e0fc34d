using UnityEngine;

/// <summary>
/// The first recharge screen's controller.
/// </summary>
public class ShouChong : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
}
