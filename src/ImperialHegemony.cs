using UnityEngine;

/// <summary>
/// The imperial hegemony screen (Interface_OpenImperialHegemony).
/// </summary>
public class ImperialHegemony : MonoBehaviour
{
	// Where the screen was opened from (the open message's msgDirection); its close message branches on it.
	public int mFromID;
}
