using UnityEngine;
using System.Collections.Generic;
using System.Xml.Linq;

/// <summary>
/// The left task panel's data: the player's tasks as the server sends them (message 33281, one
/// &lt;task id="" type=""&gt;name&lt;/task&gt; each), the lines the task panels show, the NPC talk
/// going on (its html and NPC), and the panel's two tabs (task and team; "an1" is the selected one).
/// </summary>
public class XmlDataParse : MonoBehaviour
{
	// Cleared when the task screen first opens in a session; set again on leaving the game.
	public static bool mIsFirstOpenTask = true;

	public UISprite TaskButtonBG, TeamButtonBG;
	public string mDialogHtml = string.Empty;
	public string mTalkNPCName = string.Empty;
	public bool mIsSell;
	public bool mLivenessAnim;
	public List<XElement> mTasks = new List<XElement>();
	public List<string> mTaskLines = new List<string>();

	void Awake()
	{
		TaskButtonBG = AddTab("TaskButton");
		TeamButtonBG = AddTab("TeamButton");
		TaskButtonClick();
	}

	void Start()
	{
		UIEventListener.Get(TaskButtonBG.gameObject).onClick = OnTaskClick;
		UIEventListener.Get(TeamButtonBG.gameObject).onClick = OnTeamClick;
	}

	void OnTaskClick(GameObject go)
	{
		TaskButtonClick();
	}

	void OnTeamClick(GameObject go)
	{
		TeamButtonClick();
	}

	UISprite AddTab(string tabName)
	{
		GameObject go = new GameObject(tabName);
		go.transform.parent = transform;
		return go.AddComponent<UISprite>();
	}

	public void TaskButtonClick()
	{
		TaskButtonBG.spriteName = "an1";
		TeamButtonBG.spriteName = "an2";
	}

	// The team tab becomes the selected one, so the team messages (256, 257) ask for the team.
	public void TeamButtonClick()
	{
		TaskButtonBG.spriteName = "an2";
		TeamButtonBG.spriteName = "an1";
	}

	// A task the server sent replaces the one with its id, or joins the list.
	public void InsertTask(string xml)
	{
		XElement task = XElement.Parse(xml);
		for(int i = 0; i < mTasks.Count; i++)
		{
			if((string)mTasks[i].Attribute("id") == (string)task.Attribute("id"))
			{
				mTasks[i] = task;
				return;
			}
		}
		mTasks.Add(task);
	}

	public void UpdateTaskData()
	{
		mTaskLines.Clear();
		for(int i = 0; i < mTasks.Count; i++)
		{
			mTaskLines.Add((TaskType)(int)mTasks[i].Attribute("type") + " " + mTasks[i].Value);
		}
	}

	// Goes on with the first task: the server is asked for its next step.
	public void StartToGetTask()
	{
		if(mTasks.Count > 0)
		{
			Global.mInterClient.IconTalk("task", string.Empty, (string)mTasks[0].Attribute("id"));
		}
	}

	// The team tab shows the team: its members and their state are asked for.
	public void GetTeamInfo()
	{
		Global.mInterClient.IconTalk("team", string.Empty, "info");
	}

	public void GetTeamData()
	{
		Global.mInterClient.IconTalk("team", string.Empty, "data");
	}

	public void doAddLivenessAnim()
	{
		mLivenessAnim = true;
	}

	public void CleanData()
	{
		mTasks.Clear();
		mTaskLines.Clear();
		mDialogHtml = string.Empty;
		mTalkNPCName = string.Empty;
		mIsSell = false;
		mLivenessAnim = false;
	}
}
