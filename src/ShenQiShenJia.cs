using UnityEngine;

/// <summary>
/// The artifact screen's controller.
/// </summary>
public class ShenQiShenJia : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
}
