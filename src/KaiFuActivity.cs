using UnityEngine;

/// <summary>
/// The server opening activity screen (Interface_OpenKaifu).
/// </summary>
public class KaiFuActivity : MonoBehaviour
{
	// Where the screen was opened from (the open message's msgDirection); its close message branches on it.
	public int mFromID;
}
