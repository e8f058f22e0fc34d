using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The receiver's side of the server notifications that Update hands on: the item screens' slots,
/// the NPC talk, shop and trade, the VIP countdown, the mail count and the coroutines of entering
/// the game.
/// </summary>
public partial class UIMsgReceive : MonoBehaviour
{
	// The NPC shop's goods (2049, 2817) that the sell screen lists.
	public object mShopGoods;
	// The trade invitation that the main screen's trade button stands for (2560).
	public object mTradeInvite;
	// The main character's power as the last 769 gave it.
	public int mMainPower;
	float mVipSecond;

	// The skill activation tip shown last stays this long, then goes down and the next one is taken.
	IEnumerator GetActivationTipsDown()
	{
		yield return new WaitForSeconds(3f);
		ClosePanel(AVATIPS, false);
		isGetTipsDwon = false;
	}

	// VIPTIME is in seconds; when it runs out the VIP button's effect comes back.
	void UpdateVIPTime()
	{
		if(VIPTIME <= 0)
		{
			return;
		}
		mVipSecond += Time.deltaTime;
		if(mVipSecond >= 1f)
		{
			mVipSecond -= 1f;
			VIPTIME--;
			if(VIPTIME == 0)
			{
				_DisplayGround._LeftTopController.VipButtonEffecObj.SetActive(true);
			}
		}
	}

	IEnumerator OnEnterGame()
	{
		// The game shows: its controls, the minimap and the level, with no login background or music.
		_LoginController.GameCon.SetActive(true);
		_LoginController.LittleMap.SetActive(true);
		_LoginController.mBg.SetActive(false);
		_DisplayGround._LeftTopController.RebornlevelUp();
		GameCameraEffect.InMap();
		// The main character is in a frame later; then its mounts are asked for.
		yield return null;
		GetMountData();
	}

	IEnumerator CheckOffLine()
	{
		// The offline gains are asked for once the map has loaded.
		yield return new WaitForSeconds(1f);
		Global.mInterClient.IconTalk("offline", string.Empty, "check");
	}

	IEnumerator GetNetMedal_WingEnableLevel()
	{
		// The levels at which medals and wings open are asked for once a session.
		yield return null;
		Global.mInterClient.IconTalk("medal_wing", string.Empty, "level");
		mMedal_WingConfirm = true;
	}

	void GetRCHDData()
	{
		Global.mInterClient.IconTalk("rchd", string.Empty, "data");
	}

	// Local mail is kept per character in PlayerPrefs, one mail a line.
	void LocalEmailInit()
	{
		mLocalEmail.Clear();
		string mails = PlayerPrefs.GetString("LocalEmail" + Global.mInterClient.mMainCharacter.mName, string.Empty);
		if(mails != string.Empty)
		{
			mLocalEmail.AddRange(mails.Split('\n'));
		}
	}

	int LocalEmailCount()
	{
		return mLocalEmail.Count;
	}

	// Item slots (1024): each open item screen redraws the slot.
	void LoadEquip(int position)
	{
		EquipPanelObj.ChangeItem(position);
	}

	void LoadSell(int position)
	{
		mSellPanel.ChangeItem(position);
	}

	void LoadDepot(int position)
	{
		localDepot.ChangeItem(position);
	}

	void LoadAttribute(int position)
	{
		if(_Attribute != null)
		{
			_Attribute.loadData();
		}
	}

	// The equipment screen shows the worn items' durability.
	void LoadAttributeNaijiu(int position)
	{
		if(EquipPanelObj != null)
		{
			EquipPanelObj.ChangeItem(position);
		}
	}

	// The bag gained slots (1026), or its items are all in (1025): the bag redraws every slot.
	void SlotAdd()
	{
		if(EquipPanelObj != null)
		{
			for(int i = 0; i < 100; i++)
			{
				EquipPanelObj.ChangeItem(i);
			}
		}
	}

	void dataLoadOk(object param)
	{
		SlotAdd();
		if(attributePanel != null && _Attribute != null)
		{
			_Attribute.loadData();
		}
	}

	void ShowMainPower(object power)
	{
		mMainPower = (int)power;
	}

	// An empty task message is dropped.
	void InsertTask(object task)
	{
		if(string.IsNullOrEmpty((string)task))
		{
			return;
		}
		_xmlDataParse.InsertTask((string)task);
		InterSource.Msgparam msg = new InterSource.Msgparam();
		msg.msgType = (int)MsgType.Interface_UpdateTaskData;
		uiToui(msg);
	}

	// 33536: the player reached an NPC (param: its name); the server is asked for its talk.
	void processNPCTalk(object npc)
	{
		_xmlDataParse.mTalkNPCName = (string)npc;
		Global.mInterClient.IconTalk((string)npc, string.Empty, "talk");
	}

	// 3328: an NPC's talk; param holds the NPC's "name" and the talk's "msg".
	void NpcTalkWindow(InterSource.Msgparam msg)
	{
		Dictionary<string, string> talk = (Dictionary<string, string>)msg.param;
		_xmlDataParse.mTalkNPCName = talk["name"];
		ShowTalk(talk["msg"]);
	}

	// 3330: a talk the player started himself (an item's), with no NPC; an empty one closes the dialogue.
	void CheckPLAYERTalk(object param)
	{
		string html = param as string;
		if(string.IsNullOrEmpty(html))
		{
			InterSource.Msgparam msg = new InterSource.Msgparam();
			msg.msgType = (int)MsgType.Interface_CloseDialogController;
			uiToui(msg);
			return;
		}
		_xmlDataParse.mTalkNPCName = string.Empty;
		ShowTalk(html);
	}

	void ShowTalk(string html)
	{
		_xmlDataParse.mDialogHtml = html;
		InterSource.Msgparam msg = new InterSource.Msgparam();
		msg.msgType = (int)MsgType.Interface_TaskReq;
		msg.param = html;
		uiToui(msg);
	}

	// 3584: another player's information: his property screen opens with it.
	void Info_Player(object info)
	{
		openOtherPlayerPanel(info);
	}

	void OpenNpcShop(object goods)
	{
		mShopGoods = goods;
		if(SellPanel == null)
		{
			PanelOut(true);
			_xmlDataParse.mIsSell = true;
			JiaZai.SetActive(true);
			SecPanel = true;
			loadAssetBundle("sellpanel", new AssetInfo.loadAssetBundleComplete(loadSELL), goods);
		}
	}

	void loadSELL(AssetInfo info)
	{
		SellPanel = OpenScreen(info, SELLPANEL);
		mSellPanel = SellPanel.GetComponent<Equip>();
		mSellPanel.mMode = Equip.EquipMode.Sell;
		SellFlag = true;
	}

	void SetOtherPlayerTradeInviteButton(object invite)
	{
		mTradeInvite = invite;
	}

	// 2561: the other player's side of the trade came in; the trade screen opens unless it is open.
	void OtherPlayerTradeInfo()
	{
		mTradeInvite = null;
		if(TransactionPanel == null)
		{
			PanelOut(true);
			JiaZai.SetActive(true);
			SecPanel = true;
			loadAssetBundle("transactionpanel", new AssetInfo.loadAssetBundleComplete(loadTRANSACTION), null);
		}
	}

	void loadTRANSACTION(AssetInfo info)
	{
		TransactionPanel = OpenScreen(info, TRANSACTION);
		TransactionObj = TransactionPanel.GetComponent<Transaction>();
		TransactionFlag = true;
	}

	// 4864: the server's play-time limit notice: a text opens the limit tip, an empty one closes it.
	void ProcessChinaLimit(object notice)
	{
		string text = notice as string;
		InterSource.Msgparam msg = new InterSource.Msgparam();
		msg.msgType = string.IsNullOrEmpty(text) ? (int)MsgType.Interface_CloseFCM : (int)MsgType.Interface_OpenFCM;
		msg.param = text;
		uiToui(msg);
	}

	// 3840: the server opens a screen (param: its MsgType).
	void processOpenGUIPanel(object type)
	{
		InterSource.Msgparam msg = new InterSource.Msgparam();
		msg.msgType = (int)type;
		uiToui(msg);
	}

	// 1280: a function opened (param: its name).
	void processNewFunction(object name)
	{
		InterSource.Msgparam msg = new InterSource.Msgparam();
		msg.msgType = (int)MsgType.MS_NEW_FUNCTION_SHOW;
		msg.param = name;
		uiToui(msg);
	}

	// 4352: the seven-day screen opens (param: who opens it, as its close message reads it).
	void processSevenDayWindown(object from)
	{
		InterSource.Msgparam msg = new InterSource.Msgparam();
		msg.msgType = (int)MsgType.Interface_OpenSevenDay;
		msg.msgDirection = (int)from;
		uiToui(msg);
	}

	// 2304: the level changed which activities are open.
	void processActivityLevelChange(object level)
	{
		if(_activityController != null)
		{
			_activityController.RecieveActivity();
		}
		littleMap.SetActivityParam();
	}

	// 33049: a player's name gained a title (param: his id, uint); his name is set again.
	void processNameAdd(object id)
	{
		uint playerID = (uint)id;
		if(DisplayMap.mTarget != null && playerID.Equals(DisplayMap.mTarget.mParam))
		{
			DisplayMap.SetGhostName(Global.mInterClient.mMainCharacter, DisplayMap.mTarget);
			return;
		}
		DisplayObjectPlayer player = DisplayMap.mLayerMid.find_object(playerID) as DisplayObjectPlayer;
		InterGhost ghost = null;
		lock(Global.mInterClient.mMap.mGhosts)
		{
			Global.mInterClient.mMap.mGhosts.TryGetValue(playerID.ToString(), out ghost);
		}
		DisplayMap.SetGhostName(ghost, player);
	}
}
