using UnityEngine;

/// <summary>
/// The paid lottery screen (Interface_OpenFuLiChouJiang). Its main view is the lottery plane;
/// Interface_CloseFuLiChouJiang closes the screen from there, and from any other view goes back to it.
/// </summary>
public class FuFeiChouJiangPanel : MonoBehaviour
{
	public GameObject mChouJiangPlane;

	void Awake()
	{
		mChouJiangPlane = new GameObject("ChouJiangPlane");
		mChouJiangPlane.transform.parent = transform;
	}

	public void BackToBonusPanel()
	{
		mChouJiangPlane.SetActive(true);
	}
}
