using UnityEngine;

/// <summary>
/// The special play and boss screen's controller.
/// </summary>
public class TesewanfaPanel : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
}
