using UnityEngine;

/// <summary>
/// The change operation tip (Interface_OpenChangeOperateTips).
/// </summary>
public class ChangItemTips : MonoBehaviour
{
	// The change button. The tip is handed no item to change, so the click only closes it.
	public void ChangeItem_Click()
	{
		CloseChange(true);
	}

	// Closed as its close message closes it (ClosePanel), with the caller's isDestroy, which that
	// message does not pass on.
	public void CloseChange(bool isDestroy)
	{
		Global.uiMsgReceive.ClosePanel(UIMsgReceive.CITIPS, isDestroy);
	}
}
