/*
 * Opens and closes the receiver's screens and checks the rules they keep. The main walk drives
 * every line of the Screens table through Walk, which reads the panel field by reflection, so one
 * string line can name a bundle, a field and its messages; Msg turns those names into MsgType
 * values. Screens opened only by server pushes or special messages are walked after the table. The
 * walk ends by requiring every file in the AssetBundles folder to have been walked. The remaining
 * tests cover reopening, stacking tips, depth and render queue, close branches chosen by
 * direction, and the login-stage screen order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Drive;
using M = MsgType;

/// <summary>
/// Shares the "engine" collection with the other test classes, so xUnit runs them one after another
/// rather than in parallel over the same static state.
/// </summary>
[Collection("engine")]
public class ScreenTests
{
	// A screen: its bundle, the receiver's field for it, its open and close messages (Interface_...), then
	// the open message's param and direction (default 5, which the close messages take as their default).
	static readonly string[] Screens = {
		"loginpanel loginPanel OpenLoginPanel CloseLoginPanel",
		"selectcharacterpanel selectCharacterPanel OpenSelectCharacterPanel CloseSelectCharacterPanel",
		"createcharacterpanel createCharacterPanel OpenCreateCharacterPanel CloseCreateCharacterPanel",
		"selectserverpanel selectServerPanel OpenSelectServerPanel CloseSelectServerPanel",
		"nonetworktipspanel noNetworkTipsPanel TransferOpenNoNetword TransferCloseNoNetword",
		"connectagaintipspanel connectAgainTipsPanel TransferOpenConnectAgain TransferCloseConnectAgain",
		"loadingpanel loadingPanel OpenLoadingPanel CloseLoadingPanel",
		"bgpanel bgPanel OpenBackground CloseBackground",
		"gameinstructionpanel GameInstPanel HideGameInst ClosePay",
		"newplayertips newPlayerTipsPanel OpenNewPlayerTips ClosePay",
		"equippanel equipPanel ShowPage4 ClosePage4",
		"smelterbar smelterPanel ShowPage10 ClosePage10",
		"attributepanel attributePanel ShowPage11 Closetab611",
		"medalpanel medalPanel ShowPage27 Closetab627",
		"revivalpanel RevivalPanel OpenRevivalPanel CloseRevivalPanel",
		"skillpanel skillPanel ShowPage5 Closetab6212",
		"wingpanel wingPanel ShowPage33 Closetab636",
		"guildpanel guildPanel ShowPage16 ClosePage16",
		"friendspanel friendsPanel ShowPage2 ClosePage2",
		"otherplayerproperty PlayerPropertyPanel ShowPage7 CloseTab73",
		"teampanel teamPanel ShowPage15 ClosePage15",
		"rankingpanel rankingPanel ShowPage8 ClosePage8",
		"vippanel VIPPanel OpenVIP CloseVIP",
		"bmppanel BMPPanel OpenPlatformChong ClosePlatformChong",
		"spiritpanel spiritPanel ShowPage14 ClosePage14",
		"fufeichoujiangpanel FuFeiChouJiangPanel OpenFuLiChouJiang CloseFuLiChouJiang",
		"choujiangpanel ChouJiangPanel OpenNewChouJiang ClosePay",
		"rmbrankingpanel RMBRankingPanel OpenRMBTopDreamsRanking ClosePay",
		"iwantbestrong IWantBeStrong OpenIWantToBeStronger CloseIWantToBeStronger",
		"kfyl kfylPanel OpenKFYL CloseKFYL",
		"tehuilibao thlbPanel OpenTHLB CloseTHLB",
		"zjjn zjjnPanel OpenZJJN CloseZJJN",
		"zzhy zzhyPanel OpenZZHY CloseZZHY",
		"zgbq zgbqPanel OpenZGBQ CloseZGBQ",
		"qwfw qwfwPanel OpenQWFW CloseQWFW",
		"qhlb qhlbPanel OpenQHLB CloseQHLB",
		"tesewanfapanel tesewanfaPanel OpenTesewanfa CloseTesewanfa 1 0",
		"tesewanfapanel BOSSPanel OpenBOSS Closetab4176 2",
		"7daypanel sevendayPanel OpenSevenDay CloseSevenDay",
		"czjianglipanel CzJlPanel OpenSevenDayCz CloseSevenDayCz",
		"signinpanel everydayPanel OpenEveday CloseEveday",
		"fulipanel fuliPanel OpenFuli CloseFuli 0",
		"9ugiftpanel JYPanel OpenGift CloseGift",
		"sihuopanel SIHUOPanel OpenSIHUO CloseSIHUO",
		"jijinpanel jijinPanel OpenJijin CloseJijin",
		"sqsjpanel shenqiPanel OpenShenQi CloseShenQi",
		"shouchongpanel shouchongPanel OpenShouChong CloseShouChong",
		"chaozhipanel chaozhiPanel OpenChaoZhi CloseChaoZhi",
		"bonuspanel bonusPanel OpenBONUS CloseBONUS",
		"bonusdepotpanel bonusdepotPanel OpenBONUSDEPOT ClosePay",
		"bonusitempanel BonusItemPanel OpenBONUSITEM ClosePay",
		"settingpanel settingPanel OpenSet CloseSet",
		"uisettingpanel uiSettingPanel OpenUISet Close_UISetPanel",
		"effectsettingpanel effectSettingPanel Open_EffectSetPanel Close_EffectSetPanel",
		"musicsettingpanel musicSettingPanel Open_MusicSetPanel Close_MusicSetPanel",
		"mallpanel mallPanel OpenMall CloseMall",
		"chattingpanel chatPanel ShowPage6 ClosePage6",
		"depotpanel DepotPanel ShowPage9 ClosePage9",
		"spritetower spriteTowerPanel OpenSpiritTower CloseSpiritTower",
		"npcmappanel npcMapPanel OpenNpcList CloseNpcList",
		"hookpanel hookPanel OpenHookPanel CloseHookPanel",
		"giftpanel giftPanel OpenGiftPanel CloseGiftPanel",
		"activitypanel ActivityPanel OpenActivityPanel CloseActivityPanel 3",
		"transferpanel transferPanel OpenTransfer CloseTransfer",
		"emailpanel emailPanel OpenEMAIL CloseEMAIL",
		"altarpanel ShowaltarPanel OpenShowaltar ClosePay",
		"livenesspanel livenessPanel OpenLiveness CloseLiveness",
		"kaifuactivitypanel kaifuPanel OpenKaifu CloseKaifu",
		"pkcounttime pkcounttimePanel PKCountTime ClosepkCountTime",
		"smeltertips smelterTipsPanel OpenSmeltertips CloseSmeltertips",
		"guildtipspanel guildTipsPanel OpenGuildTips CloseGuildTips 1",
		"portableshop PortableShop OpenPortableShop ClosePortableShop",
		"imperialhegemonypanel impHegemonyPanel OpenImperialHegemony CloseImperialHegemony",
		"activatetipspanel activateTipsPanel OpenActivateTips CloseActivateTips",
		"activitytipspanel activityTipsPanel OpenEveryActivityTips CloseEveryActivityTips",
		"equiptipspanel equipTipsPanel OpenEquipTips CloseEquipTips",
		"tasktipspanel taskTipsPanel OpenTaskTips CloseTaskTips",
		"changitemtipspanel changItemTipsPanel OpenChangeOperateTips CloseChangeOperateTips",
		"vipalertpanel vipalertPanel OpenVipAlertTips CloseVipAlertTips",
		"hdtspanel hdtsPanel OpenTempToption CloseTempToption text",
	};

	/// <summary>
	/// Tries the name with "Interface_" in front first and falls back to it as written, so
	/// "OpenVIP" gives Interface_OpenVIP; Enum.Parse throws on an unknown name, so a misspelt table
	/// entry fails the test.
	/// </summary>
	static M Msg(string name)
	{
		M type;
		return Enum.TryParse("Interface_" + name, out type) ? type : (M)Enum.Parse(typeof(M), name);
	}

	/// <summary>
	/// Checks that the panel is a clone of the named bundle under the Windows parent with the
	/// spinner down, and that the close sets the field back to null. The casts let Unity's ==
	/// operator treat destroyed objects as null, which Assert.Null would not do.
	/// </summary>
	static void Walk(UIMsgReceive ui, List<string> walked, string bundle, string field, Action open, Action close)
	{
		open();
		GameObject panel = (GameObject)typeof(UIMsgReceive).GetField(field).GetValue(ui);
		Assert.True(panel != null, bundle + " did not open");
		Assert.Equal(bundle + "(Clone)", panel.name);
		Assert.Same(ui.Windows.transform, panel.transform.parent);
		Assert.False(ui.JiaZai.activeSelf, bundle + " left the spinner up");
		close();
		Assert.True((GameObject)typeof(UIMsgReceive).GetField(field).GetValue(ui) == null, bundle + " did not close");
		walked.Add(bundle);
	}

	[Fact]
	public void EveryBundleOpensAndClosesAsAControlAsks()
	{
		UIMsgReceive ui = Start();
		List<string> walked = new List<string>();
		foreach (string line in Screens)
		{
			string[] w = line.Split(' ');
			int number;
			// A fifth word is passed as an int when it parses and as a string otherwise, so "text"
			// stays a string; with no fifth word the param is null.
			object param = w.Length < 5 ? null : int.TryParse(w[4], out number) ? (object)number : w[4];
			// "tesewanfapanel ... 1 0" gives param 1 and direction 0, while "activitypanel ... 3"
			// gives param 3 with the default direction 5.
			int dir = w.Length > 5 ? int.Parse(w[5]) : 5;
			// w is declared inside the loop, so each pair of lambdas captures its own line's
			// words.
			Walk(ui, walked, w[0], w[1], () => Ui(ui, Msg(w[2]), param, dir), () => Ui(ui, Msg(w[3])));
		}
		// This screen opens from an NPC talk request once the talk name is set, and ShowPage37
		// closes it.
		Walk(ui, walked, "zhuanshengshizhe", "ZhuanshengPanel", () => { ui._xmlDataParse.mTalkNPCName = "转生使者"; Ui(ui, M.Interface_TaskReq, "talk"); }, () => Ui(ui, M.Interface_ShowPage37));
		// Group 1 lets the team request below open its screen instead of being refused.
		PlayerPrefs.SetInt("group", 1);
		Walk(ui, walked, "teamreqpanel", "teamreqPanel", () => Net(258, "Tom"), () => Ui(ui, M.Interface_CloseTeamReq));
		Walk(ui, walked, "fbcounttime", "fbcounttimePanel", () => Net(32774, new Dictionary<object, object> { { "limittime", 30 } }), () => Ui(ui, M.Interface_CloseRemainTime));
		Walk(ui, walked, "zyzpanel", "zyzPanel", () => Net(32775, "escort"), () => Net(32775, ""));
		Walk(ui, walked, "sellpanel", "SellPanel", () => Net(2817, new Dictionary<object, object>()), () => Ui(ui, M.Interface_ClosePay));
		Walk(ui, walked, "transactionpanel", "TransactionPanel", () => Net(2561, null), () => Ui(ui, M.Interface_ClosePay));
		// Last: the rebirth tip is the main player's, who is on the map once the game is entered.
		Walk(ui, walked, "zhuanshengsuccesstip", "ZhuanshengSuccessTip", () => { Net(3, 100); Net(32776, DisplayMap.mTarget.mParam); }, () => Ui(ui, M.Interface_CloseZhuanSheng));
		// A bundle added to the folder without a walk fails here.
		foreach (string file in Directory.GetFiles(Path.Combine(Host.AssetRoot, "AssetBundles")))
			Assert.Contains(Path.GetFileName(file), walked);
	}

	[Fact]
	public void ASecondOpenKeepsTheScreenAndClosesATip()
	{
		UIMsgReceive ui = Start();
		Ui(ui, M.Interface_ShowPage4);
		GameObject equip = ui.equipPanel;
		Assert.True(ui._BGController.mBG.activeSelf);
		// A second open keeps the same panel, the panel state stays 4 and the open flag stays set.
		Ui(ui, M.Interface_ShowPage4);
		Assert.Same(equip, ui.equipPanel);
		Assert.Equal(4, ui.UIPanelState);
		Assert.True(ui.EquipopenFlag);
		// OpenEquipPanel switches the open equip screen to SellRep mode.
		Ui(ui, M.Interface_OpenEquipPanel);
		Assert.Equal(Equip.EquipMode.SellRep, ui.EquipPanelObj.mMode);
		Ui(ui, M.Interface_OpenEquipTips, "sword");
		Assert.Equal("sword", ui.equipTipsPanel.GetComponent<EquipTips>().mEquip);
		// A second equip tip closes the open tip rather than showing the new one; activate tips
		// behave the same way.
		Ui(ui, M.Interface_OpenEquipTips, "axe");
		Assert.True(ui.equipTipsPanel == null);
		Ui(ui, M.Interface_OpenActivateTips);
		Ui(ui, M.Interface_OpenActivateTips);
		Assert.True(ui.activateTipsPanel == null);
		// Task tips stack: closing the newest leaves the one under it.
		Ui(ui, M.Interface_OpenTaskTips);
		GameObject under = ui.taskTipsPanel;
		Ui(ui, M.Interface_OpenTaskTips);
		Ui(ui, M.Interface_CloseTaskTips);
		Assert.Same(under, ui.taskTipsPanel);
		// A new activity text replaces the one shown.
		Ui(ui, M.Interface_OpenTempToption, "first");
		GameObject first = ui.hdtsPanel;
		Ui(ui, M.Interface_OpenTempToption, "second");
		Assert.True(first == null);
		Assert.Equal("second", ui.hdtsPanel.GetComponent<UILabel>().text);
		// The setting panels stay one panel.
		Ui(ui, M.Interface_OpenUISet);
		GameObject set = ui.uiSettingPanel;
		Ui(ui, M.Interface_OpenUISet);
		Assert.Same(set, ui.uiSettingPanel);
	}

	[Fact]
	public void ScreensAndTipsKeepWhatTheyAreOpenedWith()
	{
		UIMsgReceive ui = Start();
		// Each tip or screen keeps the param it was opened with.
		Ui(ui, M.Interface_OpenActivateTips, 7);
		Assert.Equal(7, ui.activateTipsPanel.GetComponent<ActivateTips>().mSkill);
		Ui(ui, M.Interface_OpenEveryActivityTips, "boss");
		Assert.Equal("boss", ui.activityTipsPanel.GetComponent<ActivityTips>().mParam);
		Ui(ui, M.Interface_OpenChangeOperateTips, "ring");
		Assert.Equal("ring", ui.changItemTipsPanel.GetComponent<ChangItemTips>().mItem);
		Ui(ui, M.Interface_OpenPlayerPropertyPanel, "Bob");
		Assert.Equal("Bob", ui.PlayerPropertyPanel.GetComponent<OtherPlayerProperty>().mPlayer);
	}

	[Fact]
	public void CloseMessagesBranchOnWhereTheScreenWasOpenedFrom()
	{
		UIMsgReceive ui = Start();
		// Opened from direction 1, the close takes the panel state to 67.
		Ui(ui, M.Interface_OpenVIP, null, 1);
		Ui(ui, M.Interface_CloseVIP);
		Assert.True(ui.VIPPanel == null);
		Assert.Equal(67, ui.UIPanelState);
		// The default branch closes only while that screen is the current one.
		Ui(ui, M.Interface_OpenKFYL, null, 5);
		// The hook panel becomes the current screen, so the close in the default branch leaves the
		// KFYL screen open.
		Ui(ui, M.Interface_OpenHookPanel);
		Ui(ui, M.Interface_CloseKFYL);
		Assert.True(ui.kfylPanel != null);
	}

	[Fact]
	public void ThePropertyScreenLowersTheActivityTextAndCanHandOnToImperialHegemony()
	{
		UIMsgReceive ui = Start();
		Ui(ui, M.Interface_OpenTempToption, "text");
		Ui(ui, M.Interface_ShowPage7);
		UIPanel hdts = ui.hdtsPanel.GetComponent<UIPanel>();
		// The property screen drops the activity text's depth to -1000 and pins its render queue
		// start at DefaultRQ - 1000.
		Assert.Equal(-1000, hdts.depth);
		Assert.Equal(UIPanel.RenderQueue.StartAt, hdts.renderQueue);
		Assert.Equal(UIMsgReceive.DefaultRQ - 1000, hdts.startingRenderQueue);
		// The leading 3 of the close param becomes the ImperialHegemony screen's from id.
		Ui(ui, M.Interface_CloseTab73, "3_OpenIHAfterClose");
		Assert.True(ui.PlayerPropertyPanel == null);
		Assert.Equal(3, ui.impHegemonyPanel.GetComponent<ImperialHegemony>().mFromID);
	}

	[Fact]
	public void TheReopenFlagCountsClosesDownThenReopensIWantToBeStronger()
	{
		UIMsgReceive ui = Start();
		ui.isNeedToReOpenIWantBeStrongFlag = 2;
		Ui(ui, M.Interface_ShowPage4);
		// Opening the equip screen lowers the flag from 2 to 1, and its close lowers it to 0 and
		// reopens IWantToBeStronger with panel state 94.
		Assert.Equal(1, ui.isNeedToReOpenIWantBeStrongFlag);
		Ui(ui, M.Interface_ClosePage4);
		Assert.Equal(0, ui.isNeedToReOpenIWantBeStrongFlag);
		Assert.True(ui.IWantBeStrong != null);
		Assert.Equal(94, ui.UIPanelState);
	}

	[Fact]
	public void SetDepthRules()
	{
		UIMsgReceive ui = Start();
		UIPanel spinner = ui.JiaZai.GetComponent<UIPanel>();
		// With 1 as the third argument the render queue is pinned at DefaultRQ plus the depth, 5
		// here; without it only the depth changes and the queue goes back to Automatic.
		ui.SetDepth(ui.JiaZai, 5, 1);
		Assert.Equal(UIPanel.RenderQueue.StartAt, spinner.renderQueue);
		Assert.Equal(UIMsgReceive.DefaultRQ + 5, spinner.startingRenderQueue);
		ui.SetDepth(ui.JiaZai, 6);
		Assert.Equal(6, spinner.depth);
		Assert.Equal(UIPanel.RenderQueue.Automatic, spinner.renderQueue);
		// Tips sit at 10; under a guild tip other than LeaveFB a listed tip goes to 8.
		Ui(ui, M.Interface_OpenVipAlertTips);
		Assert.Equal(10, ui.vipalertPanel.GetComponent<UIPanel>().depth);
		Ui(ui, M.Interface_CloseVipAlertTips);
		Ui(ui, M.Interface_OpenGuildTips, GuildTips.GuildType.OpenSkill);
		Ui(ui, M.Interface_OpenVipAlertTips);
		Assert.Equal(8, ui.vipalertPanel.GetComponent<UIPanel>().depth);
		Ui(ui, M.Interface_CloseVipAlertTips);
		// Under a LeaveFB guild tip, with the role screen open, it keeps its depth on layer 2.
		Ui(ui, M.Interface_OpenGuildTips, GuildTips.GuildType.LeaveFB);
		Ui(ui, M.Interface_ShowPage11);
		Ui(ui, M.Interface_OpenVipAlertTips);
		UIPanel alert = ui.vipalertPanel.GetComponent<UIPanel>();
		Assert.Equal(10, alert.depth);
		Assert.Equal("Layer 2", alert.sortingLayerName);
	}

	[Fact]
	public void AGuildTipHoldsTheHotKeysAndRemembersItsDismissalPerCharacter()
	{
		UIMsgReceive ui = Start();
		Global.mInterClient.mMainCharacter.mName = "Ann";
		Ui(ui, M.Interface_OpenGuildTips, GuildTips.GuildType.OpenGuild);
		// A guild tip turns the hot keys off; its close turns them back on and stores the
		// character's name under "mGuildTips" plus that name.
		Assert.False(ui.mHotKey.OpenHotkey);
		Ui(ui, M.Interface_CloseGuildTips);
		Assert.True(ui.mHotKey.OpenHotkey);
		Assert.Equal("Ann", PlayerPrefs.GetString("mGuildTipsAnn"));
		// Leaving the game stores it under the character who leaves.
		ui = Start();
		InGame(ui);
		Ui(ui, M.Interface_OpenGuildTips, GuildTips.GuildType.OpenGuild);
		Ui(ui, M.Interface_BackToSelectChar);
		Assert.Equal("Hero", PlayerPrefs.GetString("mGuildTipsHero"));
	}

	[Fact]
	public void OneLoginStageScreenAtATime()
	{
		UIMsgReceive ui = Start();
		GameObject login = ui.loginPanel;
		// The server list opens over the login screen, which a chosen server re-inits; the list's
		// close makes the screen under it current again.
		Ui(ui, M.Interface_OpenSelectServerPanel);
		Assert.Equal(UIMsgReceive.SELECTSERV, ui.mLoginUIState);
		ServerData server = new ServerData();
		// The login screen under the server list is the same object and takes the chosen server.
		Ui(ui, M.Interface_OpenLoginPanel, server);
		Assert.Same(server, login.GetComponent<Login>().mServerData);
		Ui(ui, M.Interface_CloseSelectServerPanel);
		Assert.True(ui.selectServerPanel == null);
		Assert.Same(login, ui.loginPanel);
		Assert.Equal(UIMsgReceive.LOGINPANEL, ui.mLoginUIState);
		// The select screen takes the place of the others, the server list's too; the list opens over it.
		Ui(ui, M.Interface_OpenSelectServerPanel);
		Ui(ui, M.Interface_OpenSelectCharacterPanel);
		Assert.True(ui.selectServerPanel == null);
		Assert.True(ui.loginPanel == null);
		Ui(ui, M.Interface_OpenSelectServerPanel);
		Ui(ui, M.Interface_CloseSelectServerPanel);
		Assert.True(ui.selectCharacterPanel != null);
		Assert.Equal(UIMsgReceive.SELECTCHAR, ui.mLoginUIState);
		// A login screen opened anew is handed its server.
		Ui(ui, M.Interface_OpenLoginPanel, server);
		Assert.Same(server, ui.loginPanel.GetComponent<Login>().mServerData);
	}

	[Fact]
	public void PrefabScreensFromResources()
	{
		UIMsgReceive ui = Start();
		Ui(ui, M.Interface_OpenRiChang);
		// A screen loaded from Resources is parented to the BG controller, not to Windows.
		Assert.Same(ui._BGController.transform, ui.NewRiChangPanel.transform.parent);
		// Opened from 0, its close goes to the welfare screen.
		Ui(ui, M.Interface_CloseRiChang);
		Assert.True(ui.NewRiChangPanel == null);
		Assert.True(ui.fuliPanel != null);
	}

	[Fact]
	public void OverlaysOverTheMap()
	{
		UIMsgReceive ui = Start();
		Ui(ui, M.Interface_OpenRevivalPanel);
		// The revival screen marks the player dead and enables the camera effect; its close clears
		// both and leaves a culling mask of 1 << 9, which is 512.
		Assert.True(ui.IsDie);
		Assert.True(ui._GameCameraEffect.enabled);
		Ui(ui, M.Interface_CloseRevivalPanel);
		Assert.False(ui.IsDie);
		Assert.Equal(1 << 9, ui._Camera.cullingMask);
		// The special play list is read once the screen is asked for.
		Ui(ui, M.Interface_OpenTesewanfa, 1, 0);
		Assert.Equal(1, ui.TesewanfaReady);
		Ui(ui, M.Interface_CloseTesewanfa);
		Assert.Equal(0, ui.TesewanfaReady);
		// The smelter tip over the smelter leaves it current, and the smelter's close takes both down.
		InGame(ui);
		Ui(ui, M.Interface_ShowPage10);
		Ui(ui, M.Interface_OpenSmeltertips);
		Ui(ui, M.Interface_ClosePage10);
		// The smelter's close also takes the tip down and hides the shared background.
		Assert.True(ui.smelterPanel == null && ui.smelterTipsPanel == null);
		Assert.False(ui._BGController.mBG.activeSelf);
	}

	[Fact]
	public void ShowLoadingBarPinsTheBarsRenderQueue()
	{
		UIMsgReceive ui = Start();
		UIPanel bar = ui.loadController.GetComponent<UIPanel>();
		// The first argument is the bar type and the second its depth, so 7 gives a starting
		// render queue of DefaultRQ + 7.
		ui.ShowLoadingBar(2, 7);
		Assert.Equal(7, bar.depth);
		Assert.Equal(UIMsgReceive.DefaultRQ + 7, bar.startingRenderQueue);
		Assert.Equal(2, ui.loadController.mType);
	}

	[Fact]
	public void NumberStripping()
	{
		UIMsgReceive ui = Start();
		// RemoveNumber drops every digit and RemoveNotNumber keeps only digits.
		Assert.Equal("ab", ui.RemoveNumber("a1b22"));
		Assert.Equal("122", ui.RemoveNotNumber("a1b22"));
		Assert.Equal("item", ui.RemoveLastNum("item12"));
		// RemoveLastNum strips only the trailing run of digits: "ab12c3" loses just the 3, and a
		// string of digits alone becomes empty.
		Assert.Equal("ab12c", ui.RemoveLastNum("ab12c3"));
		Assert.Equal(string.Empty, ui.RemoveLastNum("123"));
	}
}
