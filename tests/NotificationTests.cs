/*
 * Pushes game notifications and checks what their handlers change: receiver fields, open screens,
 * static lists and recorded requests. Each payload is built in the shape its handler reads, such
 * as plain values, lists and string- or object-keyed dictionaries. Dic, Flag and Position build
 * the small payloads used more than once. Tests open a screen with Ui first when a notification is
 * meant to reach it, and call InGame when the handler needs the main player on the map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Drive;

// Server notifications, pushed by the server stand-in and drained by UIMsgReceive.Update.
[Collection("engine")]
public class NotificationTests
{
	/// <summary>
	/// A one-entry object-keyed dictionary, the payload shape read for single keyed fields such as
	/// "level", "msg" and "limittime".
	/// </summary>
	static Dictionary<object, object> Dic(string key, object value)
	{
		Dictionary<object, object> d = new Dictionary<object, object>();
		d.Add(key, value);
		return d;
	}

	/// <summary>
	/// An activity flag payload: "windowid" picks the activity and "flag" packs its count as a
	/// multiple of UIMsgReceive.GUILD, plus a remainder.
	/// </summary>
	static Dictionary<string, int> Flag(int window, int flag)
	{
		Dictionary<string, int> d = new Dictionary<string, int>();
		d.Add("windowid", window);
		d.Add("flag", flag);
		return d;
	}

	/// <summary>
	/// An item-change payload that carries only the item's position, which decides which screens
	/// receive it.
	/// </summary>
	static Dictionary<string, int> Position(int position)
	{
		Dictionary<string, int> d = new Dictionary<string, int>();
		d.Add("position", position);
		return d;
	}

	[Fact]
	public void VipTimeCountsFromTheLoginAndMarksTheTarget()
	{
		UIMsgReceive ui = Start();
		InGame(ui);
		// A name colour of 0xff0000 is expected to appear in the label as the colour tag
		// "[ff0000]Hero[-]".
		Global.mInterClient.mMap.mGhosts["1"].mNameColor = 0xff0000;
		Ui(ui, MsgType.Interface_OpenVIP);
		Net(1793, Dic("level", 2));
		// The VIP time is counted from the login, so after the two frames of this push it reads 1
		// or 2, and the open VIP screen shows the same value.
		Assert.InRange(ui.VIPTIME, 1, 2);
		Assert.Equal(ui.VIPTIME, ui.VIPPanel.GetComponent<VIP>().mTime);
		Assert.False(ui._DisplayGround._LeftTopController.VipButtonEffecObj.activeSelf);
		Assert.Equal("[ff0000]Hero[-]", DisplayMap.mTarget.mNameLabel.text);
		Assert.True(DisplayMap.mTarget.mPlayer.VipSprite.gameObject.activeSelf);
		Net(1794, Dic("draw", 1));
		Assert.Equal(1, ui.VIPPanel.GetComponent<VIP>().mDrawStatus);
		// After 110 more frames the time reads 0 and the top-left VIP button effect is shown
		// again.
		for (int i = 0; i < 110; i++)
			Host.Frame();
		Assert.Equal(0, ui.VIPTIME);
		Assert.True(ui._DisplayGround._LeftTopController.VipButtonEffecObj.activeSelf);
	}

	[Fact]
	public void ChatChannelsSystemTextExpMoneyAndTheChatScreen()
	{
		UIMsgReceive ui = Start();
		// These two pushes land in channel lists 4 and 5 respectively.
		Net(3072, "a");
		Net(3077, "b");
		Assert.Equal("a", ui._ChatMessage.mChannelMsgs[4][0]);
		Assert.Equal("b", ui._ChatMessage.mChannelMsgs[5][0]);
		// At level 0 an "<HDTS>" text is kept as a system message; at level 1 it is not added
		// again but raises the HDTSMSG tip and sets HDTSSeed to -1.
		Global.mInterClient.mMainCharacter.mLevel = 0;
		Net(3078, Dic("msg", "<HDTS>go"));
		Assert.Equal("<HDTS>go", ui._ChatMessage.mSystemMsgs[0]);
		Global.mInterClient.mMainCharacter.mLevel = 1;
		Net(3078, Dic("msg", "<HDTS>go"));
		Assert.Single(ui._ChatMessage.mSystemMsgs);
		Assert.Contains(UIMsgReceive.HDTSMSG, ui.TipsNum);
		Assert.Equal(-1, ui.HDTSSeed);
		Net(3080, 50);
		Net(3081, 7);
		Assert.Equal(new[] { "<HDTS>go", "获得经验 50", "获得金币 7" }, ui._ChatMessage.mSystemMsgs);
		// Experience adds up, so 50 followed by 25 leaves 75.
		Net(3080, 25);
		Assert.Equal(75, ui._DisplayGround.EXP.mExp);
		Ui(ui, MsgType.Interface_ShowPage6);
		Net((int)ChatMessageType.TeamMSG, "hi");
		// With the chat screen open, "hi" reaches the team channel and the empty team message is
		// dropped.
		Net((int)ChatMessageType.TeamMSG, "");
		Dictionary<object, object> whisper = Dic("msg", "psst");
		whisper.Add("targetname", "Bob");
		// A whisper carries "targetname", which becomes the chat screen's target.
		Net((int)ChatMessageType.PersonalMSG, whisper);
		Chat chat = ui.chatPanel.GetComponent<Chat>();
		Assert.Equal(new[] { "hi" }, chat.mMsgs[(int)ChannelPart.channel_Team]);
		Assert.Equal("psst", chat.mMsgs[(int)ChannelPart.channel_Personal][0]);
		Assert.Equal("Bob", chat.mTarget);
	}

	[Fact]
	public void MailCountsUnreadServerMailAndLocalMail()
	{
		UIMsgReceive ui = Start();
		// Local mail is stored under "LocalEmail" plus the character name, one mail per line, so
		// this string holds two.
		PlayerPrefs.SetString("LocalEmailHero", "welcome\nguide");
		InGame(ui);
		List<Dictionary<string, int>> mails = new List<Dictionary<string, int>>();
		for (int i = 0; i < 3; i++)
		{
			Dictionary<string, int> mail = new Dictionary<string, int>();
			mail.Add("id", i);
			mail.Add("istate", i == 0 ? 0 : 1);
			mails.Add(mail);
		}
		// Only the first of the three server mails has istate 0; one unread server mail plus two
		// local mails gives the count of 3.
		Net(5632, mails);
		Assert.Equal("3", Rotary._LeftTopController.mEmailNumLab.text);
		Assert.Equal(3, ui.mEmailNum);
	}

	[Fact]
	public void MailReachesTheMailScreenAndANewOneCounts()
	{
		UIMsgReceive ui = Start();
		Ui(ui, MsgType.Interface_OpenEMAIL);
		// The mail screen is open, so an empty list shows "0", the titles arrive keyed by mail id,
		// and a new unread mail raises the count to 1.
		Net(5632, new List<Dictionary<string, int>>());
		Assert.Equal("0", Rotary._LeftTopController.mEmailNumLab.text);
		Dictionary<int, string> titles = new Dictionary<int, string>();
		titles.Add(4, "gift");
		Net(5633, titles);
		Dictionary<string, int> mail = new Dictionary<string, int>();
		mail.Add("id", 5);
		mail.Add("istate", 0);
		Net(5635, mail);
		EmailController email = ui.emailPanel.GetComponent<EmailController>();
		Assert.Equal("gift", email.mTitles[4]);
		Assert.Single(email.mEmails);
		Assert.Equal("1", Rotary._LeftTopController.mEmailNumLab.text);
		Assert.Equal(1, ui.mEmailNum);
	}

	[Fact]
	public void SocialMessagesReachTheirScreens()
	{
		UIMsgReceive ui = Start();
		Ui(ui, MsgType.Interface_ShowPage15);
		// The left panel's team tab is chosen, so the team messages ask for the team.
		UIEventListener.Click(ui._xmlDataParse.TeamButtonBG.gameObject);
		Net(256, "Bob,Ann");
		Net(257, "Bob:1");
		Team team = ui.teamPanel.GetComponent<Team>();
		Assert.Equal("Bob,Ann", team.mInfo);
		Assert.Equal("Bob:1", team.mState);
		Assert.Contains("IconTalk team  info", GameServer.Instance.mRequests);
		Assert.Contains("IconTalk team  data", GameServer.Instance.mRequests);
		// With the group setting at 1, an invitation from a leader shows the invite icon.
		PlayerPrefs.SetInt("group", 1);
		Net(259, Dic("leader_name", "Bob"));
		Assert.True(ui._GamePanelController.mTeamInviteIcon.activeSelf);
		Ui(ui, MsgType.Interface_ShowPage16);
		Net(1537, "Lions");
		Guild guild = ui.guildPanel.GetComponent<Guild>();
		Assert.Equal("Lions", guild.MyGuild.GetComponent<MyGuild>().mGuildName);
		Net(1536, "Lions,Bears");
		Assert.Equal("Lions,Bears", guild.GuildList.GetComponent<GuildList>().mGuildList);
		// Choosing the task tab turns the team tab's sprite to "an2".
		UIEventListener.Click(ui._xmlDataParse.TaskButtonBG.gameObject);
		Assert.Equal("an2", ui._xmlDataParse.TeamButtonBG.spriteName);
		Ui(ui, MsgType.Interface_ShowPage8);
		Net(2050, "list");
		Assert.Equal("list", ui.rankingPanel.GetComponent<Ranking>().mData);
	}

	[Fact]
	public void TeamRequestIsAcceptedOrRefusedByTheGroupSetting()
	{
		UIMsgReceive ui = Start();
		Net(258, "Bob");
		Assert.Null(ui.teamreqPanel);
		PlayerPrefs.SetInt("group", 0);
		// Group 0 refuses the request with an alert naming the requester, and no request screen
		// opens; group 1 opens it.
		Net(258, "Bob");
		Assert.Equal("已拒绝Bob 加入队伍", Global.mAlertText);
		Assert.Null(ui.teamreqPanel);
		PlayerPrefs.SetInt("group", 1);
		Net(258, "Bob");
		Assert.NotNull(ui.teamreqPanel);
	}

	[Fact]
	public void ActivityMessagesRefreshTheActivityState()
	{
		UIMsgReceive ui = Start();
		// 4096 shows the other-activity mark on the little map, 4352 opens the seven-day screen
		// with the pushed id, and 3840 opens the screen whose MsgType number it carries.
		Net(4096, null);
		Assert.True(ui.littleMap.mOtherActivity.activeSelf);
		Net(4352, 3);
		Assert.Equal(3, ui.sevendayPanel.GetComponent<SevenDay>().mFromID);
		Net(3840, (int)MsgType.Interface_OpenVIP);
		Assert.NotNull(ui.VIPPanel);
		Net(1280, "Wings");
		Assert.Equal("Wings", ui.mNewFunctionTipsSpecial.mTextLab.text);
	}

	[Fact]
	public void ActivityFlagsArePackedByGuildAndRemoved()
	{
		UIMsgReceive ui = Start();
		// The count is flag / GUILD and the remainder becomes the dispose flag, so window 7 gets 3
		// and window 8 gets 2, and the label shows their sum, 5.
		Net(4097, Flag(7, 3 * UIMsgReceive.GUILD));
		Net(4097, Flag(8, 2 * UIMsgReceive.GUILD));
		Assert.Equal(3, ui.mActivityNum[7]);
		Assert.Equal(0, ui.mDisposeFlag[7]);
		Assert.Equal("5", ui.littleMap.mActivityLab.text);
		// A remainder of 1 removes window 7 from both maps.
		Net(4097, Flag(7, 3 * UIMsgReceive.GUILD + 1));
		Assert.False(ui.mActivityNum.ContainsKey(7));
		Assert.False(ui.mDisposeFlag.ContainsKey(7));
		// Removing window 8 leaves no activities, so the label is hidden.
		ui.ActivityNumHangder(8);
		Assert.Empty(ui.mActivityNum);
		Assert.False(ui.littleMap.mActivityLab.gameObject.activeSelf);
	}

	[Fact]
	public void ItemMessagesRefreshTheItemScreens()
	{
		UIMsgReceive ui = Start();
		Ui(ui, MsgType.Interface_ShowPage4);
		// With the equip screen open, 1026 marks 100 changed items.
		Net(1026, null);
		Assert.Equal(100, ui.EquipPanelObj.mChangedItems.Count);
		Net(769, 1234);
		Assert.Equal(1234, ui.mMainPower);
		Ui(ui, MsgType.Interface_OpenBONUS);
		Net(2057, null);
		Assert.Contains("IconTalk TreasureFind  Open", GameServer.Instance.mRequests);
		Ui(ui, MsgType.Interface_OpenBONUSDEPOT);
		Net(2052, null);
		// The bonus depot also receives 100 changed items, and the one at index 99 is 2099.
		Assert.Equal(2099, ui.mBonusDepot.mChangedItems[99]);
	}

	[Fact]
	public void ItemChangesGoToTheScreensByPosition()
	{
		UIMsgReceive ui = Start();
		Ui(ui, MsgType.Interface_ShowPage4);
		Net(1024, Position(5));
		Net(1024, Position(100));
		Net(1024, Position(-4));
		Net(1024, Position(-3));
		// The equip screen takes positions 5 and -4 but not 100 or -3, while the chat list
		// receives all four in order and isChangItem is set.
		Assert.Equal(new[] { 5, -4 }, ui.EquipPanelObj.mChangedItems);
		Assert.Equal(new[] { 5, 100, -4, -3 }, ui._ChatMessage.ItemList);
		Assert.True(ChatMessage.isChangItem);
		Ui(ui, MsgType.Interface_ShowPage9);
		Net(1024, Position(1500));
		Net(1024, Position(2000));
		// The depot takes 1500 but not 2000.
		Assert.Equal(new[] { 1500 }, ui.localDepot.mChangedItems);
	}

	[Fact]
	public void MapMessagesDriveCountdownsBlackboardAndTasks()
	{
		UIMsgReceive ui = Start();
		// A limit of 30 opens the countdown, and a limit of 0 closes it.
		Net(32774, Dic("limittime", 30));
		GameObject countdown = ui.fbcounttimePanel;
		// A second countdown updates the open one.
		Net(32774, Dic("limittime", 20));
		Assert.Same(countdown, ui.fbcounttimePanel);
		Assert.Equal(20, countdown.GetComponent<FBCOUNTTIME>().mLimitTime);
		Net(32774, Dic("limittime", 0));
		Assert.Null(ui.fbcounttimePanel);
		// Escort text hides the left task panel and opens the escort screen, and empty text
		// restores the task panel.
		Net(32775, "escort");
		Assert.False(ui.LeftTaskPanel.activeSelf);
		Assert.Equal("escort", ui.zyzPanel.GetComponent<ZYZ>().mText);
		Net(32775, "");
		Assert.True(ui.LeftTaskPanel.activeSelf);
		Assert.Null(ui.zyzPanel);
		Dictionary<string, int> exp = new Dictionary<string, int>();
		exp.Add("ilevel", 50);
		exp.Add("ireborn_level", 0);
		exp.Add("ipercentage", 20);
		// The world-experience percentage, 20, is stored and adds the world-exp buff.
		Net(6401, exp);
		Assert.Equal(20, DisplayMap.mWorldExp);
		Assert.Contains(Buff.WORLD_EXP, ui._gameMsgReceive.Buff.mItems);
		// An empty task message is dropped and blocks none after it.
		Net(33281, "");
		// A task of type 0 is listed as "Main" followed by its text.
		Net(33281, "<task id=\"101\" type=\"0\">Wolves</task>");
		Assert.Equal(new[] { "Main Wolves" }, ui._xmlDataParse.mTaskLines);
	}

	[Fact]
	public void LevelUpIsTheRebirthTipForMeAndANameForOthers()
	{
		UIMsgReceive ui = Start();
		InGame(ui);
		// Id 1 is the main player in this scene, so a level-up for it shows the rebirth tip.
		Net(32776, 1u);
		Assert.Contains(UIMsgReceive.ZHUANSHENSUCESS, ui.TipsNum);
		Assert.NotNull(ui.ZhuanshengSuccessTip);
		InterGhost other = new InterGhost();
		other.mID = 2;
		other.mName = "Bob";
		// A second player, id 2, is put on the map; the pushed InterGhost is renamed afterwards so
		// the asserts show that a level-up (32776) or 33049 refreshes the name on the map.
		GameServer.Instance.Push(GameMsgType.ENTERGAME, other, 0, true);
		Host.Frame();
		other.mName = "Bob the Great";
		Net(32776, 2u);
		Assert.Equal("Bob the Great", ((DisplayObjectPlayer)DisplayMap.mLayerMid.find_object(2)).mName);
		other.mName = "Sir Bob";
		Net(33049, 2u);
		Assert.Equal("Sir Bob", ((DisplayObjectPlayer)DisplayMap.mLayerMid.find_object(2)).mName);
	}

	[Fact]
	public void ShopTradeAndNpcTalk()
	{
		UIMsgReceive ui = Start();
		Dictionary<object, InterGoods> goods = new Dictionary<object, InterGoods>();
		goods.Add(1, new InterGoods());
		// The goods dictionary is kept as the same object, and the sell panel switches to Sell
		// mode.
		Net(2049, goods);
		Assert.Same(goods, ui.mShopGoods);
		Assert.Equal(Equip.EquipMode.Sell, ui.mSellPanel.mMode);
		Assert.True(ui._xmlDataParse.mIsSell);
		Net(2560, "Bob");
		Assert.Equal("Bob", ui.mTradeInvite);
		// Opening the trade screen clears the pending invite name.
		Net(2561, null);
		Assert.NotNull(ui.TransactionObj);
		Assert.Null(ui.mTradeInvite);
		Net(3584, "Bob");
		Assert.NotNull(ui.PlayerPropertyPanel);
		Net(33536, "Smith");
		Assert.Contains("IconTalk Smith  talk", GameServer.Instance.mRequests);
		Dictionary<string, string> talk = new Dictionary<string, string>();
		talk.Add("name", "Smith");
		talk.Add("msg", "<taskroot>hello</taskroot>");
		Net(3328, talk);
		Assert.True(ui._dialogController.gameObject.activeSelf);
		Assert.Equal("<taskroot>hello</taskroot>", ui._dialogController.mHtml);
		// An empty 3330 hides the NPC dialog again.
		Net(3330, "");
		Assert.False(ui._dialogController.gameObject.activeSelf);
		// The limit text opens the limit panel at depth NEWPLAYERTIPS.
		Net(4864, "time is up");
		Assert.True(ui.FCM.activeSelf);
		Assert.Equal(UIMsgReceive.NEWPLAYERTIPS, ui.FCM.GetComponent<UIPanel>().depth);
		Assert.Equal("time is up", ui.mChinaLimitTipsLab.text);
	}

	[Fact]
	public void ActivationTipsShowOneAtATimeAndMountsAreAskedForOnEntering()
	{
		UIMsgReceive ui = Start();
		// The tip queues are static and outlive a scene, so the queue is emptied first.
		SkillParam.activationTips.Clear();
		Net(3088, 11);
		// The first tip shows at once and its skill is recorded; the second waits in the queue
		// while isGetTipsDwon is set.
		Net(3088, 12);
		Assert.True(ui.isGetTipsDwon);
		Assert.Equal(new[] { 12 }, SkillParam.activationTips);
		Assert.Contains(11, SkillParam.activationSKill);
		GameObject first = ui.activateTipsPanel;
		// Within 160 frames the queue drains: the first tip's panel is destroyed and the waiting
		// tip's panel replaces it.
		for (int i = 0; i < 160; i++)
			Host.Frame();
		Assert.Empty(SkillParam.activationTips);
		Assert.True(first == null && ui.activateTipsPanel != null);
		// Cleared so that only the requests sent while entering the game are counted; entering
		// asks for 18 mount descriptions.
		GameServer.Instance.mRequests.Clear();
		InGame(ui);
		int mounts = 0;
		foreach (string request in GameServer.Instance.mRequests)
			if (request.StartsWith("GetMountDesp"))
				mounts++;
		Assert.Equal(18, mounts);
	}
}
