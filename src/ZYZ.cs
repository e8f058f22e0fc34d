using UnityEngine;

/// <summary>
/// The blackboard screen's controller: it keeps the blackboard text.
/// </summary>
public class ZYZ : MonoBehaviour
{
	public string mText = string.Empty;

	public void setData(string text)
	{
		mText = text;
	}
}
