using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The task screen's controller: the task lines it lists, as XmlDataParse makes them.
/// </summary>
public class TaskController : MonoBehaviour
{
	public List<string> mTaskLines = new List<string>();

	void Start()
	{
		XmlDataParse.mIsFirstOpenTask = false;
		UpdateTaskUI();
	}

	public void UpdateTaskUI()
	{
		mTaskLines.Clear();
		mTaskLines.AddRange(Global.uiMsgReceive._xmlDataParse.mTaskLines);
	}
}
