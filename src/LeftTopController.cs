/*
 * Awake builds the role panel with a level label under it, a hidden VIP effect, and a mail count
 * label that starts at "0". The panel's visibility and the level text are set later from outside.
 */
using UnityEngine;

/// <summary>
/// The top-left role panel: the level, the VIP button's effect and the unread mail count.
/// </summary>
public class LeftTopController : MonoBehaviour
{
	public GameObject mRolePanel, VipButtonEffecObj;
	public UILabel mLevelLab, mEmailNumLab;

	void Awake()
	{
		mRolePanel = new GameObject("RolePanel");
		mRolePanel.transform.parent = transform;
		// The level label is a child of the role panel, so hiding the panel also hides the level.
		GameObject go = new GameObject("Level");
		go.transform.parent = mRolePanel.transform;
		mLevelLab = go.AddComponent<UILabel>();
		VipButtonEffecObj = new GameObject("VipButtonEffect");
		VipButtonEffecObj.transform.parent = transform;
		VipButtonEffecObj.SetActive(false);
		go = new GameObject("EmailNum");
		go.transform.parent = transform;
		mEmailNumLab = go.AddComponent<UILabel>();
		mEmailNumLab.text = "0";
	}

	public void HideRolePanel(bool hide)
	{
		mRolePanel.SetActive(!hide);
	}

	public void RebornlevelUp()
	{
		// This reads the network client's main character, so Global.mInterClient must be set
		// first.
		mLevelLab.text = Global.mInterClient.mMainCharacter.mLevel.ToString();
	}
}
