/*
 * Each frame, Update shows at most one queued skill-activation tip and refreshes the VIP timer. It
 * then drains a message queue that is shared under a lock and dispatches each message on its
 * integer msgType. Each message is peeked inside the lock, handled outside it, and dequeued only
 * after its handler returns. Messages that arrive while the loop runs are handled in the same
 * frame. Most handlers check that a panel reference is non-null and hand message.param to that
 * panel's component, while a few change shared state such as the connect state, the VIP time, the
 * activity maps or the mail count.
 */
using UnityEngine;
using InterMsg;
using XmlParse;
using LibNet;
using System.Collections.Generic;
using InterClient;
using Engine.Utility;
using DG.Tweening;
using Engine;
using Automation;

public partial class UIMsgReceive:MonoBehaviour
{


	void Update()
	{
		// Only one tip leaves the queue per frame, and only while isGetTipsDwon is false. The flag
		// is set before the bundle load starts, so later frames skip this block until something
		// clears the flag. The tip type is passed through to loadActivateTips as the load's user
		// data.
		if(SkillParam.activationTips.Count > 0&&!isGetTipsDwon )
		{
			isGetTipsDwon = true;
			int type=SkillParam.activationTips.Dequeue();
			loadAssetBundle("activatetipspanel",new AssetInfo.loadAssetBundleComplete(loadActivateTips),type);
			StartCoroutine(GetActivationTipsDown());
		}

		UpdateVIPTime();

		// The count is read under the same lock that producers hold, so a half-finished Enqueue is
		// never seen. The loop uses this snapshot only to decide whether to start.
		int queueSize;
		lock (queue) 
		{
			queueSize = queue.Count;
		}
		while(queueSize > 0){
			InterSource.Msgparam message;
			lock (queue) 
			{
				// The queue is checked again inside the lock because it may have been emptied
				// since the snapshot. An empty queue ends the loop rather than letting Peek throw.
				if(queue.Count == 0)
				{
					break;
				}
				// Peek leaves the message at the head while the handler runs outside the lock.
				// Other threads are not blocked by UI work. If a handler throws, Update exits and
				// the same message is read again next frame.
				message = queue.Peek();
			}

			switch (message.msgType)
			{
			case 7:
				DisconnectNet();
				break;
			// A param of 0 starts the login connection, and any other value drops the network
			// instead.
			case 0:
				if((int)message.param==0)
				{
					_LoginController.Connect();
				}
				else
					DisconnectNet();

				break;
			case 1:
				// Only 100 moves on to listing characters. Codes 101 to 105 share one generic
				// failure text, 106 shows the server-full tip, and any other code changes nothing
				// in this switch.
				switch((int)message.param)
				{
				case 100:
					_LoginController.ListCharacter();
					break;
				case 101:
				case 102:
				case 103:
				case 104:
				case 105:
					_LoginController.tipsText.text="登陆失败，请稍后再试！";
					_LoginController.mAuthenTips.SetActive(true);
					break;
				case 106:
					_LoginController.mServerFullTips.SetActive(true);
					break;
				}

				// Every result except 100, including codes this switch does not handle, stops the
				// login panel's effect when that panel exists.
				if((int)message.param!=100&&loginPanel!=null)
				{
					Login login=loginPanel.GetComponent<Login>();
					login.CloseTeXiao();
				}
				break;
			case 2:
                // mCheckNet is cleared first, so it is reset even when the no-network tip makes
                // the case return early below without touching the connect state.
                _LoginController.mCheckNet = false;
				if(noNetworkTipsPanel!=null)
				{
					break;
				}
				DisplayMap.mConnectState = 0;
				mConnectAgainTime = 0;
				// With auto-login on, the game starts straight away and none of the
				// character-screen steps below run.
				if(DisplayMap.mIsAutoLogin)
				{
					_LoginController.StartGame();
				}
				else
				{
					Global.mGameReceive.SendMessage("InitObjBegin");
					
					InterSource.Msgparam param1 = new InterSource.Msgparam();
					param1.msgType = (int)MsgType.Interface_CloseLoadingPanel;
					uiToui(param1);

					InterSource.Msgparam param = new InterSource.Msgparam();
					// The loading screen always closes first. Then the select screen opens when
					// characters exist, and the create screen when the list is empty.
					if(Global.mInterClient.mCharList.Count > 0)
					{
						param.msgType = (int)MsgType.Interface_OpenSelectCharacterPanel;
					}
					else
					{
						param.msgType = (int)MsgType.Interface_OpenCreateCharacterPanel;
					}
					param.param = null;
					uiToui(param);
					// The coroutine is started by name so that StopCoroutine(string) can find it.
					// Stopping first means repeated messages leave only one copy running.
					if(!mMedal_WingConfirm)
					{
						StopCoroutine("GetNetMedal_WingEnableLevel");
						StartCoroutine("GetNetMedal_WingEnableLevel");
					}
				}
				break;
			case 5:
				// Without the select panel the case exits before param is cast, so the result is
				// dropped.
				SelectCharacter selectCharacter = null;
				if(selectCharacterPanel!=null)
				{
					selectCharacter = selectCharacterPanel.GetComponent<SelectCharacter>();
				}
				else
				{
					break;
				}
				// 100 means the delete succeeded, and every other value is treated as a failure.
				int result=(int)message.param;
				if(result==100)
				{
					selectCharacter.SuccessDelete();
				}
				else
				{
					selectCharacter.FailedDelete();
				}
				break;
			case 6://角色创建成功/失败
				CreateCharacter create=null;
				if(createCharacterPanel!=null)
				{
					create=createCharacterPanel.GetComponent<CreateCharacter>();
				}
				else
				{
					break;
				}

				// The dictionary must hold "result", and it must also hold "resname" when the
				// result is 100. The result local comes from case 5, because all switch sections
				// share one scope.
				Dictionary<string,object> dic=(Dictionary<string,object>)message.param;
				result=(int)dic["result"];


				if(result==100)
				{
					create.SuccessCreate((string)dic["resname"]);
				}
				else
				{
					create.FailCreate((int)dic["result"]);
				}
				break;
		case 4608: //账号异地登录
				// StartCoroutine runs SessionClosed up to its first yield before
				// BackToLogin(false) tears the game connection down in this same frame.
				StartCoroutine(SessionClosed(message.param));

				//断开游戏网络连接
				BackToLogin(false);
				break;
			case 3://连接游戏网关
				switch((int)message.param)
				{
				// On a successful gateway entry, every pre-game panel that is still open is
				// closed. The connect state and retry counter are then reset, and the enter-game
				// coroutines start only after that.
				case 100:
					if(loginPanel!=null)
						ClosePanel(LOGINPANEL,true);
					if(createCharacterPanel!=null)
						ClosePanel(CREATECHAR,true);
					if(selectCharacterPanel!=null)
						ClosePanel(SELECTCHAR,true);
					if(connectAgainTipsPanel!=null)
						ClosePanel(CONNECTAGAINTIPS,true);
					if(noNetworkTipsPanel!=null)
						ClosePanel(NONETWORKTIPS,true);
					if(selectServerPanel!=null)
						ClosePanel(SELECTSERV,true);
					if(bgPanel!=null)
						ClosePanel(BGPANEL,true);

					SetDepth(JiaZai, 550, 0);
					Global.mInterClient.UpdateChinaLimit(string.Empty,string.Empty,Global.isChild);
					DisplayMap.mConnectState = 0;
					mConnectAgainTime = 0;

					InterSource.Msgparam param2 = new InterSource.Msgparam();
					param2.msgType = (int)MsgType.Interface_CloseLoadingPanel;
					uiToui(param2);

					// GetSiHuo is stopped by name, which only works because it was started by name
					// elsewhere. The bulletin list is emptied before OnEnterGame starts.
					StopCoroutine( "GetSiHuo" );
					_LoginController.mBullentinDataList.Clear();
					StartCoroutine(OnEnterGame());
					StartCoroutine("CheckOffLine");
					StartCoroutine("loadTesewanfaXml");

					GetRCHDData();

					LocalEmailInit();
					mShortcutBar.InitFunction();

					break;
				// Only code 103 keeps the client on the retry prompt with connect state 5. Any
				// other failure code falls to default and returns to login.
				case 103://网关服务器连接出错，可以重试
					Debug.Log("ENTER_GAME_ERROR : "+(int)message.param);
					DisplayMap.mConnectState = 5;
					ShowConnectAgainTips();
					break;
				default:
					Debug.Log("ENTER_GAME_ERROR : "+(int)message.param);
					BackToLogin(true);
					break;
				}
				break;
			case 4864:
				ProcessChinaLimit(message.param);
				break;
			case 1792:
				break;
			case 1793:
				Dictionary<object,object> vipTimeInfo=(Dictionary<object, object>)message.param;
				// Ticks are 100-nanosecond units, so dividing the difference by 10,000,000 gives
				// whole seconds, with the fraction dropped. Example: level 3600, 600 s since
				// LoginTime and mLoadtime 100 give VIPTIME 3600-600-100 = 2900.
				Timenow=System.DateTime.Now.ToUniversalTime().Ticks;
				VIPTIMELIMIT=(int)vipTimeInfo["level"];
				VIPTIME=VIPTIMELIMIT-(int)((Timenow-LoginTime)/10000000)-Global.mInterClient.mMainCharacter.mLoadtime;
				if(VIPPanel!=null)
				{
					VIP vip=VIPPanel.GetComponent<VIP>();
					vip.setTime(VIPTIME);
				}
				// A positive remaining time hides the VIP button effect, and zero or a negative
				// value shows it.
				if(VIPTIME>0)
				{
					_DisplayGround._LeftTopController.VipButtonEffecObj.SetActive(false);
				}
				else
				{
					_DisplayGround._LeftTopController.VipButtonEffecObj.SetActive(true);
				}
				if(DisplayMap.mTarget!=null)
				{
					int color=0;
					bool isVip = VIPTIME>0?true:false;
					// The ghost map is locked while it is scanned because it is shared. The
					// target's name colour stays 0 if no ghost's mID matches the target's mParam.
					lock(Global.mInterClient.mMap.mGhosts)
					{
						foreach(InterGhost i in Global.mInterClient.mMap.mGhosts.Values)
						{
							if(i.mID==DisplayMap.mTarget.mParam)
							{
								color=i.mNameColor;
								break;
							}
						}
					}
					DisplayMap.mTarget.SetName(DisplayMap.mTarget.mName,color,isVip);
				}
				break;
			case 1794:
				// Only the "draw" entry is read, and it is stored even when the VIP panel is
				// closed, so a panel opened later can use VIPDRAWSTATUS.
				Dictionary<object, object> vipDrawInfo=(Dictionary<object, object>)message.param;
				VIPDRAWSTATUS=(int)vipDrawInfo["draw"];
				if(VIPPanel!=null)
				{
					VIP vip1=VIPPanel.GetComponent<VIP>();
					vip1.setDrawStatus(VIPDRAWSTATUS);
				}
				break;
			case 1796:
				Dictionary<object, object> vipChangeInfo=(Dictionary<object, object>)message.param;
				Timenow=System.DateTime.Now.ToUniversalTime().Ticks;
				VIPTIMELIMIT=(int)vipChangeInfo["level"];
				// VIPTIME is worked out the same way as in 1793. This message also refreshes the
				// target's ghost name, but it leaves the VIP button effect alone.
				VIPTIME=VIPTIMELIMIT-(int)((Timenow-LoginTime)/10000000)-Global.mInterClient.mMainCharacter.mLoadtime;
				DisplayMap.SetGhostName(Global.mInterClient.mMainCharacter,DisplayMap.mTarget);
				if(VIPPanel!=null)
				{
					VIP vip2=VIPPanel.GetComponent<VIP>();
					vip2.setTime(VIPTIME);
				}
				if(DisplayMap.mTarget!=null)
				{
					int color=0;
					bool isVip = VIPTIME>0?true:false;
					lock(Global.mInterClient.mMap.mGhosts)
					{
						foreach(InterGhost i in Global.mInterClient.mMap.mGhosts.Values)
						{
							if(i.mID==DisplayMap.mTarget.mParam)
							{
								color=i.mNameColor;
								break;
							}
						}
					}
					DisplayMap.mTarget.SetName(DisplayMap.mTarget.mName,color,isVip);
				}
				break;
			case 1795:
				break;
			case 2050:
				if(rankingPanel!=null)
				{
					Ranking ranking=rankingPanel.GetComponent<Ranking>();
					ranking.setData(message.param);
				}
				break;
			case 512:
				if(friendsPanel!=null)
				{
					Friends friends=friendsPanel.GetComponent<Friends>();
					friends.clearData();
					friends.setInitData();
				}
				break;
			case 256:
				// Team data is pulled only when TaskButtonBG shows "an2" and TeamButtonBG shows
				// "an1"; the open team panel is refreshed in either case.
				if(_xmlDataParse.TaskButtonBG.spriteName=="an2" && _xmlDataParse.TeamButtonBG.spriteName=="an1")
				{
					_xmlDataParse.GetTeamInfo();
				}
				if(teamPanel!=null)
				{
					Team team=teamPanel.GetComponent<Team>();
					team.setInfoData();
				}
				break;
			case 257:
				if(_xmlDataParse.TaskButtonBG.spriteName=="an2" && _xmlDataParse.TeamButtonBG.spriteName=="an1")
				{
					_xmlDataParse.GetTeamData();
				}
				if(teamPanel!=null)
				{
					Team team1=teamPanel.GetComponent<Team>();
					team1.setStaData();
				}
				break;
			case 258://队伍申请
				// When the "group" key is missing the request is ignored completely. A value of 1
				// shows the request panel, only if it is not already open. Any other value alerts
				// that the request was refused, with param read as the applicant's name.
				if(PlayerPrefs.HasKey("group"))
				{
					int group=PlayerPrefs.GetInt("group");
					if(group==1)
					{
						if(teamreqPanel==null)
						{
							SecPanel=false;
							loadAssetBundle("teamreqpanel",new AssetInfo.loadAssetBundleComplete(loadTEAMREQ),message.param);
						}
					}
					else
					{
						Global.Alert("已拒绝"+(string)message.param+" 加入队伍");
					}
				}
				break;
			case 259://队伍邀请
				// This uses the same "group" setting as 258, but here param is a dictionary and
				// the refusal text reads its "leader_name" entry.
				if(PlayerPrefs.HasKey("group"))
				{
					int group=PlayerPrefs.GetInt("group");
					if(group==1)
					{
						if(teaminvitePanel==null)
						{
							SecPanel=false;
							_GamePanelController.ShowTeamInviteIcon(message.param);
						}
					}
					else
					{
						Dictionary<object,object> request=(Dictionary<object,object>)message.param;
						Global.Alert("已拒绝加入"+(string)request["leader_name"]+" 的队伍");
					}
				}
				break;
			case 1536://请求公会信息
				// Each guild message refreshes a sub-view only when both the guild panel and that
				// sub-view's object exist. Otherwise the data is left for the next request.
				if(guildPanel!=null)
				{
					Guild guild=guildPanel.GetComponent<Guild>();
					if(guild.GuildList!=null)
					{
						GuildList guildlist=guild.GuildList.GetComponent<GuildList>();
						guildlist.setGuildListData();
					}
				}
				break;
			case 1540://更新公告
				break;
			case 1537://请求自己的公会信息
				if(guildPanel!=null)
				{
					Guild guild=guildPanel.GetComponent<Guild>();
					if(guild.MyGuild!=null)
					{
						MyGuild myguild=guild.MyGuild.GetComponent<MyGuild>();
						myguild.mguildsetdata(Global.mInterClient.mMainCharacter.mGuildName);
					}
				}
				break;
			case 1539://设成功
				if(guildPanel!=null)
				{
					Guild guild=guildPanel.GetComponent<Guild>();
					if(guild.MyGuild!=null)
					{
						MyGuild myguild=guild.MyGuild.GetComponent<MyGuild>();
						myguild.mguildresetdata(Global.mInterClient.mMainCharacter.mGuildName);
					}
				}
				// The target's name is refreshed too, because the guild name set on the main
				// character is shown there.
				if(DisplayMap.mTarget!=null)
				{
					DisplayMap.SetGhostName(Global.mInterClient.mMainCharacter,DisplayMap.mTarget);
				}
				break;
			case 1538://请求公会成员列表
				if(guildPanel!=null)
				{
					Guild guild=guildPanel.GetComponent<Guild>();
					if(guild.GuildMember!=null)
					{
						GuildMember guildmember=guild.GuildMember.GetComponent<GuildMember>();
						guildmember.setMemberData(Global.mInterClient.mMainCharacter.mGuildName);
					}
					if(guild.ReqGuildList!=null)
					{
						ReqGuildList reqguildlist=guild.ReqGuildList.GetComponent<ReqGuildList>();
						reqguildlist.reqsetdata(Global.mInterClient.mMainCharacter.mGuildName);
					}
				}
				break;
			case 2049://商店
				// A null dictionary skips the shop. A param of any other type makes the cast
				// throw, so this case always expects this dictionary type.
				Dictionary<object,InterGoods> goods=(Dictionary<object,InterGoods>)message.param;
				if(goods!=null)
				{
					OpenNpcShop(message.param);
				}
				break;
			case 2051://公会商店数据
				if(mallPanel!=null && DisplayMap.mMallState==2)
				{
					Mall mallguild = mallPanel.GetComponent<Mall>();
					mallguild.UpdateGuildData(message.param);
				}
				break;
			// The chat codes map onto channel indices out of order: 3072 goes to 4, 3073 to 0,
			// 3074 to 1, 3075 to 2, 3076 to 3 and 3077 to 5.
			case 3072:
				_ChatMessage.FreshRecieveMessage(4, message.param);
				break;
			case 3073:
				_ChatMessage.FreshRecieveMessage(0, message.param);
				break;
			case 3074:
				_ChatMessage.FreshRecieveMessage(1, message.param);
				break;
			case 3076:
				_ChatMessage.FreshRecieveMessage(3, message.param);
				break;
			case 3075:
				_ChatMessage.FreshRecieveMessage(2, message.param);
				break;
			case 3077:
				_ChatMessage.FreshRecieveMessage(5, message.param);
				break;
			case 3078:
				Dictionary<object, object> info = (Dictionary<object, object>)message.param;
				string stringMsg = (string)info["msg"];
				// Only characters at level 1 or above get the marker stripped and the tip
				// forwarded as the activity tip. Otherwise the raw message, marker included, goes to the
				// system channel.
				if(Global.mInterClient.mMainCharacter.mLevel>=1 && stringMsg.Contains("<HDTS>"))
				{
					stringMsg=stringMsg.Replace("<HDTS>",string.Empty);
					InterSource.Msgparam msg=new InterSource.Msgparam();
					msg.msgType = (int)MsgType.Interface_OpenTempToption;
					// HDTSSeed is reset to -1 before the tip message goes out through uiToui.
					HDTSSeed = -1;
					msg.param = stringMsg;
					uiToui(msg);
				}
				else
				{
					_ChatMessage.ShowSystemMessage(message.param);
				}
				break;
			case 3079:
				_ChatMessage.Showaa(message.param);
				break;
			case 3080:
				_ChatMessage.RecieveEXPMessage(message.param);
				// The EXP bar is updated straight after the chat message is recorded, in the same
				// frame.
				_DisplayGround.EXP.ExpUpdate();
				break;
			case 3088:
				_ChatMessage.GetSkillActive(message.param);
				UpdateRotary(message.param);
				break;
			case 3081:
				_ChatMessage.GetMoneyMessage(message.param);
				break;
			case 4096:
				if(_activityController != null)
				{
					_activityController.RecieveActivity();
				}
				littleMap.SetActivityParam();
				littleMap.OtherActivity();
				break;
			case 4097:
				// The "as" cast gives null for any other param type. In that case only the two
				// maps are created, and the update and refresh steps below are skipped.
				Dictionary<string,int> flagdata = message.param as Dictionary<string,int>;

				if(mDisposeFlag == null)
				{
					mDisposeFlag = new Dictionary<int, int>();
				}
				if(mActivityNum == null)
				{
					mActivityNum = new Dictionary<int, int>();
				}


				if(flagdata !=null)
				{
					int windowId = flagdata["windowid"];
					int flag = flagdata["flag"];
					// flag packs a state and a count. A remainder of 0 stores the window with
					// count flag / 10. Any other remainder drops the window from both maps, and
					// that includes negative flags, since C# % keeps the sign. Example: flag
					// 30 stores count 3; flag 31 removes the window.
					int state = flag % 10;
					int count = flag / 10;
					if(state == 0)
					{
						if(mDisposeFlag.ContainsKey(windowId))
						{
							// On this path state is always 0, so mDisposeFlag only ever stores 0
							// for a window that is present. Its keys, not its values, carry the
							// information.
							mDisposeFlag[windowId] = state;
						}
						else
						{
							mDisposeFlag.Add(windowId,state);
						}
						if(mActivityNum.ContainsKey(windowId))
						{
							mActivityNum[windowId] = count;
						}
						else
						{
							mActivityNum.Add(windowId,count);
						}
					}
					else
					{
						if(mDisposeFlag.ContainsKey(windowId))
						{
							mDisposeFlag.Remove(windowId);
						}
						if(mActivityNum.ContainsKey(windowId))
						{
							mActivityNum.Remove(windowId);
						}
					}
					// The little map and the activity controller are refreshed only after both
					// maps reflect the new flag.
					littleMap.SetActivityParam();
					if(_activityController != null)
					{
						_activityController.RecieveActivityFlag();
					}
				}
				break;
			case 4098:
				if(_activityController != null)
				{
					_activityController.CountDown();
				}
				littleMap.SetActivityParam();
				break;
			case 4099:
				// The same param goes to every one of these panels that is open, so each panel has
				// to ignore data that is not meant for it.
				if(zzhyPanel!=null)
				{
					ZZHY zzhy =zzhyPanel.GetComponent<ZZHY>();
					zzhy.RecieveMessage(message.param);
				}
				if(zgbqPanel!=null)
				{
					ZGBQ zgbq=zgbqPanel.GetComponent<ZGBQ>();
					zgbq.RecieveMessage(message.param);
				}
				if(zjjnPanel!=null)
				{
					ZJJN zjjn=zjjnPanel.GetComponent<ZJJN>();
					zjjn.RecieveMessage(message.param);
				}
				if(qwfwPanel!=null)
				{
					QWFW qwfw=qwfwPanel.GetComponent<QWFW>();
					qwfw.RecieveMessage(message.param);
				}
				if(qhlbPanel!=null)
				{
					QHLB qhlb=qhlbPanel.GetComponent<QHLB>();
					qhlb.RecieveMessage(message.param);
				}
				break;
			case 4100:
				break;
			case 4101:
				// This fans out to the same set of panels as 4099, plus KFYL.
				if(qhlbPanel!=null)
				{
					QHLB qhlb=qhlbPanel.GetComponent<QHLB>();
					qhlb.Reco(message.param);
				}
				if(zzhyPanel!=null)
				{
					ZZHY zzhy=zzhyPanel.GetComponent<ZZHY>();
					zzhy.Reco(message.param);
				}
				if(zgbqPanel!=null)
				{
					ZGBQ zgbq=zgbqPanel.GetComponent<ZGBQ>();
					zgbq.Reco(message.param);
				}
				if(kfylPanel!=null)
				{
					KFYL kfyl=kfylPanel.GetComponent<KFYL>();
					kfyl.Reco(message.param);
				}
				if(zjjnPanel!=null)
				{
					ZJJN zjjn=zjjnPanel.GetComponent<ZJJN>();
					zjjn.Reco(message.param);
				}
				if(qwfwPanel!=null)
				{
					QWFW qwfw=qwfwPanel.GetComponent<QWFW>();
					qwfw.Reco(message.param);
				}
				break;
			case 33280:
				break;
			case 33281:
				InsertTask(message.param);
				break;
			case 34048:
				break;
			case 34049:
				break;
			case 34051:
				break;
			case 34052:
				if(attributePanel!=null && _Attribute!=null)
				{
					_Attribute.Intensify();
				}
				break;
			case 34053:
				break;
			case 1024:
				Dictionary<string,int> infoitem = message.param as Dictionary<string,int>;
				if(infoitem!=null)
				{
					// One position can update several views. 0 to 99 reloads the equip panel. Any
					// negative value reloads the attribute panel. 1000 to 1999 reloads the depot.
					// The sell, bonus-depot, spirit and portable-shop views receive every
					// position.
					if(equipPanel!=null && infoitem["position"]>=0 && infoitem["position"]<100)
					{
						LoadEquip(infoitem["position"]);
					}
					if(SellPanel!=null && mSellPanel!=null)
					{
						LoadSell(infoitem["position"]);
					}
					// These nine negative slots also refresh durability. The values are distinct,
					// so at most one call is made even though the loop does not break.
					int[] durabilitySlots={-4,-6,-8,-12,-10,-18,-20,-2,-14};
					for(int i=0;i<durabilitySlots.Length;i++)
					{
						if(infoitem["position"]==durabilitySlots[i])
						{
							LoadAttributeNaijiu(infoitem["position"]);
						}
					}
					if(attributePanel!=null && infoitem["position"]<0)
					{
						LoadAttribute(infoitem["position"]);
					}
					if(localDepot!=null && infoitem["position"]>=1000 && infoitem["position"]<2000)
					{
						LoadDepot(infoitem["position"]);
					}
					if(mBonusDepot!=null && mBonusDepot.mMode==Equip.EquipMode.TreasureHuntDeport)
					{
						mBonusDepot.ChangeItem(infoitem["position"]);
					}
					if(spiritPanelObj!=null && spiritPanel!=null)
					{
						spiritPanelObj.UpdateEquipDate(infoitem["position"]);                       
					}
					if(mPortableShop!=null)
					{
						mPortableShop.ChangeItem(infoitem["position"]);
					}
					
					// The chat notice is sent for every item change that has a dictionary param,
					// whether or not any panel is open.
					_ChatMessage.GetEquipMessage(message.param);
				}
				break;
			case 769:
				if(attributePanel!=null && _Attribute!=null)
				{
					_Attribute.loadData();
				}
				if(spiritPanel!=null)
				{
					spiritPanel.GetComponent<Spirit>().UpdateShenShi();
				}
				// While the XiDian window is showing, the main power popup is held back, but the
				// attribute and spirit panels still reload.
				if(XiDian.Instance != null && XiDian.Instance.IsShowing())
				{
					
				}
				else
				{
					ShowMainPower(message.param);
				}
				break;
			case 768:
				break;
			case 1025:
				dataLoadOk(message.param);
				break;
			case 1026:
				SlotAdd();
				break;
			case 34054:
				if(smelterPanel!=null)
				{
					Smelter smelter=smelterPanel.GetComponent<Smelter>();
					if(smelter.ZBXLPanel!=null)
					{
						XiLian xilian= smelter.ZBXLPanel.GetComponent<XiLian>();
						xilian.WashResule(message.param);
					}
				}
				break;
			case 2560:
				SetOtherPlayerTradeInviteButton(message.param);
				break;
			case 2561:
				OtherPlayerTradeInfo();
				break;
			case 2817:
				OpenNpcShop(message.param);
				break;
			case 3584:
				Info_Player(message.param);
				break;
			case 33536:
				processNPCTalk(message.param);
				break;
			case 3330:
				CheckPLAYERTalk(message.param);
				break;
			case 3328:
				NpcTalkWindow(message);
				break;
			case 33793:
				break;
			case 33792:
				break;
			case 32774:
				Dictionary<object,object> mapinfo=(Dictionary<object,object>)message.param;
				// A non-zero limit time loads the dungeon countdown panel with the map info. Zero
				// destroys both the dungeon and PK countdown panels, clears their open flags and
				// unloads assets that are no longer used.
				if((int)mapinfo["limittime"]!=0)
				{
					SecPanel=false;
					loadAssetBundle("fbcounttime",new AssetInfo.loadAssetBundleComplete(loadFBCOUNT),message.param);
				}
				else
				{
					if(fbcounttimePanel!=null)
					{
						FBCOUNTTIME fbcount=fbcounttimePanel.GetComponent<FBCOUNTTIME>();
						if(fbcount.TimeAnchor!=null)
						{
							Destroy(fbcount.TimeAnchor);
						}
						Destroy(fbcounttimePanel);
						fbcounttimePanel=null;
						fbcountopenFlag=false;
						Resources.UnloadUnusedAssets();
					}
					if(pkcounttimePanel!=null)
					{
						Destroy(pkcounttimePanel);
						pkcounttimePanel=null;
						pkcountopenFlag=false;
						Resources.UnloadUnusedAssets();
					}
				}
				break;
			case 32775:
				// An empty blackboard message removes the panel and brings the left task list
				// back. Text opens the panel and hides the task list, or, if the panel is already
				// open, just updates its text.
				if(Global.mInterClient.mBlackBoardMsg==string.Empty)
				{
					if(zyzPanel!=null)
					{
						Destroy(zyzPanel);
						zyzPanel=null;
						zyzopenFlag=false;
						Resources.UnloadUnusedAssets();
					}
					ShowLeftTaskPanel(true);
				}
				else
				{
					if(zyzPanel==null)
					{
						ShowLeftTaskPanel(false);
						SecPanel=false;
						loadAssetBundle("zyzpanel",new AssetInfo.loadAssetBundleComplete(loadZYZ),null);
					}
					else
					{
						ZYZ _zyz=zyzPanel.GetComponent<ZYZ>();
						_zyz.setData(Global.mInterClient.mBlackBoardMsg);
					}
				}
				break;
			case 2053:
				break;
			case 2052:
				if(mBonusDepot!=null && mBonusDepot.mMode==Equip.EquipMode.TreasureHuntDeport)
				{
					// Slots 2000 to 2099, 100 in all, are refreshed one by one, and only while the
					// depot is in treasure-hunt mode.
					for(int i=2000;i<2100;i++)
					{
						mBonusDepot.ChangeItem(i);
					}
				}
				break;
			case 2055:
				break;
			case 2056:
				break;
			case 2057:
				if(bonusPanel!=null)
				{
					Global.mInterClient.IconTalk("TreasureFind",string.Empty,"Open");
				}
				break;
			case 3840:
				processOpenGUIPanel(message.param);
				break;
			case 33049:
				processNameAdd(message.param);
				break;
			case 2304:
				processActivityLevelChange(message.param);
				break;
			case 1280:
				processNewFunction(message.param);
				break;
			case 4352:
				processSevenDayWindown(message.param);
				break;
			case 2064:
				if(mallPanel != null && DisplayMap.mMallState==2)
				{
					Global.mInterClient.ReqGuildShop(0);
				}
				break;
			case (int)ChatMessageType.WorldMSG:
				// Each chat channel message is a plain string. Null or empty strings, or a closed
				// chat panel, drop the message without it being stored anywhere.
				string worldmsg=(string)message.param;
				if(!string.IsNullOrEmpty(worldmsg) && chatPanel!=null)
				{
					Chat chat=chatPanel.GetComponent<Chat>();
					if(chat!=null)
					{
						chat.GetResMsg((int)ChannelPart.channel_World,worldmsg,string.Empty);
					}
				}
				break;
			case (int)ChatMessageType.TradingMSG:
				string trademsg=(string)message.param;
				if(!string.IsNullOrEmpty(trademsg) && chatPanel!=null)
				{
					Chat chat=chatPanel.GetComponent<Chat>();
					if(chat!=null)
					{
						chat.GetResMsg((int)ChannelPart.channel_Trading,trademsg,string.Empty);
					}
				}
				break;
			case (int)ChatMessageType.GuildMSG:
				string guildmsg=(string)message.param;
				if(!string.IsNullOrEmpty(guildmsg) && chatPanel!=null)
				{
					Chat chat=chatPanel.GetComponent<Chat>();
					if(chat!=null)
					{
						chat.GetResMsg((int)ChannelPart.channel_Guild,guildmsg,string.Empty);
					}
				}
				break;
			case (int)ChatMessageType.TeamMSG:
				string teammsg=(string)message.param;
				if(!string.IsNullOrEmpty(teammsg) && chatPanel!=null)
				{
					Chat chat=chatPanel.GetComponent<Chat>();
					if(chat!=null)
					{
						chat.GetResMsg((int)ChannelPart.channel_Team,teammsg,string.Empty);
					}
				}
				break;
			case (int)ChatMessageType.NewBeeMSG:
				string newbeemsg = (string)message.param;
				if(!string.IsNullOrEmpty(newbeemsg) && chatPanel!=null)
				{
					Chat chat = chatPanel.GetComponent<Chat>();
					if(chat!=null)
					{
						chat.GetResMsg((int)ChannelPart.channel_NewBee,newbeemsg,string.Empty);
					}
				}
				break;
			case (int)ChatMessageType.PersonalMSG:
				// Private messages carry a dictionary with "msg" and "targetname", and the target
				// name is passed so the chat can show who sent it.
				Dictionary<object,object> persodic =(Dictionary<object,object>)message.param;
				if(persodic!=null && chatPanel!=null)
				{
					Chat chat=chatPanel.GetComponent<Chat>();
					if(chat!=null)
					{
						chat.GetResMsg((int)ChannelPart.channel_Personal,(string)persodic["msg"],(string)persodic["targetname"]);
					}
				}
				break;
			case 5632:
				// An open mail panel gets the server list before the count below is worked out.
				if(emailPanel!=null)
				{
					EmailController email = emailPanel.GetComponent<EmailController>();
					if(email!=null)
					{
						email.LoadNetEmail(message.param,true);
					}
				}
				int unread=0 ;
				// Unread mail is the server entries with istate 0 plus local mail. Example: 3
				// entries of which 1 has istate 0, plus 2 local, gives 3. "EMail" is true whenever
				// the total is above zero and is sent on as Trd_OthersTip.
				List<Dictionary<string,int>> mails=(List<Dictionary<string,int>>)message.param;
				if(mails!=null)
				{
					for(int i=0;i<mails.Count;i++)
					{
						if(mails[i]["istate"]==0)
						{
							unread++;
						}
					}
				}
				unread+=LocalEmailCount();
				// The label text and mEmailNum are set together, because case 5635 later reads the
				// label back to increment it.
				Rotary._LeftTopController.mEmailNumLab.text=unread.ToString();
				mEmailNum=unread;
				littleMap.SetActivityParam();
				Dictionary<string,bool> mailFlag=new Dictionary<string,bool>();
				if(unread==0)
				{
					mailFlag.Add("EMail",false);
				}
				else
				{
					mailFlag.Add("EMail",true);
				}
				InterSource.Msgparam mailMsg=new InterSource.Msgparam();
				mailMsg.msgType=(int)MsgType.Trd_OthersTip;
				mailMsg.param=mailFlag;
				uiToui(mailMsg);
				break;
			case 5633:
				if(emailPanel!=null)
				{
					EmailController email = emailPanel.GetComponent<EmailController>();
					if(email!=null)
					{
						email.GetEmailTitle(message.param);
					}
				}
				break;
			case 5634:
				if(emailPanel!=null)
				{
					EmailController email = emailPanel.GetComponent<EmailController>();
					if(email!=null)
					{
						email.GetEmailContent(message.param);
					}
				}
				break;
			case 6402:
				if(PlayerPropertyPanel!=null)
				{
					OtherPlayerProperty property=PlayerPropertyPanel.GetComponent<OtherPlayerProperty>();
					if(property!=null)
					{
						property.WashData(message.param);
					}
				}
				break;
			case 5635:
				int emailnum=0;
				// The count is read back from the label. If the text does not parse, TryParse
				// leaves 0, so the count restarts at 1. Example: a label of "4" becomes 5.
				int.TryParse(Rotary._LeftTopController.mEmailNumLab.text,out emailnum);
				emailnum++;
				Rotary._LeftTopController.mEmailNumLab.text=emailnum.ToString();
				mEmailNum=emailnum;
				littleMap.SetActivityParam();
				Dictionary<string,bool> newMailFlag=new Dictionary<string,bool>();
				// A newly arrived mail always turns the mail tip on, whatever the earlier count
				// was.
				newMailFlag.Add("EMail",true);
				InterSource.Msgparam newMailMsg=new InterSource.Msgparam();
				newMailMsg.msgType=(int)MsgType.Trd_OthersTip;
				newMailMsg.param=newMailFlag;
				uiToui(newMailMsg);
				if(emailPanel!=null)
				{
					EmailController email = emailPanel.GetComponent<EmailController>();
					if(email!=null)
					{
						email.AddEmail(message.param);
					}
				}
				break;
			case 5636:
				if(emailPanel!=null)
				{
					EmailController email = emailPanel.GetComponent<EmailController>();
					if(email!=null)
					{
						email.DeleteEmail(message.param);
					}
				}
				break;
			case 5637:
				if(emailPanel!=null)
				{
					EmailController email = emailPanel.GetComponent<EmailController>();
					if(email!=null)
					{
						email.SuccessLingqu(message.param);
					}
				}
				break;
			case 34055:
				break;
			case 5889:
				// The check is on MountPanel, but the call goes through the separate mount
				// reference.
				if(MountPanel!=null)
				{
					mount.AttribluteUp();
				}
				break;
			case 6144:
				if(mPortableShop!=null)
				{
					mPortableShop.InitShopID();
				}
				break;
			case 32776://玩家等级提升
				// param must be a boxed uint, which is the player id.
				uint player_param = (uint)message.param;
				// When the id is the current target's, the rebirth-success tip opens if it is not
				// shown, and closes if it already is. For any other player only the name shown
				// above them is refreshed.
				if(DisplayMap.mTarget!=null && player_param.Equals(DisplayMap.mTarget.mParam))
				{
					if(ZhuanshengSuccessTip==null)
					{
						PanelOut(true);
						TipsPanelState=ZHUANSHENSUCESS;
						TipsNum.Add(ZHUANSHENSUCESS);
						SetTipsPanel(message.param);

						if(DisplayMap.mTarget!=null)
						{
							DisplayMap.SetGhostName(Global.mInterClient.mMainCharacter,DisplayMap.mTarget);
						}
					}
					else
					{
						ClosePanel(ZHUANSHENSUCESS,true);
					}
				}
				else
				{
					if(DisplayMap.mLayerMid!=null)
					{
						DisplayPixesObject player=DisplayMap.mLayerMid.find_object(player_param);
						InterGhost ghost=null;
						// Ghosts are keyed by the id's string form. The lookup is done under the
						// map lock, and the rename happens only when both the display object and
						// the ghost are found.
						lock(Global.mInterClient.mMap.mGhosts)
						{
							if(Global.mInterClient.mMap.mGhosts.ContainsKey(player_param.ToString()))
							{
								ghost = Global.mInterClient.mMap.mGhosts[player_param.ToString()];
							}
						}
						if(player!=null && ghost!=null)
						{
							DisplayMap.SetGhostName(ghost,(DisplayObjectPlayer)player);
						}
					}
				}
				break;
			case 33051:
				_gameMsgReceive._hookController.CheckToUesZhaoHuan();
				break;
			case 6400:
				break;
			case 6401:
				Dictionary<string,int> expInfo=(Dictionary<string,int>)message.param;
				if(expInfo!=null)
				{
					// World EXP stays at 0 unless the percentage is positive, so negative values
					// turn the bonus off. The world-EXP buff is then checked again against the new
					// value.
					int ipercentage=expInfo["ipercentage"];
					DisplayMap.mWorldExp=0;
					if(ipercentage > 0)
					{
						DisplayMap.mWorldExp=ipercentage;
					}
					_gameMsgReceive.Buff.CheckWorldExpBuff();
				}
				break;
			}
			lock (queue) 
			{
				// Dequeue runs only when something is left. queueSize is refreshed here, and the
				// loop ends once it reaches 0.
				if(queue.Count>0)
				{
					queue.Dequeue();
					queueSize = queue.Count;
				}
			}
		}
	}




}
