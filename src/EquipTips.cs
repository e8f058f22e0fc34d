using UnityEngine;

/// <summary>
/// The equipment tip (Interface_OpenEquipTips): it keeps the equipment it shows.
/// </summary>
public class EquipTips : MonoBehaviour
{
	public object mEquip;

	public void ShowEquipTips(object equip)
	{
		mEquip = equip;
	}

	// Closed as its close message closes it (ClosePanel), with the caller's isDestroy, which that
	// message does not pass on.
	public void CloseShowEquipTips(bool isDestroy)
	{
		Global.uiMsgReceive.ClosePanel(UIMsgReceive.EQTIPS, isDestroy);
	}
}
