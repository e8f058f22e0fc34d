using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The main screen's chat box: the messages of each channel (3073 to 3076 give 0 to 3, 3072 gives 4
/// and 3077 gives 5), the system lines (system text, EXP, money), the scrolling notice, and the bag
/// positions whose item changed since the box last listed them.
/// </summary>
public class ChatMessage : MonoBehaviour
{
	// Set when ItemList holds a changed item.
	public static bool isChangItem;

	public Dictionary<int, List<object>> mChannelMsgs = new Dictionary<int, List<object>>();
	public List<string> mSystemMsgs = new List<string>();
	public object mNotice;
	public List<int> ItemList = new List<int>();
	// The item (a medal) shown from the chat; the dialogue closes it.
	public GameObject ShowItemPanel;
	public bool isShowingActTip;
	public bool mChatButtonOpen = true;

	public void FreshRecieveMessage(int channel, object msg)
	{
		if(!mChannelMsgs.ContainsKey(channel))
		{
			mChannelMsgs.Add(channel, new List<object>());
		}
		mChannelMsgs[channel].Add(msg);
	}

	// info holds "msg", as message 3078 brings it.
	public void ShowSystemMessage(object info)
	{
		mSystemMsgs.Add((string)((Dictionary<object, object>)info)["msg"]);
	}

	public void Showaa(object notice)
	{
		mNotice = notice;
	}

	public void RecieveEXPMessage(object exp)
	{
		mSystemMsgs.Add("获得经验 " + exp);
	}

	public void GetMoneyMessage(object money)
	{
		mSystemMsgs.Add("获得金币 " + money);
	}

	// A skill was activated: it joins the activated skills and its tip waits its turn.
	public void GetSkillActive(object skill)
	{
		int id = (int)skill;
		if(!SkillParam.activationSKill.Contains(id))
		{
			SkillParam.activationSKill.Add(id);
		}
		SkillParam.activationTips.Enqueue(id);
	}

	// info holds the changed item's "position", as message 1024 brings it.
	public void GetEquipMessage(object info)
	{
		int position = ((Dictionary<string, int>)info)["position"];
		if(!ItemList.Contains(position))
		{
			ItemList.Add(position);
		}
		isChangItem = true;
	}

	public void ClearItemPoition()
	{
		ItemList.Clear();
		isChangItem = false;
	}

	public void Clear()
	{
		mChannelMsgs.Clear();
		mSystemMsgs.Clear();
		mNotice = null;
	}

	public void OpenChatButton()
	{
		mChatButtonOpen = true;
	}
}
