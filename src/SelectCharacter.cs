using UnityEngine;

/// <summary>
/// The select-character screen: shows the client's characters; the chosen one is the login
/// controller's mCharIndex.
/// </summary>
public class SelectCharacter : MonoBehaviour
{
	public UILabel mTipsLab;

	void Awake()
	{
		GameObject go = new GameObject("Tips");
		go.transform.parent = transform;
		mTipsLab = go.AddComponent<UILabel>();
		go.SetActive(false);
	}

	// The chosen character was deleted: drop it from the list and choose the first.
	public void SuccessDelete()
	{
		LoginController login = Global.uiMsgReceive._LoginController;
		Global.mInterClient.mCharList.RemoveAt(login.mCharIndex);
		login.mCharIndex = 0;
		mTipsLab.gameObject.SetActive(false);
	}

	public void FailedDelete()
	{
		mTipsLab.text = "删除角色失败！";
		mTipsLab.gameObject.SetActive(true);
	}
}
