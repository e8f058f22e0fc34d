using UnityEngine;

/// <summary>
/// The change operation tip (Interface_OpenChangeOperateTips).
/// </summary>
public class ChangItemTips : MonoBehaviour
{
	// The item the tip offers to change.
	public object mItem;

	// The change button: the tip closes.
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
