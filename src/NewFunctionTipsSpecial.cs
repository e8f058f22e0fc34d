using UnityEngine;

/// <summary>
/// The full-screen tip that a new function has opened.
/// </summary>
public class NewFunctionTipsSpecial : MonoBehaviour
{
	public UILabel mTextLab;

	void Awake()
	{
		GameObject go = new GameObject("Text");
		go.transform.parent = transform;
		mTextLab = go.AddComponent<UILabel>();
	}

	public void Init(string text)
	{
		mTextLab.text = text;
	}

	// Closes the tip; the receiver forgets it.
	public void DestroyTheEnd()
	{
		Destroy(gameObject);
		Global.uiMsgReceive.mNewFunctionTipsSpecial = null;
	}
}
