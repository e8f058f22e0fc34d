using UnityEngine;

/// <summary>
/// The welfare screen (Interface_OpenFuli), one page at a time.
/// </summary>
public class Fuli : MonoBehaviour
{
	// The open page, the open message's param: 0 level gift, 1 activation, 2 online gift.
	public int State;
	// Where the screen was opened from (the open message's msgDirection); its close message branches on it.
	public int mFromID;
}
