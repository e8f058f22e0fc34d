using UnityEngine;

/// <summary>
/// The eight diagrams screen; MSG_CLOSE_BAGUATIP closes it by where it was opened from.
/// </summary>
public class EightDiagrams : MonoBehaviour
{
	// Where the screen was opened from (the open message's msgDirection); its close message branches on it.
	public int mFromID;
}
