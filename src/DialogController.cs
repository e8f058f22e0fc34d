using UnityEngine;

/// <summary>
/// The NPC dialogue: the talk it shows, as XmlDataParse holds it (mDialogHtml).
/// </summary>
public class DialogController : MonoBehaviour
{
	public string mHtml = string.Empty;

	public void StartInsertData(string html)
	{
		mHtml = html;
	}

	// The task data changed: an open dialogue shows the talk as it now stands.
	public void UpdateDialogUI()
	{
		if(gameObject.activeSelf)
		{
			mHtml = Global.uiMsgReceive._xmlDataParse.mDialogHtml;
		}
	}

	public void CleanData()
	{
		mHtml = string.Empty;
	}

	public void StopItween()
	{
		iTween.Stop(gameObject);
	}
}
