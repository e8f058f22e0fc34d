using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The mail screen. It keeps the server mail (each entry holds "id" and "istate", 0 unread) and the
/// titles and contents the server sends by mail id.
/// </summary>
public class EmailController : MonoBehaviour
{
	// Where the screen was opened from (the open message's msgDirection); its close message branches on it.
	public int mFromID;
	public List<Dictionary<string, int>> mEmails = new List<Dictionary<string, int>>();
	public Dictionary<int, string> mTitles = new Dictionary<int, string>();
	public Dictionary<int, string> mContents = new Dictionary<int, string>();
	// Mail whose attachment was taken.
	public List<int> mLingqu = new List<int>();

	// 5632: the whole list, which replaces the one shown (no list: no mail).
	public void LoadNetEmail(object param, bool refresh)
	{
		mEmails = (List<Dictionary<string, int>>)param ?? new List<Dictionary<string, int>>();
	}

	// 5633: titles by mail id.
	public void GetEmailTitle(object param)
	{
		foreach (KeyValuePair<int, string> pair in (Dictionary<int, string>)param)
		{
			mTitles[pair.Key] = pair.Value;
		}
	}

	// 5634: contents by mail id.
	public void GetEmailContent(object param)
	{
		foreach (KeyValuePair<int, string> pair in (Dictionary<int, string>)param)
		{
			mContents[pair.Key] = pair.Value;
		}
	}

	// 5635: one new mail entry.
	public void AddEmail(object param)
	{
		mEmails.Add((Dictionary<string, int>)param);
	}

	// 5636: the id of the mail deleted.
	public void DeleteEmail(object param)
	{
		int id = (int)param;
		for (int i = mEmails.Count - 1; i >= 0; i--)
		{
			if (mEmails[i]["id"] == id)
			{
				mEmails.RemoveAt(i);
			}
		}
		mTitles.Remove(id);
		mContents.Remove(id);
	}

	// 5637: the id of the mail whose attachment was taken.
	public void SuccessLingqu(object param)
	{
		mLingqu.Add((int)param);
	}
}
