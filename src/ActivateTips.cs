using UnityEngine;

/// <summary>
/// The rune tip (Interface_OpenActivateTips).
/// </summary>
public class ActivateTips : MonoBehaviour
{
	// The skill the tip shows.
	public object mSkill;

	// Closed as its close message closes it (ClosePanel), with the caller's isDestroy, which that
	// message does not pass on.
	public void CloseActivate(bool isDestroy)
	{
		Global.uiMsgReceive.ClosePanel(UIMsgReceive.AVATIPS, isDestroy);
	}
}
