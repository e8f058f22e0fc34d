using UnityEngine;

/// <summary>
/// The shortcut bar's tip pointing at a newly opened function.
/// </summary>
public class NewFunctionTip : MonoBehaviour
{
	public void OutTip()
	{
		gameObject.SetActive(false);
	}
}
