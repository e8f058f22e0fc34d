using UnityEngine;
using System.Collections;

/// <summary>
/// The receiver's side of the screens that uiToui opens: bundle loading and the load callbacks, the
/// tips (TipsPanelState) and the login-stage screens (mLoginUIState) with ClosePanel, leaving for the
/// login screen, and the shortcut bar, joystick and skill rotary.
/// </summary>
public partial class UIMsgReceive : MonoBehaviour
{
	public void loadAssetBundle(string name, AssetInfo.loadAssetBundleComplete callback, object param)
	{
		AssetInfo info = new AssetInfo();
		info.mParam = param;
		info.mComplete = callback;
		AssetManager.Instance().Load(name, info);
	}

	GameObject AddWindow(AssetInfo info)
	{
		GameObject tmpObj = (GameObject)Instantiate(info.mAsset);
		tmpObj.transform.parent = Windows.transform;
		tmpObj.transform.localScale = Vector3.one;
		tmpObj.transform.localPosition = Vector3.zero;
		return tmpObj;
	}

	// A screen of the window becomes UIPanelState, its bundle kept under that state for UnloadAsset. A
	// second-level screen (SecPanel) hides the other players until PanelOut shows them again. A screen
	// still open (open) stays the one screen.
	GameObject OpenScreen(AssetInfo info, int state, GameObject open = null)
	{
		GameObject tmpObj = open != null ? open : AddWindow(info);
		UIPanelState = state;
		stateUrlMap[state] = info.mUrl;
		if (SecPanel)
		{
			DisplayMap.HidePlayer(true);
		}
		Global.UIOpenSound();
		JiaZai.SetActive(false);
		return tmpObj;
	}

	// A panel over the screens, with no screen state; one still open (open) stays the one panel.
	GameObject OpenOverlay(AssetInfo info, GameObject open = null)
	{
		GameObject tmpObj = open != null ? open : AddWindow(info);
		JiaZai.SetActive(false);
		return tmpObj;
	}

	// A panel with a label shows the text it was opened with.
	void SetText(GameObject panel, object param)
	{
		UILabel label = panel.GetComponent<UILabel>();
		if (label != null && param is string)
		{
			label.text = (string)param;
		}
	}

	#region tips and login-stage screens

	// Opens the tip that TipsPanelState names; the caller has added it to TipsNum.
	public void SetTipsPanel(object param)
	{
		string name = null;
		switch (TipsPanelState)
		{
		case AVATIPS:
			loadAssetBundle("activatetipspanel", new AssetInfo.loadAssetBundleComplete(loadActivateTips), param);
			return;
		case ACTIPS: name = "activitytipspanel"; break;
		case EQTIPS: name = "equiptipspanel"; break;
		case TSTIPS: name = "tasktipspanel"; break;
		case CITIPS: name = "changitemtipspanel"; break;
		case VIPALERT: name = "vipalertpanel"; break;
		case HDTSMSG: name = "hdtspanel"; break;
		case ZHUANSHENSUCESS: name = "zhuanshengsuccesstip"; break;
		}
		loadAssetBundle(name, new AssetInfo.loadAssetBundleComplete(loadTips), param);
	}

	// Tips sit above the screens (depth 10); SetDepth puts some under an open guild tip.
	void loadTips(AssetInfo info)
	{
		GameObject tmpObj = AddWindow(info);
		stateUrlMap[TipsPanelState] = info.mUrl;
		switch (TipsPanelState)
		{
		case ACTIPS:
			activityTipsPanel = tmpObj;
			activityTipsPanel.GetComponent<ActivityTips>().mParam = info.mParam;
			_ChatMessage.isShowingActTip = true;
			break;
		case EQTIPS:
			equipTipsPanel = tmpObj;
			equipTipsPanel.GetComponent<EquipTips>().ShowEquipTips(info.mParam);
			break;
		case TSTIPS:
			taskTipsPanel = tmpObj;
			mTSTIPSList.Add(tmpObj);
			break;
		case CITIPS:
			// The param is the open message; its param is the item to change.
			changItemTipsPanel = tmpObj;
			changItemTipsPanel.GetComponent<ChangItemTips>().mItem = ((InterSource.Msgparam)info.mParam).param;
			break;
		case VIPALERT: vipalertPanel = tmpObj; break;
		case HDTSMSG: hdtsPanel = tmpObj; break;
		case ZHUANSHENSUCESS: ZhuanshengSuccessTip = tmpObj; break;
		}
		SetText(tmpObj, info.mParam);
		SetDepth(tmpObj, 10);
	}

	// The login-stage screens, of which one is open at a time.
	static readonly int[] LoginScreens = { LOGINPANEL, SELECTCHAR, CREATECHAR, SELECTSERV, NONETWORKTIPS, CONNECTAGAINTIPS };

	GameObject LoginScreen(int state)
	{
		switch (state)
		{
		case LOGINPANEL: return loginPanel;
		case SELECTCHAR: return selectCharacterPanel;
		case CREATECHAR: return createCharacterPanel;
		case SELECTSERV: return selectServerPanel;
		case NONETWORKTIPS: return noNetworkTipsPanel;
		case CONNECTAGAINTIPS: return connectAgainTipsPanel;
		}
		return null;
	}

	// Opens a login-stage screen, which closes any other; the server list opens over the screen under
	// it, which its close makes current again. The caller keeps mLoginUIState.
	public void OpenLoginUI(int state, object param)
	{
		if (state != SELECTSERV && System.Array.IndexOf(LoginScreens, state) >= 0)
		{
			foreach (int screen in LoginScreens)
			{
				if (screen != state && LoginScreen(screen) != null)
				{
					ClosePanel(screen, true);
				}
			}
		}
		string name = null;
		switch (state)
		{
		case BGPANEL:
			loadAssetBundle("bgpanel", new AssetInfo.loadAssetBundleComplete(loadBgPanel), param);
			return;
		case LOGINPANEL: name = "loginpanel"; break;
		case SELECTCHAR: name = "selectcharacterpanel"; break;
		case CREATECHAR: name = "createcharacterpanel"; break;
		case SELECTSERV: name = "selectserverpanel"; break;
		case NONETWORKTIPS: name = "nonetworktipspanel"; break;
		case CONNECTAGAINTIPS: name = "connectagaintipspanel"; break;
		case LOADING: name = "loadingpanel"; break;
		}
		loadAssetBundle(name, delegate(AssetInfo info) { loadLoginUI(info, state); }, param);
	}

	// The login-stage screens sit on the background, which their close messages hide.
	void loadLoginUI(AssetInfo info, int state)
	{
		GameObject tmpObj = AddWindow(info);
		stateUrlMap[state] = info.mUrl;
		switch (state)
		{
		case LOGINPANEL:
			loginPanel = tmpObj;
			loginPanel.GetComponent<Login>().Init(info.mParam as ServerData);
			break;
		case SELECTCHAR:
			selectCharacterPanel = tmpObj;
			_LoginController.HideTips();
			break;
		case CREATECHAR:
			createCharacterPanel = tmpObj;
			_LoginController.HideTips();
			break;
		case SELECTSERV: selectServerPanel = tmpObj; break;
		case NONETWORKTIPS: noNetworkTipsPanel = tmpObj; break;
		case CONNECTAGAINTIPS: connectAgainTipsPanel = tmpObj; break;
		case LOADING: loadingPanel = tmpObj; break;
		}
		SetText(tmpObj, info.mParam);
		if (bgPanel != null && state != LOADING)
		{
			bgPanel.SetActive(true);
		}
	}

	/// <summary>
	/// Closes a tip or a login-stage screen by its state. isDestroy also unloads its bundle; false keeps
	/// the bundle for the next open. TipsNum is left as it is. Closing the current login-stage screen
	/// makes the one still open, if any, current.
	/// </summary>
	public void ClosePanel(int state, bool isDestroy)
	{
		GameObject panel = null;
		switch (state)
		{
		case ACTIPS: panel = activityTipsPanel; activityTipsPanel = null; break;
		case AVATIPS: panel = activateTipsPanel; activateTipsPanel = null; break;
		case EQTIPS: panel = equipTipsPanel; equipTipsPanel = null; break;
		case TSTIPS:
			// Task tips stack: the newest closes and the one under it becomes the task tip.
			panel = taskTipsPanel;
			mTSTIPSList.Remove(panel);
			taskTipsPanel = mTSTIPSList.Count > 0 ? mTSTIPSList[mTSTIPSList.Count - 1] : null;
			break;
		case CITIPS: panel = changItemTipsPanel; changItemTipsPanel = null; break;
		case VIPALERT: panel = vipalertPanel; vipalertPanel = null; break;
		case HDTSMSG: panel = hdtsPanel; hdtsPanel = null; break;
		case ZHUANSHENSUCESS: panel = ZhuanshengSuccessTip; ZhuanshengSuccessTip = null; break;
		case RCHDTIPS: panel = RCHDtips; RCHDtips = null; break;
		case GETSPIRITTIPS: panel = getSpiritTipsPanel; getSpiritTipsPanel = null; break;
		case SPIRITTIPS: panel = spiritTipsPanel; spiritTipsPanel = null; break;
		case LOGINPANEL: panel = loginPanel; loginPanel = null; break;
		case SELECTCHAR: panel = selectCharacterPanel; selectCharacterPanel = null; break;
		case CREATECHAR: panel = createCharacterPanel; createCharacterPanel = null; break;
		case SELECTSERV: panel = selectServerPanel; selectServerPanel = null; break;
		case NONETWORKTIPS: panel = noNetworkTipsPanel; noNetworkTipsPanel = null; break;
		case CONNECTAGAINTIPS: panel = connectAgainTipsPanel; connectAgainTipsPanel = null; break;
		case BGPANEL: panel = bgPanel; bgPanel = null; break;
		case LOADING: panel = loadingPanel; loadingPanel = null; break;
		}
		if (panel != null)
		{
			Destroy(panel);
		}
		if (isDestroy)
		{
			UnloadAsset(state);
		}
		if (state == mLoginUIState)
		{
			mLoginUIState = 0;
			foreach (int screen in LoginScreens)
			{
				if (LoginScreen(screen) != null)
				{
					mLoginUIState = screen;
				}
			}
		}
	}

	#endregion

	#region leaving the game

	/// <summary>
	/// Back to the login screen: the connection is dropped and, whether the player is in the game
	/// (isIn) or not, the game's screens, tips, map and data are cleared as for character select.
	/// </summary>
	public void BackToLogin(bool isIn)
	{
		mBackState = BackStateFromGame.BACK_STATE_LOGIN;
		mBgState = BgState.STATE_LOGIN;
		CleanSelectCharData(false);
		_LoginController.mCheckNet = false;
		mDelayDialog = false;
		_LoginController.ShowStaticBG();
		PlayDengLuSound();
		InterSource.Msgparam param = new InterSource.Msgparam();
		param.msgType = (int)MsgType.Interface_OpenLoginPanel;
		uiToui(param);
	}

	// The connection is lost: in the game the platform is asked whether the session holds, and its
	// answer reconnects or goes back to the login; before it, the no-network tip shows.
	void DisconnectNet()
	{
		if (DisplayMap.mTarget != null)
		{
			ShowConnectAgainTips();
		}
		else
		{
			ShowNoNetworkTips();
		}
	}

	// Drops the skill activation tips still waiting, so none opens once the game is left.
	void ClearEventTrigger()
	{
		SkillParam.activationTips.Clear();
	}

	// The login screen's music, on the login controller.
	void PlayDengLuSound()
	{
		_LoginController.GetComponent<AudioSource>().Play();
	}

	#endregion

	#region bar, joystick, skills

	// The shortcut bar slides up into view (1) or down out of it (any other direction).
	void ShortcutBar(int direction)
	{
		Vector3 pos = mShortcutBar.transform.localPosition;
		pos.y = direction == 1 ? 0f : -120f;
		iTween.MoveTo(mShortcutBar.gameObject, iTween.Hash("position", pos, "time", 0.3f, "islocal", true));
	}

	// Started by name when the smelter tip closes.
	IEnumerator CloseShortcutBar()
	{
		yield return null;
		ShortcutBar(0);
	}

	// The joystick switch: the in-game controls show or hide.
	void ShowJoystic()
	{
		_LoginController.GameCon.SetActive(!_LoginController.GameCon.activeSelf);
	}

	// A skill's effect shows as its activation tip, which Update opens in turn.
	void AddSkillEffect(object skill)
	{
		SkillParam.activationTips.Enqueue((int)skill);
	}

	// A skill joins the rotary.
	void AddRotary(object skill)
	{
		int id = (int)skill;
		if (!SkillParam.activationSKill.Contains(id))
		{
			SkillParam.activationSKill.Add(id);
		}
	}

	// An activated skill (3088) becomes the rotary's current one.
	void UpdateRotary(object skill)
	{
		SkillParam.mCur = (int)skill;
	}

	// Another player's property screen, with that player's information.
	void openOtherPlayerPanel(object player)
	{
		InterSource.Msgparam param = new InterSource.Msgparam();
		param.msgType = (int)MsgType.Interface_ShowPage7;
		param.param = player;
		uiToui(param);
	}

	// The special play and boss lists are read a frame after the screen is asked for.
	IEnumerator loadTesewanfaXml()
	{
		yield return null;
		TesewanfaReady = 1;
	}

	IEnumerator loadBossXml()
	{
		yield return null;
		BossReady = 1;
	}

	#endregion

	#region load callbacks

	void loadGameInst(AssetInfo info)
	{
		GameInstPanel = OpenScreen(info, 34);
	}

	void loadNewPlayerTips(AssetInfo info)
	{
		newPlayerTipsPanel = OpenScreen(info, NEWPLAYERTIPS);
	}

	void loadEQUIP(AssetInfo info)
	{
		equipPanel = OpenScreen(info, 4);
		EquipPanelObj = equipPanel.GetComponent<Equip>();
		EquipPanelObj.mMode = Equip.EquipMode.Equip;
		EquipopenFlag = true;
	}

	void loadSmelter(AssetInfo info)
	{
		smelterPanel = OpenScreen(info, 6);
		SmelteropenFlag = true;
	}

	void loadROLE(AssetInfo info)
	{
		attributePanel = OpenScreen(info, 1);
		_Attribute = attributePanel.GetComponent<RoleAttribute>();
		AttributeopenFlag = true;
	}

	void loadMEDAL(AssetInfo info)
	{
		medalPanel = OpenScreen(info, 87);
		mMedal = medalPanel.GetComponent<Medal>();
		MedalopenFlag = true;
	}

	// Over the map; its close message clears IsDie.
	void loadRevival(AssetInfo info)
	{
		RevivalPanel = OpenOverlay(info);
		IsDie = true;
	}

	void loadSKILL(AssetInfo info)
	{
		skillPanel = OpenScreen(info, 5);
		SkillPanelObj = skillPanel.GetComponent<SkillPanel>();
		SkillopenFlag = true;
	}

	void loadWING(AssetInfo info)
	{
		wingPanel = OpenScreen(info, 59);
		WingPanelObj = wingPanel.GetComponent<Wing>();
		mWingFlag = true;
	}

	void loadGUILD(AssetInfo info)
	{
		guildPanel = OpenScreen(info, GUILD);
		GuildopenFlag = true;
	}

	void loadFRIEND(AssetInfo info)
	{
		friendsPanel = OpenScreen(info, 2);
		FriendsopenFlag = true;
	}

	// The param is the open message; its param is the other player's information.
	void loadPlayerProperty(AssetInfo info)
	{
		PlayerPropertyPanel = OpenScreen(info, PLAYERPROPERTY);
		PlayerProperty = PlayerPropertyPanel.GetComponent<OtherPlayerProperty>();
		PlayerProperty.mPlayer = ((InterSource.Msgparam)info.mParam).param;
		PlayerPropertyFlag = true;
	}

	void loadTEAM(AssetInfo info)
	{
		teamPanel = OpenScreen(info, 3);
		TeamopenFlag = true;
	}

	void loadRANK(AssetInfo info)
	{
		rankingPanel = OpenScreen(info, 8);
		RankopenFlag = true;
	}

	// The VIP screen shows the VIP time and draw status the server last sent.
	void loadVIP(AssetInfo info)
	{
		VIPPanel = OpenScreen(info, VIP);
		VIP vip = VIPPanel.GetComponent<VIP>();
		vip.mFromID = (int)info.mParam;
		vip.setTime(VIPTIME);
		vip.setDrawStatus(VIPDRAWSTATUS);
		vipopenFlag = true;
	}

	void loadBMP(AssetInfo info)
	{
		BMPPanel = OpenScreen(info, 13);
		bmpopenFlag = true;
	}

	void loadSPIRIT(AssetInfo info)
	{
		spiritPanel = OpenScreen(info, 7);
		spiritPanelObj = spiritPanel.GetComponent<Spirit>();
		SpiritopenFlag = true;
	}

	void loadFuFeiCHOUJIANG(AssetInfo info)
	{
		FuFeiChouJiangPanel = OpenScreen(info, 97);
		fufeichoujiangOpenFlag = true;
	}

	void loadCHOUJIANG(AssetInfo info)
	{
		ChouJiangPanel = OpenScreen(info, 91);
		choujiangOpenFlag = true;
	}

	void loadRMBRankingPanel(AssetInfo info)
	{
		RMBRankingPanel = OpenScreen(info, 93);
		rmbrankingOpenFlag = true;
	}

	void loadIWantBeStrong(AssetInfo info)
	{
		IWantBeStrong = OpenScreen(info, 94);
		iwantbestrongOpenFlag = true;
	}

	void loadKFYL(AssetInfo info)
	{
		kfylPanel = OpenScreen(info, KFYL);
		kfylPanel.GetComponent<KFYL>().mFromID = (int)info.mParam;
		KFYLopenFlag = true;
	}

	void loadTHLB(AssetInfo info)
	{
		thlbPanel = OpenScreen(info, THLB);
		thlbPanel.GetComponent<TeHui>().mFromID = (int)info.mParam;
		THLBopenFlag = true;
	}

	void loadZJJN(AssetInfo info)
	{
		zjjnPanel = OpenScreen(info, ZJJN);
		zjjnPanel.GetComponent<ZJJN>().mFromID = (int)info.mParam;
		ZJJNopenFlag = true;
	}

	void loadZZHY(AssetInfo info)
	{
		zzhyPanel = OpenScreen(info, ZZHY);
		zzhyPanel.GetComponent<ZZHY>().mFromID = (int)info.mParam;
		ZZHYopenFlag = true;
	}

	void loadZGBQ(AssetInfo info)
	{
		zgbqPanel = OpenScreen(info, ZGBQ);
		zgbqPanel.GetComponent<ZGBQ>().mFromID = (int)info.mParam;
		ZGBQopenFlag = true;
	}

	void loadQWFW(AssetInfo info)
	{
		qwfwPanel = OpenScreen(info, QWFW);
		qwfwPanel.GetComponent<QWFW>().mFromID = (int)info.mParam;
		QWFWopenFlag = true;
	}

	void loadQHLB(AssetInfo info)
	{
		qhlbPanel = OpenScreen(info, QHLB);
		qhlbPanel.GetComponent<QHLB>().mFromID = (int)info.mParam;
		QHLBopenFlag = true;
	}

	void loadTesewanfaPanel(AssetInfo info)
	{
		tesewanfaPanel = OpenScreen(info, 69, tesewanfaPanel);
		tesewanfaPanel.GetComponent<TesewanfaPanel>().mFromID = (int)info.mParam;
		TesewanfaPanelopenFlag = true;
	}

	void loadBossPanel(AssetInfo info)
	{
		BOSSPanel = OpenScreen(info, BOSSITEM);
		BOSSPanel.GetComponent<TesewanfaPanel>().mFromID = (int)info.mParam;
		bossOpenFlag = true;
	}

	void loadSEVENDAY(AssetInfo info)
	{
		sevendayPanel = OpenScreen(info, SEVENDAY);
		sevendayPanel.GetComponent<SevenDay>().mFromID = (int)info.mParam;
		sevendayFlag = true;
	}

	// The param is the open message itself.
	void loadCzJl(AssetInfo info)
	{
		CzJlPanel = OpenScreen(info, CZJL);
		CzJlPanel.GetComponent<SevenDayCz>().mFromID = ((InterSource.Msgparam)info.mParam).msgDirection;
		CzJlFlag = true;
	}

	void loadEVERYDAY(AssetInfo info)
	{
		everydayPanel = OpenScreen(info, EVERYDAY);
		mSignIn = everydayPanel.GetComponent<SignIn>();
		mSignIn.mFromID = (int)info.mParam;
		everydayFlag = true;
	}

	// The param is the open message: its param is the page, its direction where it came from.
	void loadFULI(AssetInfo info)
	{
		InterSource.Msgparam msg = (InterSource.Msgparam)info.mParam;
		fuliPanel = OpenScreen(info, FULI);
		Fuli fuli = fuliPanel.GetComponent<Fuli>();
		fuli.State = (int)msg.param;
		fuli.mFromID = msg.msgDirection;
		fuliFlag = true;
	}

	void loadJY(AssetInfo info)
	{
		JYPanel = OpenScreen(info, 51);
		jyopenFlag = true;
	}

	void loadSIHUO(AssetInfo info)
	{
		SIHUOPanel = OpenScreen(info, SIHUO);
		sihuoFlag = true;
	}

	void loadJIJIN(AssetInfo info)
	{
		jijinPanel = OpenScreen(info, JIJIN);
		jijinPanel.GetComponent<JiJin>().mFromID = (int)info.mParam;
		JiJinFlag = true;
	}

	// The param is the open message itself.
	void loadSHENQI(AssetInfo info)
	{
		shenqiPanel = OpenScreen(info, SHENQI);
		shenqiPanel.GetComponent<ShenQiShenJia>().mFromID = ((InterSource.Msgparam)info.mParam).msgDirection;
		shenqiFlag = true;
	}

	void loadSHOUCHONG(AssetInfo info)
	{
		shouchongPanel = OpenScreen(info, SHOUCHONG);
		shouchongPanel.GetComponent<ShouChong>().mFromID = (int)info.mParam;
		shouchongFlag = true;
	}

	void loadCHAOZHI(AssetInfo info)
	{
		chaozhiPanel = OpenScreen(info, CHAOZHI);
		chaozhiPanel.GetComponent<ChaoZhiHaoLi>().mFromID = (int)info.mParam;
		chaozhiFlag = true;
	}

	void loadBONUS(AssetInfo info)
	{
		bonusPanel = OpenScreen(info, 38);
		bonusopenFlag = true;
	}

	void loadBONUSDEPOT(AssetInfo info)
	{
		bonusdepotPanel = OpenScreen(info, 15);
		mBonusDepot = bonusdepotPanel.GetComponent<Equip>();
		mBonusDepot.mMode = Equip.EquipMode.TreasureHuntDeport;
		bonusdepotopenFlag = true;
	}

	void loadBONUSITEM(AssetInfo info)
	{
		BonusItemPanel = OpenScreen(info, 17);
		bonusitemopenFlag = true;
	}

	void loadSET(AssetInfo info)
	{
		settingPanel = OpenScreen(info, 11);
		mSettingTran = settingPanel.transform;
		SetopenFlag = true;
	}

	void loadUISettingPanel(AssetInfo info)
	{
		uiSettingPanel = OpenOverlay(info, uiSettingPanel);
	}

	void loadEffectSettingPanel(AssetInfo info)
	{
		effectSettingPanel = OpenOverlay(info, effectSettingPanel);
	}

	void loadMusicSettingPanel(AssetInfo info)
	{
		musicSettingPanel = OpenOverlay(info, musicSettingPanel);
	}

	// The param is the shop page (2 the guild shop); none is the first page.
	void loadMALL(AssetInfo info)
	{
		mallPanel = OpenScreen(info, 9);
		DisplayMap.mMallState = info.mParam != null ? (int)info.mParam : 0;
		MallopenFlag = true;
	}

	// Opened to whisper (isChatPersonal) the param is the target; to show equipment (isShowEquip), the
	// equipment.
	void loadChat(AssetInfo info)
	{
		chatPanel = OpenScreen(info, 12);
		Chat chat = chatPanel.GetComponent<Chat>();
		if (isChatPersonal)
		{
			chat.mTarget = (string)info.mParam;
		}
		if (isShowEquip)
		{
			chat.mShowEquip = info.mParam;
		}
		isChatPersonal = false;
		isShowEquip = false;
		ChatopneFlag = true;
	}

	void loadDEPOT(AssetInfo info)
	{
		DepotPanel = OpenScreen(info, 46);
		localDepot = DepotPanel.GetComponent<Equip>();
		localDepot.mMode = Equip.EquipMode.Depot;
		DepotopenFlag = true;
	}

	void loadSpriteTower(AssetInfo info)
	{
		spriteTowerPanel = OpenScreen(info, 39);
		SpriteToweropenFlag = true;
	}

	void loadNpcMap(AssetInfo info)
	{
		npcMapPanel = OpenScreen(info, 40);
		NpcMapopenFlag = true;
	}

	void loadHookPanel(AssetInfo info)
	{
		hookPanel = OpenScreen(info, 41);
		HookopenFlag = true;
	}

	void loadGiftPanel(AssetInfo info)
	{
		giftPanel = OpenScreen(info, 42);
		GiftopenFlag = true;
	}

	void loadActivate(AssetInfo info)
	{
		ActivityPanel = OpenScreen(info, 67);
		_activityController = ActivityPanel.GetComponent<ActivityController>();
		_activityController.mActivityType = (int)info.mParam;
		ActivityFlag = true;
	}

	void loadTransferPanel(AssetInfo info)
	{
		transferPanel = OpenScreen(info, TRANSFER);
		transferFlag = true;
	}

	void loadZhuanShengShiZhe(AssetInfo info)
	{
		ZhuanshengPanel = OpenScreen(info, 81);
		ZhuanShengShiZheFlag = true;
	}

	void loadEMAIL(AssetInfo info)
	{
		emailPanel = OpenScreen(info, EMAIL);
		emailPanel.GetComponent<EmailController>().mFromID = (int)info.mParam;
		EmailFlag = true;
	}

	void loadALTAR(AssetInfo info)
	{
		ShowaltarPanel = OpenScreen(info, 96);
		altarOpenFlag = true;
	}

	void loadLivenessPanel(AssetInfo info)
	{
		livenessPanel = OpenScreen(info, 60);
		LivenessFlag = true;
	}

	void loadBgPanel(AssetInfo info)
	{
		bgPanel = AddWindow(info);
		stateUrlMap[BGPANEL] = info.mUrl;
	}

	void loadKaifu(AssetInfo info)
	{
		kaifuPanel = OpenScreen(info, 73);
		kaifuController = kaifuPanel.GetComponent<KaiFuActivity>();
		kaifuController.mFromID = (int)info.mParam;
		KaifuPanelFlag = true;
	}

	void loadPKCOUNT(AssetInfo info)
	{
		pkcounttimePanel = OpenOverlay(info);
		pkcountopenFlag = true;
	}

	// Its sound plays until the tip closes. Over an open screen it leaves that screen current (the
	// smelter's close takes it down too); on its own it is screen 55.
	void loadSmelterTips(AssetInfo info)
	{
		smelterTipsPanel = UIPanelState == 0 ? OpenScreen(info, 55) : OpenOverlay(info);
		SmelterTipsFlag = true;
		_smelterTipsSound.GetComponent<AudioSource>().Play();
	}

	// While a guild tip is up the hot keys stop and the function notice hides; DestroyGuildTipsPanel
	// brings them back.
	void loadGuildTips(AssetInfo info)
	{
		guildTipsPanel = OpenOverlay(info);
		guildTipsPanel.GetComponent<GuildTips>().mType = (GuildTips.GuildType)info.mParam;
		GuildTipsFlag = true;
		if (mHotKey.OpenHotkey)
		{
			mHotKey.OpenHotkey = false;
			HotKeyStateInGuild = true;
		}
		if (NewFunctionNoticeController.Instance != null)
		{
			NewFunctionNoticeController.Instance.gameObject.SetActive(false);
		}
	}

	void loadPORTABLESHOP(AssetInfo info)
	{
		PortableShop = OpenScreen(info, 83);
		mPortableShop = PortableShop.GetComponent<Equip>();
		mPortableShop.mMode = Equip.EquipMode.PortableShop;
		PortableShopFlag = true;
	}

	void loadImperialHegemony(AssetInfo info)
	{
		impHegemonyPanel = OpenScreen(info, IMPERIALHEGEMONY);
		impHegemonyPanel.GetComponent<ImperialHegemony>().mFromID = (int)info.mParam;
		impHegemonyOpenFlag = true;
	}

	// The rune tip, from Update's activation queue (the param, its skill) or from its open message.
	void loadActivateTips(AssetInfo info)
	{
		activateTipsPanel = OpenOverlay(info, activateTipsPanel);
		activateTipsPanel.GetComponent<ActivateTips>().mSkill = info.mParam;
		stateUrlMap[AVATIPS] = info.mUrl;
		SetDepth(activateTipsPanel, 10);
	}

	// A team request (its param the requester's name) sits at the team depth, 8.
	void loadTEAMREQ(AssetInfo info)
	{
		teamreqPanel = OpenOverlay(info);
		SetText(teamreqPanel, info.mParam);
		SetDepth(teamreqPanel, 8);
		TeamReqopenFlag = true;
	}

	// The param holds the countdown's limittime; a countdown still open takes the new time.
	void loadFBCOUNT(AssetInfo info)
	{
		fbcounttimePanel = OpenOverlay(info, fbcounttimePanel);
		fbcounttimePanel.GetComponent<FBCOUNTTIME>().mLimitTime = (int)((System.Collections.Generic.Dictionary<object, object>)info.mParam)["limittime"];
		fbcountopenFlag = true;
	}

	void loadZYZ(AssetInfo info)
	{
		zyzPanel = OpenOverlay(info);
		zyzPanel.GetComponent<ZYZ>().setData(Global.mInterClient.mBlackBoardMsg);
		zyzopenFlag = true;
	}

	#endregion
}
