using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The select-character screen: an entry for each of the client's characters, its name on a label;
/// clicking one chooses it (the login controller's mCharIndex). Its start control enters the game
/// with the chosen character, its delete control asks to delete it.
/// </summary>
public class SelectCharacter : MonoBehaviour
{
	public UILabel mTipsLab;
	public GameObject mStart, mDelete;
	public List<GameObject> mEntries = new List<GameObject>();
	// The character list the entries show; a new list rebuilds them.
	List<InterGhost> mShown;

	void Awake()
	{
		GameObject go = AddChild("Tips");
		mTipsLab = go.AddComponent<UILabel>();
		go.SetActive(false);
		mStart = AddChild("StartGame");
		mDelete = AddChild("DeleteCharacter");
		UIEventListener.Get(mStart).onClick = OnStart;
		UIEventListener.Get(mDelete).onClick = OnDelete;
		ShowList();
	}

	void Update()
	{
		if (mShown != Global.mInterClient.mCharList)
		{
			ShowList();
		}
	}

	GameObject AddChild(string childName)
	{
		GameObject go = new GameObject(childName);
		go.transform.parent = transform;
		return go;
	}

	void ShowList()
	{
		for (int i = 0; i < mEntries.Count; i++)
		{
			Destroy(mEntries[i]);
		}
		mEntries.Clear();
		mShown = Global.mInterClient.mCharList;
		for (int i = 0; i < mShown.Count; i++)
		{
			GameObject entry = AddChild(mShown[i].mName);
			entry.AddComponent<UILabel>().text = mShown[i].mName;
			UIEventListener.Get(entry).onClick = OnChoose;
			mEntries.Add(entry);
		}
	}

	void OnChoose(GameObject entry)
	{
		Global.uiMsgReceive._LoginController.mCharIndex = mEntries.IndexOf(entry);
	}

	void OnStart(GameObject go)
	{
		Global.uiMsgReceive._LoginController.StartGame();
	}

	void OnDelete(GameObject go)
	{
		Global.mInterClient.DeleteCharacter(mShown[Global.uiMsgReceive._LoginController.mCharIndex].mName);
	}

	// The chosen character was deleted: drop it from the list and choose the first.
	public void SuccessDelete()
	{
		LoginController login = Global.uiMsgReceive._LoginController;
		Global.mInterClient.mCharList.RemoveAt(login.mCharIndex);
		login.mCharIndex = 0;
		mTipsLab.gameObject.SetActive(false);
		ShowList();
	}

	public void FailedDelete()
	{
		mTipsLab.text = "删除角色失败！";
		mTipsLab.gameObject.SetActive(true);
	}
}
