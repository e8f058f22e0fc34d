using UnityEngine;

/// <summary>
/// The window dialogue (a talk holding "&lt;window&gt;"): the talk it shows.
/// </summary>
public class DialogControllerSpecial : MonoBehaviour
{
	public string mHtml = string.Empty;

	public void StartLoad(string html)
	{
		mHtml = html;
	}
}
