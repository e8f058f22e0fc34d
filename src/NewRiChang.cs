using UnityEngine;

/// <summary>
/// The daily screen's controller (loaded from Resources, not a bundle, so no screen state).
/// </summary>
public class NewRiChang : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
	public UIMsgReceive _UIMsgReceive;

	// PanelOut calls this on every close: the screen destroys itself and lets the receiver open it again.
	public void CloseNewRiChang()
	{
		Destroy(gameObject);
		_UIMsgReceive.NewRiChangPanel = null;
	}
}
