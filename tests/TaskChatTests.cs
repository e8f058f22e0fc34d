/*
 * Checks how UIMsgReceive responds to task, dialogue, skill, chat, team, VIP and other screen
 * messages. Each test begins with a fresh scene from Start, sends messages, and then checks
 * panels, fields and the requests recorded in GameServer.Instance.mRequests. Several checks read
 * or clear static state, such as XmlDataParse.mIsFirstOpenTask, DisplayMap.mTarget, SkillParam and
 * CDTimeManager. The xUnit collection keeps these tests from running in parallel, so they do not
 * interfere with each other.
 */
using UnityEngine;
using Xunit;
using static Drive;

// Tasks and NPC dialogue, and the other messages that uiToui handles.
[Collection("engine")]
public class TaskChatTests
{
	// The player talks to an NPC: XmlDataParse holds the talk, then the task request shows it.
	static void Talk(UIMsgReceive ui, string npc, string html)
	{
		// The NPC name and html go on the parser before the request because the branch tests below
		// expect the result to depend on them.
		ui._xmlDataParse.mTalkNPCName = npc;
		ui._xmlDataParse.mDialogHtml = html;
		Ui(ui, MsgType.Interface_TaskReq, html);
	}

	[Fact]
	public void TaskScreenListsTheTasksAndFollowsTheirUpdates()
	{
		UIMsgReceive ui = Start();
		// A type 0 task is listed as "Main Wolves": its type label comes first, then its text.
		ui._xmlDataParse.InsertTask("<task id=\"1\" type=\"0\">Wolves</task>");
		Ui(ui, MsgType.Interface_UpdateTaskData);
		Ui(ui, MsgType.Interface_OpenTaskPanel);
		Assert.Equal(UIMsgReceive.TASKPANEL, ui.UIPanelState);
		TaskController tasks = ui.taskPanel.GetComponent<TaskController>();
		Assert.Equal(new[] { "Main Wolves" }, tasks.mTaskLines);
		// Opening the task screen clears this static flag, and the change carries over to later
		// tests in the collection.
		Assert.False(XmlDataParse.mIsFirstOpenTask);
		// Inserting id 1 again replaces Wolves instead of adding a line, so the update shows two
		// lines: Herbs under id 1, then Letter.
		ui._xmlDataParse.InsertTask("<task id=\"1\" type=\"2\">Herbs</task>");
		ui._xmlDataParse.InsertTask("<task id=\"2\" type=\"1\">Letter</task>");
		Ui(ui, MsgType.Interface_UpdateTaskData);
		Assert.Equal(new[] { "Daily Herbs", "Branch Letter" }, tasks.mTaskLines);
		Ui(ui, MsgType.Interface_CloseTaskPanel);
		// Closing drops the panel reference and resets the panel state to 0.
		Assert.Null(ui.taskPanel);
		Assert.Equal(0, ui.UIPanelState);
	}

	[Fact]
	public void TaskTalkOpensTheDialogueAndClosingItCleansIt()
	{
		UIMsgReceive ui = Start();
		Talk(ui, "Elder", "<taskroot>go</taskroot>");
		Assert.Equal(UIMsgReceive.DIALOGPANEL, ui.UIPanelState);
		Assert.True(ui._dialogController.gameObject.activeSelf);
		Assert.Equal("<taskroot>go</taskroot>", ui._dialogController.mHtml);
		// After the html changes on the parser, the story update message refreshes the dialogue
		// that is already open.
		ui._xmlDataParse.mDialogHtml = "<taskroot>done</taskroot>";
		Ui(ui, MsgType.Interface_UpdateStoryUI);
		Assert.Equal("<taskroot>done</taskroot>", ui._dialogController.mHtml);
		Ui(ui, MsgType.Interface_CloseDialogController);
		Assert.False(ui._dialogController.gameObject.activeSelf);
		// Closing leaves the html as an empty string, not null.
		Assert.Equal(string.Empty, ui._dialogController.mHtml);
		Assert.Equal(0, ui.UIPanelState);
	}

	[Fact]
	public void TaskTalkBranchesByTheTalkAndTheNpc()
	{
		UIMsgReceive ui = Start();
		// Text without markup still goes to the regular dialogue.
		Talk(ui, "Elder", "plain words");
		Assert.Equal("plain words", ui._dialogController.mHtml);
		Ui(ui, MsgType.Interface_CloseDialogController);
		// For this NPC name, talking opens the transfer panel instead, which is closed so the next
		// talk starts clean.
		Talk(ui, "传送员", "where to");
		Assert.NotNull(ui.transferPanel);
		Ui(ui, MsgType.Interface_CloseTransfer);
		// This text replaces the talk name with a different string and still shows the text in the
		// regular dialogue.
		Talk(ui, "Elder", "覆盖当前状态?");
		Assert.Equal("使用物品", ui._xmlDataParse.mTalkNPCName);
		Assert.Equal("覆盖当前状态?", ui._dialogController.mHtml);
	}

	[Fact]
	public void WindowTalkNeedsThePlayerAndUsesTheSpecialDialogue()
	{
		UIMsgReceive ui = Start();
		// While there is no target, window talk leaves the special dialogue empty; after InGame
		// the same talk fills it.
		DisplayMap.mTarget = null;
		Talk(ui, "Elder", "<window>shop</window>");
		Assert.Equal(string.Empty, ui._dialogControllerSpecial.mHtml);
		InGame(ui);
		Talk(ui, "Elder", "<window>shop</window>");
		Assert.Equal("<window>shop</window>", ui._dialogControllerSpecial.mHtml);
		Assert.True(ui._dialogControllerSpecial.gameObject.activeSelf);
		Ui(ui, MsgType.Interface_CloseDialogController);
		Assert.False(ui._dialogControllerSpecial.gameObject.activeSelf);
	}

	[Fact]
	public void AGuildTipOtherThanLeaveFBHoldsTheTaskTalk()
	{
		UIMsgReceive ui = Start();
		// An open guild tip of the OpenSkill kind holds back the task talk, so the dialogue html
		// stays empty.
		Ui(ui, MsgType.Interface_OpenGuildTips, GuildTips.GuildType.OpenSkill);
		Talk(ui, "Elder", "<taskroot>go</taskroot>");
		Assert.Equal(string.Empty, ui._dialogController.mHtml);
	}

	[Fact]
	public void RolePanelLevelUpAndDeathExpBar()
	{
		UIMsgReceive ui = Start();
		LeftTopController leftTop = ui._DisplayGround._LeftTopController;
		Ui(ui, MsgType.Trd_RolePanel_Hide);
		Assert.False(leftTop.mRolePanel.activeSelf);
		Ui(ui, MsgType.Trd_RolePanel_Show);
		Assert.True(leftTop.mRolePanel.activeSelf);
		// The level label shows the main character's level as text, "42" here.
		Global.mInterClient.mMainCharacter.mLevel = 42;
		Ui(ui, MsgType.InterMsgType_LevelUp);
		Assert.Equal("42", leftTop.mLevelLab.text);
		Ui(ui, MsgType.Interface_OpenDieExp);
		Assert.True(ui.DieExp.activeSelf);
	}

	[Fact]
	public void SkillEffectRotaryAndCooldown()
	{
		UIMsgReceive ui = Start();
		// The tip list is static, so it is cleared before the skill messages so that earlier tests
		// leave nothing behind.
		SkillParam.activationTips.Clear();
		Ui(ui, MsgType.Interface_ShowRotary, 6);
		Assert.Contains(6, SkillParam.activationSKill);
		Ui(ui, MsgType.Interface_ShowSkillEffect, 5);
		Assert.True(ui.isGetTipsDwon);
		Assert.NotNull(ui.activateTipsPanel);
		// The cooldown is given in milliseconds: 1500 for skill 7 becomes an end time of Time.time
		// + 1.5, checked to 3 decimal places.
		CDTimeManager.CDList.Clear();
		float now = Time.time;
		Ui(ui, MsgType.Interface_BeginSkillCD, 7, 1500);
		Assert.Equal(now + 1.5f, CDTimeManager.CDList[7], 3);
	}

	[Fact]
	public void ShortcutBarSlidesAndJoystickSwitches()
	{
		UIMsgReceive ui = Start();
		// The last argument picks the bar's position: 0 moves it down to y -120, and 1 moves it
		// back to 0.
		Ui(ui, MsgType.Trd_ShortcutBarController, null, 0);
		Assert.Equal(-120f, ui.mShortcutBar.transform.localPosition.y);
		Ui(ui, MsgType.Trd_ShortcutBarController, null, 1);
		Assert.Equal(0f, ui.mShortcutBar.transform.localPosition.y);
		// The joystick message toggles GameCon, so the check compares against the state before it
		// rather than a fixed value.
		bool shown = ui._LoginController.GameCon.activeSelf;
		Ui(ui, MsgType.Interface_DisplayJoystic);
		Assert.Equal(!shown, ui._LoginController.GameCon.activeSelf);
	}

	[Fact]
	public void WhisperAndSomeonesEquipmentOpenTheChat()
	{
		UIMsgReceive ui = Start();
		Ui(ui, MsgType.Interface_OpenWhisper, "Bob");
		Assert.Equal("Bob", ui.chatPanel.GetComponent<Chat>().mTarget);
		// Closing page 6 clears chatPanel, so the equipment message below must open a new one.
		Ui(ui, MsgType.Interface_ClosePage6);
		Assert.Null(ui.chatPanel);
		Ui(ui, MsgType.Interface_OpenShowSomeOneEquip, "sword");
		Assert.Equal("sword", ui.chatPanel.GetComponent<Chat>().mShowEquip);
	}

	[Fact]
	public void FriendsUpdateQuickTeamAndRangeGoOut()
	{
		UIMsgReceive ui = Start();
		// These two messages send a friend change request with 100 for Bob and a fast team request
		// for Ann.
		Ui(ui, MsgType.Interface_Closetab514, "Bob");
		Ui(ui, MsgType.Interface_Closetab256, "Ann");
		Assert.Contains("FriendChange Bob 100", GameServer.Instance.mRequests);
		Assert.Contains("FastTeam Ann", GameServer.Instance.mRequests);
		Ui(ui, MsgType.Interface_ChangRange, 3);
		Assert.Equal(3, ui._DisplayGround.mRange);
		Ui(ui, MsgType.MS_SHOW_BAGUATIP);
		Assert.Equal("客户端已去掉八卦！", Global.mAlertText);
	}

	[Fact]
	public void TeamLeaderChangeRenamesThePlayer()
	{
		UIMsgReceive ui = Start();
		// InGame is needed here so that DisplayMap.mTarget exists to be renamed.
		InGame(ui);
		Global.mInterClient.mMainCharacter.mName = "Lead";
		Ui(ui, MsgType.Interface_ChangeLeader);
		Assert.Equal("Lead", DisplayMap.mTarget.mName);
	}

	[Fact]
	public void VipScreenClosesByWhereItWasOpenedFrom()
	{
		UIMsgReceive ui = Start();
		// When the screen is opened from id 0, closing it sends a shop list request and keeps the
		// panel; from id 2, closing removes it.
		Ui(ui, MsgType.Interface_OpenVIP, null, 0);
		Ui(ui, MsgType.Interface_CloseVIP);
		Assert.Contains("VcoinShopList 0 0", GameServer.Instance.mRequests);
		ui.VIPPanel.GetComponent<VIP>().mFromID = 2;
		Ui(ui, MsgType.Interface_CloseVIP);
		Assert.Null(ui.VIPPanel);
	}

	[Fact]
	public void ImperialHegemonyOpenedFromTheActivitiesClosesBackToThem()
	{
		UIMsgReceive ui = Start();
		// Opened from id 1, closing the screen leaves the activities panel open.
		Ui(ui, MsgType.Interface_OpenImperialHegemony, null, 1);
		Ui(ui, MsgType.Interface_CloseImperialHegemony);
		Assert.NotNull(ui.ActivityPanel);
	}

	[Fact]
	public void NewFunctionShowsOnceAndItsPreviewInitialises()
	{
		UIMsgReceive ui = Start();
		Ui(ui, MsgType.MS_NEW_FUNCTION_SHOW, "Wings");
		Assert.Equal("Wings", ui.mNewFunctionTipsSpecial.mTextLab.text);
		// Showing the same function a second time clears the special tips reference.
		Ui(ui, MsgType.MS_NEW_FUNCTION_SHOW, "Wings");
		Assert.Null(ui.mNewFunctionTipsSpecial);
		Ui(ui, MsgType.MS_NEW_FUNCTION_TIPS_INIT);
		Assert.True(FunPreNotice.mShow);
	}
}
