using UnityEngine;

/// <summary>
/// The window background behind the in-game screens: each screen sets its size and inner area, then
/// shows it; closing the screen hides it. Screens opened over it are parented under it.
/// </summary>
public class BGController : MonoBehaviour
{
	public int center_x, center_y, width, height;
	public int innerToTop, innerBGLeftX, innerBGTopY, innerBGWidth, innerBGHeight;
	public int mInnerBG, mStyle;
	public bool mNoInner, mNoClose, mNoTitle;
	public string mInnerBGName = string.Empty;
	public GameObject mBG;

	void Awake()
	{
		mBG = new GameObject("BG");
		mBG.transform.parent = transform;
		mBG.SetActive(false);
	}

	public void ShowBG(bool noInner, bool noClose, bool noTitle, int style)
	{
		mNoInner = noInner;
		mNoClose = noClose;
		mNoTitle = noTitle;
		mStyle = style;
		mBG.SetActive(true);
	}

	public void HideBG()
	{
		mBG.SetActive(false);
	}

	public void SetInnerBG(int index)
	{
		mInnerBG = index;
	}

	public void ChangeInnerBG(string spriteName)
	{
		mInnerBGName = spriteName;
	}
}
