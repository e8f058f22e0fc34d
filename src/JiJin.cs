using UnityEngine;

/// <summary>
/// The fund screen (Interface_OpenJijin).
/// </summary>
public class JiJin : MonoBehaviour
{
	// Where the screen was opened from (the open message's msgDirection); its close message branches on it.
	public int mFromID;
}
