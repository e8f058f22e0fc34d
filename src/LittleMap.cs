using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The minimap corner: the right-top map panel, the activity count, the other-activity entrance, the
/// blood-dusk countdown and the ways back to the welfare and activity screens.
/// </summary>
public class LittleMap : MonoBehaviour
{
	public bool ShowRightTop = true;
	public GameObject mRightTop, mTips, mOtherActivity;
	public UILabel mActivityLab, mXSHDLab;
	public int mXSHDTime;

	void Awake()
	{
		mRightTop = AddChild("RightTop", true);
		mTips = AddChild("Tips", false);
		mOtherActivity = AddChild("OtherActivity", false);
		mActivityLab = AddChild("ActivityNum", false).AddComponent<UILabel>();
		mXSHDLab = AddChild("XSHDTime", false).AddComponent<UILabel>();
	}

	GameObject AddChild(string childName, bool active)
	{
		GameObject go = new GameObject(childName);
		go.transform.parent = transform;
		go.SetActive(active);
		return go;
	}

	public void Activity_FuLi()
	{
		Open(MsgType.Interface_OpenFuli);
	}

	public void Activity_HuoDong()
	{
		Open(MsgType.Interface_OpenActivityPanel);
	}

	void Open(MsgType type)
	{
		InterSource.Msgparam param = new InterSource.Msgparam();
		param.msgType = (int)type;
		param.param = 0;
		Global.uiMsgReceive.uiToui(param);
	}

	public void CancelTips()
	{
		mTips.SetActive(false);
	}

	public void OtherActivity()
	{
		mOtherActivity.SetActive(true);
	}

	// Folds the right-top map panel in or out.
	public void PickUpMapPanel()
	{
		ShowRightTop = !ShowRightTop;
		mRightTop.SetActive(ShowRightTop);
	}

	// Shows the sum of the activities' counts, when there is any.
	public void SetActivityParam()
	{
		int count = 0;
		Dictionary<int, int> nums = Global.uiMsgReceive.mActivityNum;
		if (nums != null)
		{
			foreach (int num in nums.Values)
				count += num;
		}
		mActivityLab.text = count.ToString();
		mActivityLab.gameObject.SetActive(count > 0);
	}

	// 0 ends the countdown.
	public void SetXSHDTime(int time)
	{
		mXSHDTime = time;
		mXSHDLab.text = time.ToString();
		mXSHDLab.gameObject.SetActive(time > 0);
	}
}
