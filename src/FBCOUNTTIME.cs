using UnityEngine;

/// <summary>
/// The dungeon countdown (message 32774). TimeAnchor is its time display, placed outside the panel
/// and so destroyed on its own when the countdown closes.
/// </summary>
public class FBCOUNTTIME : MonoBehaviour
{
	public GameObject TimeAnchor;
	// The time left, as the last 32774 gave it.
	public int mLimitTime;
}
