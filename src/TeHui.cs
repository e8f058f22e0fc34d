using UnityEngine;

/// <summary>
/// The bargain gift screen's controller.
/// </summary>
public class TeHui : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
}
