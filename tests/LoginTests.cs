/*
 * Drives the login stage end to end through Drive. Each test builds a fresh scene with Start, then
 * feeds server results with Net (a push followed by two frames) or control messages with Ui. It
 * then asserts on the receiver's panel fields, the login controller's tips and flags, and the
 * requests recorded in GameServer.Instance.mRequests. As these tests use them, push 0 is the
 * connection state, 1 the login result, 2 the character list, 3 the enter-game result, 5 the
 * delete result, 6 the create result and 7 a lost connection. Several tests call Start again
 * partway through, to run a second case on a new scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Drive;

// Login, character and connection flows, from the start as the example starts the scene.
[Collection("engine")]
public class LoginTests
{
	/// <summary>
	/// Turns the login screen's effect on directly, so a test can check that a login result closes
	/// it without first sending a connection message; the object is returned so the asserts keep it
	/// after later frames.
	/// </summary>
	static GameObject TeXiaoOn(UIMsgReceive ui)
	{
		GameObject teXiao = ui.loginPanel.GetComponent<Login>().mTeXiao;
		teXiao.SetActive(true);
		return teXiao;
	}

	/// <summary>
	/// Connection state 0 counts as up and records a Login request; state 1 brings up the
	/// no-network tip instead.
	/// </summary>
	[Fact]
	public void ConnectionUpLogsInAndAnythingElseDisconnects()
	{
		UIMsgReceive ui = Start();
		Net(0, 0);
		Assert.Contains("Login", GameServer.Instance.mRequests);
		// The login effect plays from the request until the result.
		Assert.True(ui.loginPanel.GetComponent<Login>().mTeXiao.activeSelf);

		Net(0, 1);
		Assert.NotNull(ui.noNetworkTipsPanel);
	}

	[Fact]
	public void LoginAcceptedAsksForTheCharactersAndKeepsTheEffect()
	{
		UIMsgReceive ui = Start();
		GameObject teXiao = TeXiaoOn(ui);
		// Code 100 is the accepted login: it asks for the character list, leaves the effect
		// running and shows no failure tip.
		Net(1, 100);
		Assert.Contains("ListCharacter", GameServer.Instance.mRequests);
		Assert.True(teXiao.activeSelf);
		Assert.False(ui._LoginController.mAuthenTips.activeSelf);
	}

	[Fact]
	public void LoginRefusedCodesShowTheFailedTipAndCloseTheEffect()
	{
		// All five refused codes, 101 through 105, share one failure tip text, close the effect
		// and never go on to ask for the character list; each code gets a new scene.
		for (int code = 101; code <= 105; code++)
		{
			UIMsgReceive ui = Start();
			GameObject teXiao = TeXiaoOn(ui);
			Net(1, code);
			Assert.True(ui._LoginController.mAuthenTips.activeSelf);
			Assert.Equal("登陆失败，请稍后再试！", ui._LoginController.tipsText.text);
			Assert.False(teXiao.activeSelf);
			Assert.DoesNotContain("ListCharacter", GameServer.Instance.mRequests);
		}
	}

	[Fact]
	public void ServerFullShowsItsTipAndAnUnknownCodeOnlyClosesTheEffect()
	{
		UIMsgReceive ui = Start();
		GameObject teXiao = TeXiaoOn(ui);
		// Code 106 shows the server-full tip rather than the failure tip.
		Net(1, 106);
		Assert.True(ui._LoginController.mServerFullTips.activeSelf);
		Assert.False(ui._LoginController.mAuthenTips.activeSelf);
		Assert.False(teXiao.activeSelf);

		ui = Start();
		teXiao = TeXiaoOn(ui);
		// Code 107 matches neither tip, so the only visible change is the effect closing.
		Net(1, 107);
		Assert.False(ui._LoginController.mServerFullTips.activeSelf);
		Assert.False(ui._LoginController.mAuthenTips.activeSelf);
		Assert.False(teXiao.activeSelf);
	}

	[Fact]
	public void CharacterListOpensTheSelectScreen()
	{
		UIMsgReceive ui = Start();
		// A loading screen and a set mCheckNet are in place first, so the asserts can show that
		// the list closes the loading screen and clears the flag.
		Ui(ui, MsgType.Interface_OpenLoadingPanel);
		ui._LoginController.mCheckNet = true;
		// A player left on the map goes with InitObjBegin.
		GameServer.Instance.Push(GameMsgType.ENTERGAME, new InterGhost(), 0, true);
		Host.Frame();
		// Names are comma separated, so "Hero,Mage" gives two entries, with "Mage" at index 1.
		Net(2, "Hero,Mage");
		Assert.Empty(DisplayMap.mLayerMid.mObjects);
		Assert.Equal(2, Global.mInterClient.mCharList.Count);
		Assert.Equal("Mage", Global.mInterClient.mCharList[1].mName);
		Assert.NotNull(ui.selectCharacterPanel);
		Assert.Null(ui.createCharacterPanel);
		Assert.Null(ui.loadingPanel);
		Assert.Null(ui.loginPanel);
		Assert.Equal(UIMsgReceive.SELECTCHAR, ui.mLoginUIState);
		Assert.False(ui._LoginController.mCheckNet);
		// The medal/wing level coroutine, started by name, asks once the frame after.
		Assert.Contains("IconTalk medal_wing  level", GameServer.Instance.mRequests);
	}

	[Fact]
	public void EmptyCharacterListOpensTheCreateScreen()
	{
		UIMsgReceive ui = Start();
		// An empty list string yields no characters and opens the create screen, not the select
		// screen.
		Net(2, "");
		Assert.Empty(Global.mInterClient.mCharList);
		Assert.NotNull(ui.createCharacterPanel);
		Assert.Null(ui.selectCharacterPanel);
		Assert.Equal(UIMsgReceive.CREATECHAR, ui.mLoginUIState);
	}

	[Fact]
	public void CharacterListStartsTheGameOnAutoLoginAndWaitsUnderTheNoNetworkTip()
	{
		UIMsgReceive ui = Start();
		// Start clears mIsAutoLogin, so it is set afterwards; with it set, the list sends
		// StartGame for the first character and opens no select screen.
		DisplayMap.mIsAutoLogin = true;
		Net(2, "Hero");
		Assert.Contains("StartGame Hero", GameServer.Instance.mRequests);
		Assert.Null(ui.selectCharacterPanel);

		ui = Start();
		// With the no-network tip up and mCheckNet set, the list leaves the tip in place, opens no
		// select screen and clears the flag.
		Ui(ui, MsgType.Interface_TransferOpenNoNetword);
		ui._LoginController.mCheckNet = true;
		Net(2, "Hero");
		Assert.NotNull(ui.noNetworkTipsPanel);
		Assert.Null(ui.selectCharacterPanel);
		Assert.False(ui._LoginController.mCheckNet);
	}

	[Fact]
	public void ChoosingTheSecondCharacterAndStartingEntersWithIt()
	{
		UIMsgReceive ui = Start();
		// Its controls answer from the frame the screen opens in.
		GameServer.Instance.Push(2, "Hero,Mage");
		Host.Frame();
		SelectCharacter select = ui.selectCharacterPanel.GetComponent<SelectCharacter>();
		Assert.Equal("Mage", select.mEntries[1].GetComponent<UILabel>().text);
		// Clicking entry 1 chooses "Mage", so the start button asks for that character and result
		// 100 puts it on the map as the target.
		UIEventListener.Click(select.mEntries[1]);
		UIEventListener.Click(select.mStart);
		Assert.Contains("StartGame Mage", GameServer.Instance.mRequests);
		Net(3, 100);
		Assert.Equal("Mage", DisplayMap.mTarget.mName);
	}

	[Fact]
	public void TheListCarriesEachCharactersLevelAndBody()
	{
		UIMsgReceive ui = Start();
		// Set to 1 beforehand, so the assert below shows that a new list puts the choice back on
		// entry 0.
		ui._LoginController.mCharIndex = 1;
		// Fields are colon separated; as the asserts show, the third field (35) becomes the level
		// label, the fourth (1001) the cloth collection "anim h/1001/0" and the fifth (2001) the
		// weapon collection "anim w/2001/0".
		Net(2, "Hero:1:35:1001:2001");
		Assert.Equal(0, ui._LoginController.mCharIndex);
		ui._LoginController.StartGame();
		Net(3, 100);
		Assert.Equal("35", ui._DisplayGround._LeftTopController.mLevelLab.text);
		Assert.Equal("anim h/1001/0", DisplayMap.mTarget.mCloth.Collection.name);
		Assert.Equal("anim w/2001/0", DisplayMap.mTarget.mWeapon.Collection.name);
	}

	[Fact]
	public void DeletingDropsTheChosenCharacterOrShowsTheFailure()
	{
		UIMsgReceive ui = Start();
		Net(2, "Hero,Mage");
		SelectCharacter select = ui.selectCharacterPanel.GetComponent<SelectCharacter>();
		UIEventListener.Click(select.mEntries[1]);
		UIEventListener.Click(select.mDelete);
		Assert.Contains("DeleteCharacter Mage", GameServer.Instance.mRequests);
		// Result 100 drops the chosen "Mage": one character is left, the choice returns to 0 and
		// the screen rebuilds to a single entry.
		Net(5, 100);
		Assert.Single(Global.mInterClient.mCharList);
		Assert.Equal("Hero", Global.mInterClient.mCharList[0].mName);
		Assert.Equal(0, ui._LoginController.mCharIndex);
		Assert.Single(select.mEntries);

		// Result 101 leaves the list alone and shows the failure text on the screen's tip label.
		Net(5, 101);
		Assert.Single(Global.mInterClient.mCharList);
		Assert.True(select.mTipsLab.gameObject.activeSelf);
		Assert.Equal("删除角色失败！", select.mTipsLab.text);
		// A new list rebuilds the entries.
		Net(2, "Ann,Bob,Cid");
		Assert.Equal(3, select.mEntries.Count);
	}

	[Fact]
	public void CreatingKeepsTheNewCharacterOrTheFailureCode()
	{
		UIMsgReceive ui = Start();
		Net(2, "");
		CreateCharacter create = ui.createCharacterPanel.GetComponent<CreateCharacter>();
		Dictionary<string, object> result = new Dictionary<string, object>();
		// Only the "result" key is read on failure: 102 is kept as mFailCode and the tip label
		// shows.
		result["result"] = 102;
		Net(6, result);
		Assert.Equal(102, create.mFailCode);
		Assert.True(create.mTipsLab.gameObject.activeSelf);

		result = new Dictionary<string, object>();
		result["result"] = 100;
		// On 100 the "resname" key is kept as the new character's name and the tip label is
		// hidden.
		result["resname"] = "Hero";
		Net(6, result);
		Assert.Equal("Hero", create.mResName);
		Assert.False(create.mTipsLab.gameObject.activeSelf);
	}

	[Fact]
	public void EnteringTheGameClosesTheLoginStageAndStartsTheGame()
	{
		UIMsgReceive ui = Start();
		Net(2, "Hero");
		// The background and loading screens are opened first, so the result can be seen to close
		// both of them.
		Ui(ui, MsgType.Interface_OpenBackground);
		Ui(ui, MsgType.Interface_OpenLoadingPanel);
		ui._LoginController.StartGame();
		Assert.Contains("StartGame Hero", GameServer.Instance.mRequests);
		// The game controls stay hidden between the StartGame request and the server's answer.
		Assert.False(ui._LoginController.GameCon.activeSelf);
		Net(3, 100);
		// The game's controls and minimap show, and the login background goes.
		Assert.True(ui._LoginController.GameCon.activeSelf);
		Assert.True(ui._LoginController.LittleMap.activeSelf);
		Assert.False(ui._LoginController.mBg.activeSelf);
		Assert.Null(ui.selectCharacterPanel);
		Assert.Null(ui.bgPanel);
		Assert.Null(ui.loadingPanel);
		// The exact request text, spacing included, as GameServer.Instance records it.
		Assert.Contains("UpdateChinaLimit   False", GameServer.Instance.mRequests);
		Assert.True(ui.mShortcutBar.mFunctionInit);
		Assert.Equal("Hero", Global.mInterClient.mMainCharacter.mName);
		Assert.NotNull(DisplayMap.mTarget);
	}

	[Fact]
	public void EnteringRetryableErrorShowsTheReconnectTipAndOtherErrorsGoBackToLogin()
	{
		UIMsgReceive ui = Start();
		Net(2, "Hero");
		// The background is hidden first, so the assert after the error shows that code 103 brings
		// it back.
		ui._LoginController.mBg.SetActive(false);
		// Code 103 counts as retryable: it sets mConnectState to 5 and asks the platform whether
		// the session holds.
		Net(3, 103);
		Assert.Equal(5, DisplayMap.mConnectState);
		Assert.Contains("CheckSession", GameServer.Instance.mRequests);
		Assert.True(ui._LoginController.mBg.activeSelf);
		// The platform answers: a session that holds connects again, one that does not goes to the login.
		Net(InterClient.NetClient.SESSION_VALID, true);
		Assert.Equal(UIMsgReceive.BackStateFromGame.BACK_STATE_CONNECTAGAIN, ui.mBackState);
		Assert.True(DisplayMap.mIsAutoLogin);
		// A later false answer on the same scene replaces the reconnect state with the login state
		// and opens the login screen.
		Net(InterClient.NetClient.SESSION_VALID, false);
		Assert.Equal(UIMsgReceive.BackStateFromGame.BACK_STATE_LOGIN, ui.mBackState);
		Assert.NotNull(ui.loginPanel);

		ui = Start();
		Net(2, "Hero");
		// Code 104 is not retryable, so it returns to the login screen at once, without a session
		// check.
		Net(3, 104);
		Assert.NotNull(ui.loginPanel);
		Assert.Null(ui.selectCharacterPanel);
	}

	[Fact]
	public void SessionClosedElsewhereGoesToLoginAndShowsTheTextLater()
	{
		UIMsgReceive ui = Start();
		InGame(ui);
		// Pushed with only one frame after it, so the tip can be shown to still be hidden at that
		// point.
		GameServer.Instance.Push(4608, "账号在别处登录");
		Host.Frame();
		Assert.False(ui._LoginController.mAuthenTips.activeSelf);
		// After six more frames, seven in all, the login screen is open and the tip carries the
		// pushed text.
		for (int i = 0; i < 6; i++)
			Host.Frame();
		Assert.NotNull(ui.loginPanel);
		Assert.True(ui._LoginController.mAuthenTips.activeSelf);
		Assert.Equal("账号在别处登录", ui._LoginController.tipsText.text);

		ui = Start();
		InGame(ui);
		// With empty text, the same seven frames reach the login screen but show no tip.
		GameServer.Instance.Push(4608, "");
		for (int i = 0; i < 7; i++)
			Host.Frame();
		Assert.NotNull(ui.loginPanel);
		Assert.False(ui._LoginController.mAuthenTips.activeSelf);
	}

	[Fact]
	public void LoginStageScreensOpenOneAtATime()
	{
		UIMsgReceive ui = Start();
		GameObject login = ui.loginPanel;
		ServerData server = new ServerData();
		server.mName = "一区";
		// The login screen is already open, so the message reuses the same object and only hands
		// it the server.
		Ui(ui, MsgType.Interface_OpenLoginPanel, server);
		Assert.Same(login, ui.loginPanel);
		Assert.Same(server, login.GetComponent<Login>().mServerData);

		// From here on, each login-stage screen closes the one before it as it opens.
		Ui(ui, MsgType.Interface_OpenSelectCharacterPanel);
		Assert.Null(ui.loginPanel);
		Assert.NotNull(ui.selectCharacterPanel);
		Ui(ui, MsgType.Interface_OpenCreateCharacterPanel);
		Assert.Null(ui.selectCharacterPanel);
		Assert.NotNull(ui.createCharacterPanel);
		Ui(ui, MsgType.Interface_TransferOpenNoNetword);
		Assert.Null(ui.createCharacterPanel);
		Assert.NotNull(ui.noNetworkTipsPanel);
		Ui(ui, MsgType.Interface_TransferOpenConnectAgain);
		Assert.Null(ui.noNetworkTipsPanel);
		Assert.NotNull(ui.connectAgainTipsPanel);
		Assert.Equal(UIMsgReceive.CONNECTAGAINTIPS, ui.mLoginUIState);
		// Asking to show the reconnect tip sends a session check.
		Ui(ui, MsgType.Interface_ShowConnectAgain);
		Assert.Contains("CheckSession", GameServer.Instance.mRequests);
		Ui(ui, MsgType.Interface_TransferCloseConnectAgain);
		Assert.Null(ui.connectAgainTipsPanel);
	}

	[Fact]
	public void BackgroundLoadingSdkLoginAndCameraMessages()
	{
		UIMsgReceive ui = Start();
		Ui(ui, MsgType.Interface_OpenBackground);
		Assert.NotNull(ui.bgPanel);
		// The close message is given true as its param.
		Ui(ui, MsgType.Interface_CloseBackground, true);
		Assert.Null(ui.bgPanel);
		Ui(ui, MsgType.Interface_OpenLoadingPanel);
		Assert.NotNull(ui.loadingPanel);
		Ui(ui, MsgType.Interface_CloseLoadingPanel);
		Assert.Null(ui.loadingPanel);

		Dictionary<string, string> sdk = new Dictionary<string, string>();
		sdk["uid"] = "u1";
		sdk["sessionId"] = "s1";
		sdk["pid"] = "p1";
		// The SDK result stores the uid and session id, sets mBgState to 1 and opens the
		// background; the pid entry is not asserted.
		Ui(ui, MsgType.LoginSdkSucceed, sdk);
		Assert.Equal("u1", ui._LoginController.mUid);
		Assert.Equal("s1", ui._LoginController.mSessionId);
		Assert.Equal(1, ui.mBgState);
		Assert.NotNull(ui.bgPanel);

		// The background is hidden first, so the close can be seen to turn it back on.
		ui._LoginController.mBg.SetActive(false);
		Ui(ui, MsgType.Interface_CloseLoginPanel);
		Assert.Null(ui.loginPanel);
		Assert.True(ui._LoginController.mBg.activeSelf);

		Ui(ui, MsgType.Interface_CloseCamera);
		Assert.True(GameCameraEffect.Out);
		Ui(ui, MsgType.Interface_OpenCamera);
		Assert.False(GameCameraEffect.Out);
		// These camera flags are static, so ShakeOpen is reset first and the assert then shows
		// that the message set it.
		GameCameraEffect.ShakeOpen = false;
		Ui(ui, MsgType.Interface_OpenShakeCamera);
		Assert.True(GameCameraEffect.ShakeOpen);
	}

	[Fact]
	public void LeavingForTheLoginScreenClearsTheGameWhateverTheFlag()
	{
		UIMsgReceive ui = Start();
		InGame(ui);
		// An escort panel is opened first, so leaving can be seen to close it and show the left
		// task panel again.
		Net(32775, "escort");
		Net(4608, "elsewhere");
		Assert.NotNull(ui.loginPanel);
		Assert.Null(DisplayMap.mTarget);
		Assert.Null(ui.zyzPanel);
		Assert.True(ui.LeftTaskPanel.activeSelf);
		Assert.False(ui._LoginController.GameCon.activeSelf);
		Assert.False(ui._LoginController.LittleMap.activeSelf);
		Assert.True(ui._LoginController.mBg.activeSelf);
		// With the player gone, a lost connection shows the no-network tip and logs nobody back in.
		Net(7, null);
		Assert.False(DisplayMap.mIsAutoLogin);
		Assert.NotNull(ui.noNetworkTipsPanel);
	}

	[Fact]
	public void TheLoginMusicStopsOnceTheGameIsEntered()
	{
		UIMsgReceive ui = Start();
		InGame(ui);
		AudioSource music = ui._LoginController.GetComponent<AudioSource>();
		// Going back to the login screen plays the login music, and entering the game a second
		// time stops it.
		Ui(ui, MsgType.Interface_BackToLogin);
		Assert.True(music.isPlaying);
		InGame(ui);
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void TheLoginTipsGoWithTheNextLoginAndTheSelectScreen()
	{
		UIMsgReceive ui = Start();
		Net(1, 101);
		Assert.True(ui._LoginController.mAuthenTips.activeSelf);
		// A new connection hides the failure tip from code 101.
		Net(0, 0);
		Assert.False(ui._LoginController.mAuthenTips.activeSelf);
		Net(1, 106);
		Net(1, 100);
		Net(2, "Hero");
		// The server-full tip from code 106 is gone once the list opens the select screen.
		Assert.False(ui._LoginController.mServerFullTips.activeSelf);
	}

	[Fact]
	public void BackToSelectCharClearsTheGameAndEndsOnTheSelectScreen()
	{
		UIMsgReceive ui = Start();
		InGame(ui);
		// One extra frame after the message's two; by then the select screen is open, the target
		// is gone and isingame is false.
		Ui(ui, MsgType.Interface_BackToSelectChar);
		Host.Frame();
		Assert.Equal(UIMsgReceive.BackStateFromGame.BACK_STATE_SELECTCHAR, ui.mBackState);
		Assert.NotNull(ui.selectCharacterPanel);
		Assert.Null(DisplayMap.mTarget);
		Assert.False(ui._DisplayGround.isingame);
	}

	[Fact]
	public void ReconnectClearsTheSessionAndLogsBackInAutomatically()
	{
		UIMsgReceive ui = Start();
		InGame(ui);
		// Called directly with true, which marks a reconnect and sets auto login after one frame.
		ui.IsBackToLogin(true);
		Host.Frame();
		Assert.True(DisplayMap.mIsAutoLogin);
		Assert.Equal(UIMsgReceive.BackStateFromGame.BACK_STATE_CONNECTAGAIN, ui.mBackState);
		Assert.Null(DisplayMap.mTarget);
		// Cleared so the assert can compare the exact, ordered requests of the automatic login:
		// Login, ListCharacter, then StartGame without any select screen. Auto login is off again
		// afterwards.
		GameServer.Instance.mRequests.Clear();
		Net(0, 0);
		Net(1, 100);
		Net(2, "Hero");
		Assert.Equal(new List<string> { "Login", "ListCharacter", "StartGame Hero" }, GameServer.Instance.mRequests);
		Assert.False(DisplayMap.mIsAutoLogin);
	}

	[Fact]
	public void TheAutomaticLoginStartsTheCharacterThatWasPlayed()
	{
		UIMsgReceive ui = Start();
		// "Mage" is played here, so the assert at the end shows that the automatic login starts
		// the played character rather than entry 0.
		Net(2, "Hero:1,Mage:2");
		SelectCharacter select = ui.selectCharacterPanel.GetComponent<SelectCharacter>();
		UIEventListener.Click(select.mEntries[1]);
		UIEventListener.Click(select.mStart);
		Net(3, 100);
		Ui(ui, MsgType.Interface_ShowConnectAgain);
		Net(InterClient.NetClient.SESSION_VALID, true);
		GameServer.Instance.mRequests.Clear();
		Net(0, 0);
		Net(1, 100);
		Net(2, "Hero:1,Mage:2");
		Assert.Contains("StartGame Mage", GameServer.Instance.mRequests);
	}

	[Fact]
	public void ALostConnectionInTheGameAsksWhetherTheSessionHolds()
	{
		UIMsgReceive ui = Start();
		InGame(ui);
		// In the game a lost connection shows no tip: it checks the session and keeps the player
		// on the map until the answer comes.
		Net(7, null);
		Assert.Contains("CheckSession", GameServer.Instance.mRequests);
		Assert.True(ui._LoginController.mBg.activeSelf);
		Assert.NotNull(DisplayMap.mTarget);
		Assert.False(DisplayMap.mIsAutoLogin);
		// A valid session clears the map target and sets auto login.
		Net(InterClient.NetClient.SESSION_VALID, true);
		Assert.Null(DisplayMap.mTarget);
		Assert.True(DisplayMap.mIsAutoLogin);
	}

	[Fact]
	public void DisconnectAtTheLoginStageShowsTheNoNetworkTip()
	{
		UIMsgReceive ui = Start();
		Net(2, "Hero");
		// The background is hidden first, so the assert at the end shows that a disconnect at the
		// select stage turns it back on.
		ui._LoginController.mBg.SetActive(false);
		Net(7, null);
		Assert.NotNull(ui.noNetworkTipsPanel);
		Assert.Null(ui.selectCharacterPanel);
		Assert.Equal(UIMsgReceive.NONETWORKTIPS, ui.mLoginUIState);
		Assert.True(ui._LoginController.mBg.activeSelf);
	}
}
