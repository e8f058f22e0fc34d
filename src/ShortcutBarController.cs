using UnityEngine;

/// <summary>
/// The shortcut bar: its functions, set up on entering the game, and the tip that points at a newly
/// opened function.
/// </summary>
public class ShortcutBarController : MonoBehaviour
{
	// True while a new function's effect plays on the bar; task requests wait for it.
	public static bool ShowNewFunctionEffect;
	public NewFunctionTip NewFunctionTip;
	public bool mFunctionInit;

	void Awake()
	{
		GameObject go = new GameObject("NewFunctionTip");
		go.transform.parent = transform;
		NewFunctionTip = go.AddComponent<NewFunctionTip>();
		go.SetActive(false);
	}

	public void InitFunction()
	{
		ShowNewFunctionEffect = false;
		mFunctionInit = true;
	}
}
