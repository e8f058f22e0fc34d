/*
 * Routes UI messages to panel actions: uiToui unpacks an InterSource.Msgparam and switches on its
 * integer msgType, and each case opens, closes, refreshes or redirects one panel or tip. Most open
 * cases share one sequence: return early if the panel field is set, call PanelOut(true), size the
 * shared _BGController frame, show JiaZai, set SecPanel, then give loadAssetBundle a bundle name,
 * a completion delegate and one payload. Close cases call PanelOut, destroy the object and unload
 * assets, or read the panel's mFromID to go back to where it was opened. Several cases call uiToui
 * again to chain actions.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UIMsgReceive : MonoBehaviour {
	
	/// <summary>
	/// The argument is typed object so the method can also be reached through Unity's SendMessage,
	/// as the tesewanfa help case does. obj must hold an InterSource.Msgparam. A null or
	/// differently typed value makes the cast or the read of msgType throw. Nothing runs after the
	/// switch, so a return inside a case ends the call the same way a break does.
	/// </summary>
	public void uiToui(object obj)
	{		
		// Default for the close cases that take an optional bool in param.param. Those cases
		// overwrite it only when param.param is non-null. The tips close cases that never read
		// param.param always pass this default of true.
		bool isDestroy = true;
		// Cases read three fields of this object: msgType to choose the case, msgDirection as a
		// small integer argument, often a source id or tab index, and param as a free payload that
		// each case casts to what it expects (string, int, bool, dictionary or ServerData).
		InterSource.Msgparam param = (InterSource.Msgparam)obj;
		// Labels come from MsgType, plus two from InterfaceMsgType, all cast to int. C# rejects
		// duplicate case constants, so the two enums can never map to the same value in this
		// switch.
		switch(param.msgType)
		{		
			case (int)MsgType.Trd_ShortcutBarController:			
			
				// The shortcut bar case passes only msgDirection on. param.param is ignored here.
				ShortcutBar(param.msgDirection);
				break;
			
			case (int)MsgType.Trd_RolePanel_Hide:
			
				// The same role panel call serves both messages: true for the hide message, false
				// for the show message.
				_DisplayGround._LeftTopController.HideRolePanel(true);
				break;
			
			case (int)MsgType.Trd_RolePanel_Show:
			
				_DisplayGround._LeftTopController.HideRolePanel(false);
				break;
			
			case (int)MsgType.Trd_DestoryBought://取消团购
			
				break;
			
			case (int)MsgType.Trd_ShowFunction:
			
				break;
			
			case (int)MsgType.Trd_OthersTip:
			
				break;
			
			case (int)MsgType.InterMsgType_LevelUp://升级

				_DisplayGround._LeftTopController.RebornlevelUp();
				break;

			case (int)MsgType.Interface_HideGameInst://隐藏游戏说明界面
				
				// Open-once guard. When GameInstPanel is already set, the message does nothing.
				if(GameInstPanel == null)
				{
					// PanelOut(true) is the first step of almost every open case and also the
					// whole body of many close cases. The new panel therefore starts from the
					// state PanelOut leaves.
					PanelOut(true);
					// JiaZai is switched on just before an asynchronous load in most open cases.
					// The synchronous task panel load switches it off again right after
					// instantiating, which ties it to the time a panel is pending.
					JiaZai.SetActive(true);
					SecPanel = true;

					// The third argument is the only data from this message that goes with the
					// load request. It is null here, while other cases pass param, param.param or
					// param.msgDirection.
					loadAssetBundle("gameinstructionpanel",new AssetInfo.loadAssetBundleComplete(loadGameInst),null);
				}
				break;
			
			case (int)MsgType.Intreface_GameInstToTeachPanel://游戏说明界面转教学界面
				
				// The panel is closed here as well as inside the chained open case, which calls
				// PanelOut again only if newPlayerTipsPanel is null.
				PanelOut(true);	
			
				// A fresh Msgparam carries only msgType, so msgDirection and param keep their
				// default values in the recursive call.
				InterSource.Msgparam teachParam = new InterSource.Msgparam();
				teachParam.msgType = (int)MsgType.Interface_OpenNewPlayerTips;
				uiToui(teachParam);				
				
				break;
			
			case (int)MsgType.Interface_OpenNewPlayerTips://开启成长指引
				
				if(newPlayerTipsPanel == null)
				{
					PanelOut(true);
					JiaZai.SetActive(true);
					SecPanel = true;

					loadAssetBundle("newplayertips",new AssetInfo.loadAssetBundleComplete(loadNewPlayerTips),null);
				}
				break;
			
			case (int)MsgType.Interface_OpenDieExp://死亡开启经验条
			
				// The death experience bar is shown after closing the current panel. SetActive is
				// skipped if the bar is already active.
				PanelOut(true);
			
				if(!DieExp.activeSelf)
				{
					DieExp.SetActive(true);
				}					
				break;
				
			case (int)MsgType.Interface_HiddenBody://隐藏角色
				
				break;
			
			case (int)MsgType.Interface_ShowBody://显示角色
				
				break;
							
			case (int)MsgType.Interface_ShowPage4://显示TAB-装备-2014.05.07			
			
				// Frame numbers for this panel. In many open cases width exceeds innerBGWidth by
				// 50, and innerBGLeftX is about minus half of innerBGWidth. Here 1113 − 1063 = 50,
				// and −531 is about −1063/2 = −531.5.
				if( equipPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = -7;
					_BGController.width = 1113;
					_BGController.height = 680;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -531;
					_BGController.innerBGTopY = 269;
					_BGController.innerBGWidth = 1063;
					_BGController.innerBGHeight = 608;
					// In each case here the geometry fields are assigned before ShowBG runs. Where
					// ChangeInnerBG is used, it comes after ShowBG. Keep that order when adding a
					// panel.
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				// The equipment loader receives the raw param.param payload, not the whole
				// message.
				loadAssetBundle("equippanel",new AssetInfo.loadAssetBundleComplete(loadEQUIP),param.param);
				}					
				break;
			
			case (int)MsgType.Interface_ClosePage4://关闭TAB-装备
			
				PanelOut(true);
			
				// After the tab is closed, any open item selection object is destroyed as well.
				// Unity defers Destroy to the end of the frame.
				if(SelectItemPanelObj != null)
				{
					Destroy(SelectItemPanelObj);	
				}		
				break;
			
			case (int)MsgType.Interface_OpenEquipPanel://打开装备界面
			
				// Both the panel object and its EquipPanelObj controller must exist before SellRep
				// is called. Otherwise the message is ignored.
				if(equipPanel != null && EquipPanelObj != null)	
				{
					EquipPanelObj.SellRep();
				}			
				break;
			
			case (int)MsgType.Interface_ShowPage10://显示TAB-熔炼
			
				if( smelterPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1115;
					_BGController.height = 681;
					_BGController.innerToTop = 126;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 214;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 547;
					// SetInnerBG is called only in some open cases, with 0 here. The daily panel
					// is the one case that passes 65.
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				// The smelter loader is given the whole Msgparam, so it can read msgDirection and
				// param together.
				loadAssetBundle("smelterbar",new AssetInfo.loadAssetBundleComplete(loadSmelter),param);
				}					
				break;
			
			case (int)MsgType.Interface_ClosePage10://关闭
			
				PanelOut(true);		
				break;
			
			case (int)MsgType.Interface_ShowPage11://显示TAB-角色-2014.05.07
			
				if( attributePanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = -5;
					_BGController.width = 1113;
					_BGController.height = 675;
					_BGController.innerToTop = 108;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 215;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 548;									
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("attributepanel",new AssetInfo.loadAssetBundleComplete(loadROLE),null);
				}					
				break;
			
			case (int)MsgType.Interface_Closetab611://关闭TAB-角色
			
				PanelOut(true);		
				break;
			case (int)MsgType.Interface_ShowPage27://显示TAB-勋章-2014.09.25
			
				if(medalPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = -5;
					_BGController.width = 1113;
					_BGController.height = 675;
					_BGController.innerToTop = 108;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 215;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 548;									
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("medalpanel",new AssetInfo.loadAssetBundleComplete(loadMEDAL),null);
				}					
				break;
			
			case (int)MsgType.Interface_Closetab627://关闭TAB-勋章
			
				PanelOut(true);		
				break;
			
			case (int)MsgType.Interface_OpenRevivalPanel://开启复活界面
				
				// The revival case has no open-once guard. Any existing revival panel is destroyed
				// and assets are unloaded, then a fresh one is always loaded. A repeated death
				// message therefore replaces the panel instead of being ignored.
				_GameCameraEffect.enabled = true;
				// SecPanel is set false here, unlike most panel loads.
				SecPanel = false;
				if(RevivalPanel != null)
				{
					Destroy(RevivalPanel);
					RevivalPanel = null;
					Resources.UnloadUnusedAssets();
				}
				loadAssetBundle("revivalpanel",new AssetInfo.loadAssetBundleComplete(loadRevival),null);
				
				break;
			
			case (int)MsgType.Interface_CloseRevivalPanel://关闭复活界面
				
				// Closing the revival panel turns the camera effect off, clears the killer name
				// and the death flag, and restores input and rendering.
				_GameCameraEffect.enabled = false;
				WhoKillMe = string.Empty;
				if(RevivalPanel != null)
				{
					Destroy(RevivalPanel);
					RevivalPanel = null;
					Resources.UnloadUnusedAssets();
				}
				IsDie = false;
				// 1 << 9 is 512, a mask with only layer 9 set. After revival the UI camera takes
				// events only from layer 9 and the camera draws only layer 9.
				_UICamera.eventReceiverMask = (1 << 9);
				_Camera.cullingMask = (1 << 9);
				// The death experience bar is moved to layer 9 so it stays within the masks set on
				// the two lines above.
				DieExp.layer = 9;
				break;	

			case (int)MsgType.Interface_ShowPage5://显示TAB-技能-2014.05.07
			
		
				if(skillPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = -5;
					_BGController.width = 1136;
					_BGController.height = 700;	
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -543;
					_BGController.innerBGTopY = 281;
					_BGController.innerBGWidth = 1086;
					_BGController.innerBGHeight = 628;	
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
				
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("skillpanel",new AssetInfo.loadAssetBundleComplete(loadSKILL),null);
				}					
				break;
			
			case (int)MsgType.Interface_Closetab6212://关闭TAB-技能
			
				PanelOut(true);		
				break;
			
			case (int)MsgType.Interface_Closetab773://关闭TAB-骑宠
			
				PanelOut(true);		
				break;

			case (int)MsgType.Interface_ShowPage33://显示TAB-翅膀-2014.05.07
			
				if(wingPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -5;
					_BGController.width = 1136;
					_BGController.height = 690;	
					_BGController.innerToTop = 1000;
					_BGController.innerBGLeftX = 0;
					_BGController.innerBGTopY = 0;
					_BGController.innerBGWidth = 0;
					_BGController.innerBGHeight = 0;
					_BGController.ShowBG(true,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
				
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("wingpanel",new AssetInfo.loadAssetBundleComplete(loadWING),null);
				}				
				break;
			
			case (int)MsgType.Interface_Closetab636://关闭TAB-翅膀
			
				PanelOut(true);		
				break;
			
			case (int)MsgType.MS_MOUNT_RIDE:
			
				// Riding sends a request through the shared client with fixed arguments. No panel
				// is opened here.
				Global.mInterClient.IconTalk("MountSystem","","100");
				break;
			
			case (int)MsgType.Interface_Closetab676://马系统关闭界面
			
				PanelOut(true);
				break;

			case (int)MsgType.Interface_ShowPage16://行会界面
			
				if(guildPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1115;
					_BGController.height = 668;
					_BGController.innerToTop = 110;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 224;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 550;
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("guildpanel",new AssetInfo.loadAssetBundleComplete(loadGUILD),param.param);
				}					
				break;
			
			case (int)MsgType.Interface_ClosePage16://关闭TAB-行会
				PanelOut(true);		
				break;

			case (int)MsgType.Interface_ShowPage2://显示TAB-好友-2014.05.07
				
				if( friendsPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 575;
					_BGController.height = 668;
					_BGController.innerToTop = 110;
					_BGController.innerBGLeftX = -262;
					_BGController.innerBGTopY = 224;
					_BGController.innerBGWidth = 525;
					_BGController.innerBGHeight = 550;
				
					_BGController.SetInnerBG(0);
					// The friends window starts 287 units right of the right anchor, at z −50. For
					// example, with the anchor at x 640 it starts at 927.
					Windows_BG.transform.localPosition = new Vector3(rightAnchor.transform.localPosition.x + 287.0f, 0, -50);
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					// The window slides in local space to 287 left of the anchor, over one second
					// with an ease-out-back curve. That is a 574 unit move, so with the anchor at
					// 640 it ends at 353.
					iTween.MoveTo(Windows_BG.gameObject, iTween.Hash(
					"position", new Vector3(rightAnchor.transform.localPosition.x - 287.0f, 0, -50),
					"time", 1.0f,
					"EaseType", iTween.EaseType.easeOutBack,
												"islocal",true));	
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("friendspanel",new AssetInfo.loadAssetBundleComplete(loadFRIEND),null);
				}					
				break;
			
			case (int)MsgType.Interface_ClosePage2://关闭TAB-好友
			
				PanelOut(true);		
				break;
			
			case (int)MsgType.Interface_Closetab514://更新好友界面
				
				// param.param must be a string here. Any other type makes the cast throw.
				Global.mInterClient.FriendChange((string)param.param,100);		
				break;		
			
			case (int)MsgType.Interface_ShowPage7://显示人物属性界面-2014.05.07
			
				if(PlayerPropertyPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -5;
					_BGController.width = 800;
					_BGController.height = 675;	
					_BGController.innerToTop = 1000;
					_BGController.innerBGLeftX = 0;
					_BGController.innerBGTopY = 0;
					_BGController.innerBGWidth = 0;
					_BGController.innerBGHeight = 0;
					_BGController.ShowBG(true,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
				
					JiaZai.SetActive(true);
					SecPanel = true;

				// The property loader gets the whole Msgparam.
				loadAssetBundle("otherplayerproperty",new AssetInfo.loadAssetBundleComplete(loadPlayerProperty),param);
					
					// If the temporary hint panel exists, its depth is pushed back with SetDepth
					// so the new property panel is not covered.
					if(hdtsPanel != null)
					{
						SetDepth(hdtsPanel,-1000,1);
					}
				}				
				break;
			
			case (int)MsgType.Interface_CloseTab73://关闭人物属性界面
				
				// Nothing happens unless the property panel exists. The optional string in
				// param.param can request a follow-up panel after closing.
				if(PlayerPropertyPanel != null)
				{
					PanelOut(true);
					if(param.param != null)
					{
						string parm = param.param as string;
						// The marker text triggers a reopen of the imperial hegemony panel. The
						// tab number comes from the part before the first underscore. For example,
						// "3_OpenIHAfterClose" splits to "3", so type becomes 3.
						if(parm.Contains("OpenIHAfterClose"))
						{
							// Without an underscore, type stays 0. int.TryParse also writes 0 when
							// the leading part is not a number.
							int type = 0;
							if(parm.Contains("_"))
							{
								int.TryParse(parm.Split('_')[0], out type);
							}
							// The incoming Msgparam is reused and changed in place, so the
							// caller's object now holds the hegemony message type and the parsed
							// direction. The hegemony case passes msgDirection to its loader.
							param.msgType = (int)MsgType.Interface_OpenImperialHegemony;
							param.msgDirection = type;
							uiToui(param);
						}
					}
					else
					{
					}
				}
				break;
			
			case (int)MsgType.Interface_ShowPage15://显示TAB-组队-2014.05.07组队
			
				if( teamPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1115;
					_BGController.height = 668;
					_BGController.innerToTop = 110;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 224;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 550;					
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("teampanel",new AssetInfo.loadAssetBundleComplete(loadTEAM),null);
				}				
				break;
			
			case (int)MsgType.Interface_ClosePage15://关闭页面15
				
				PanelOut(true);		
				break;
			
			case (int)MsgType.Interface_Closetab256://关闭TAB-组队
			
				
				// Quick team request. param.param must be a string.
				Global.mInterClient.FastTeam((string)param.param);			
				break;
			
			case (int)MsgType.Interface_OpenTeamInvite://打开页面15-组队邀请
				
				break;
			
			case (int)MsgType.Interface_CloseTeamInvite://关闭页面15-组队邀请
				
				// Team invite and team request windows are not managed by PanelOut. Each is
				// destroyed directly, its field nulled, its open flag cleared and unused assets
				// unloaded.
				if(teaminvitePanel != null)
				{
					Destroy(teaminvitePanel);
					teaminvitePanel = null;
					TeamInviteopenFlag = false;
					
					Resources.UnloadUnusedAssets();
				}					
				break;
			
			case (int)MsgType.Interface_CloseTeamReq://关闭页面15-组队请求
				
				if(teamreqPanel != null)
				{
					Destroy(teamreqPanel);
					teamreqPanel = null;
					TeamReqopenFlag = false;
					
					Resources.UnloadUnusedAssets();
				}					
				break;
			
			case (int)MsgType.Interface_ShowPage8://显示TAB-排行
				
				
				if(rankingPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1113;
					_BGController.height = 669;
					_BGController.innerToTop = 104;
					_BGController.innerBGLeftX = -531;
					_BGController.innerBGTopY = 230;
					_BGController.innerBGWidth = 1063;
					_BGController.innerBGHeight = 557;					
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
				
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("rankingpanel",new AssetInfo.loadAssetBundleComplete(loadRANK),null);
				}
				break;
			
			case (int)MsgType.Interface_ClosePage8://关闭页面8-排行
				
				PanelOut(true);		
				break;

			case (int)MsgType.Interface_OpenVIP://打开VIP界面
				if(VIPPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1013;
					_BGController.height = 606;
					_BGController.innerToTop = 110;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 224;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 550;
					_BGController.ShowBG(true,false,false,0);
					
					JiaZai.SetActive(true);
					SecPanel = true;

					// The VIP loader receives msgDirection. The matching close case later reads
					// the panel's mFromID.
					loadAssetBundle("vippanel",new AssetInfo.loadAssetBundleComplete(loadVIP),param.msgDirection);
				}				
				break;
			
			case (int)MsgType.Interface_CloseVIP://关闭VIP界面
				
				if(VIPPanel != null)
				{
					// Closing depends on where the panel was opened from. 0 reopens the shop list,
					// 1 returns to the activity list, and any other value closes it.
					VIP vip = VIPPanel.GetComponent<VIP>();
					switch(vip.mFromID)
					{
					case 0:
						Global.mInterClient.VcoinShopList(0,0);	
						break;
					case 1:
						littleMap.Activity_HuoDong();
						break;
					default:
						// PanelOut runs only while VIP is still the current UIPanelState. If
						// another panel has become current, this close message changes nothing.
						if(UIPanelState == VIP)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}				
				break;
			case (int)MsgType.Interface_OpenPlatformChong://开启-平台充值界面-2014.09.25
				
				if(BMPPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 706;
					_BGController.innerToTop = 127;
					_BGController.innerBGLeftX = -531;
					_BGController.innerBGTopY = 290;
					_BGController.innerBGWidth = 1057;
					_BGController.innerBGHeight = 628;					
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("bmppanel",new AssetInfo.loadAssetBundleComplete(loadBMP),null);
				}					
				break;
			
			case (int)MsgType.Interface_ClosePlatformChong://关闭-平台充值界面
				PanelOut(true);		
				break;
			case (int)MsgType.Interface_ChangeLeader:
				// The ghost name is refreshed only while a target is selected, pairing the main
				// character with that target.
				if(DisplayMap.mTarget != null)
				{
					DisplayMap.SetGhostName(Global.mInterClient.mMainCharacter, DisplayMap.mTarget);
				}
				break;
			
			case (int)MsgType.Interface_ShowPage14://显示TAB-精灵-2014.05.07
				
				if(spiritPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = -5;
					_BGController.width = 1136;
					_BGController.height = 700;	
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -543;
					_BGController.innerBGTopY = 281;
					_BGController.innerBGWidth = 1086;
					_BGController.innerBGHeight = 628;			
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("spiritpanel",new AssetInfo.loadAssetBundleComplete(loadSPIRIT),null);
				}					
				break;
			
			case (int)MsgType.Interface_ClosePage14://关闭TAB-精灵
				PanelOut(true);		
				break;
			case (int)MsgType.Interface_CloseSpiritCalc://关闭TAB-精灵-逻辑计算页面
				PanelOut(true);		
				break;
			case (int)MsgType.Interface_OpenFuLiChouJiang://打开福利抽奖界面
				if(FuFeiChouJiangPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1280;
					_BGController.height = 700;
					_BGController.innerToTop = 74;
					_BGController.innerBGLeftX = -610;
					_BGController.innerBGTopY = 267;
					_BGController.innerBGWidth = 1220;
					_BGController.innerBGHeight = 610;	
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("fufeichoujiangpanel",new AssetInfo.loadAssetBundleComplete(loadFuFeiCHOUJIANG),null);
				}				
				break;
			
			case (int)MsgType.Interface_CloseFuLiChouJiang://关闭福利抽奖界面
				
				if(FuFeiChouJiangPanel != null)
				{
					// Closing is a two-step back. If the draw plane is showing, the whole panel
					// closes. Otherwise the controller goes back to its bonus view and the panel
					// stays open.
					FuFeiChouJiangPanel _FuFeiChouJiang = FuFeiChouJiangPanel.GetComponent<FuFeiChouJiangPanel>();
					
					if(_FuFeiChouJiang.mChouJiangPlane != null && _FuFeiChouJiang.mChouJiangPlane.activeSelf)
					{
						PanelOut(true);
					}
					else
					{
						_FuFeiChouJiang.BackToBonusPanel();			
					}					
				}				
				break;



            case (int)MsgType.Interface_OpenNewChouJiang://打开新抽奖界面
                if (ChouJiangPanel == null)
                {
                    PanelOut(true);
                    _BGController.center_x = 0;
                    _BGController.center_y = 0;
                    _BGController.width = 1280;
                    _BGController.height = 700;
                    _BGController.innerToTop = 74;
                    _BGController.innerBGLeftX = -610;
                    _BGController.innerBGTopY = 267;
                    _BGController.innerBGWidth = 1220;
                    _BGController.innerBGHeight = 610;
                    _BGController.SetInnerBG(0);
                    _BGController.ShowBG(false, false, false, 0);

                    _BGController.ChangeInnerBG("1-8-BG_0");

                    JiaZai.SetActive(true);
                    SecPanel = true;

                    loadAssetBundle("choujiangpanel", new AssetInfo.loadAssetBundleComplete(loadCHOUJIANG), null);
                }
                break;

            case (int)MsgType.Interface_OpenRMBTopDreamsRanking://打开-元宝榜-玩家排行榜-界面4017
                if (RMBRankingPanel == null)
                {
                    PanelOut(true);
                    _BGController.center_x = 0;
                    _BGController.center_y = 0;
                    _BGController.width = 1280;
                    _BGController.height = 700;
                    _BGController.innerToTop = 74;
                    _BGController.innerBGLeftX = -610;
                    _BGController.innerBGTopY = 267;
                    _BGController.innerBGWidth = 1220;
                    _BGController.innerBGHeight = 610;
                    _BGController.SetInnerBG(0);
                    _BGController.ShowBG(false, false, false, 0);

                    _BGController.ChangeInnerBG("1-8-BG_0");

                    JiaZai.SetActive(true);
                    SecPanel = true;

				loadAssetBundle("rmbrankingpanel",new AssetInfo.loadAssetBundleComplete(loadRMBRankingPanel),null);
                }
                break;

            case (int)MsgType.Interface_OpenIWantToBeStronger:
                if (RMBRankingPanel == null)
                {
                    PanelOut(true);
                    _BGController.center_x = 0;
                    _BGController.center_y = 0;
                    _BGController.width = 1200;
                    _BGController.height = 700;
                    _BGController.innerToTop = 74;
                    _BGController.innerBGLeftX = -580;
                    _BGController.innerBGTopY = 267;
                    _BGController.innerBGWidth = 1150;
                    _BGController.innerBGHeight = 610;
                    _BGController.SetInnerBG(0);
                    _BGController.ShowBG(false, false, false, 0);

                    _BGController.ChangeInnerBG("1-8-BG_0");

                    JiaZai.SetActive(true);
                    SecPanel = true;

				// Same frame and loading sequence as the ranking layout, with a narrower 1200
				// frame and a 1150 inner area. 1200 − 1150 = 50, and −580 is about −1150/2.
				loadAssetBundle("iwantbestrong",new AssetInfo.loadAssetBundleComplete(loadIWantBeStrong),null);
                }
                break;

            case (int)MsgType.Interface_CloseIWantToBeStronger:
                PanelOut(true);
                break;
			case (int)MsgType.Interface_OpenKFYL://打开开服有礼界面-2014.9.24-
				if(kfylPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1122;
					_BGController.height = 702;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 284;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 625;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				// The gift panel loaders from here on receive msgDirection. Each matching close
				// case reads the controller's mFromID.
				loadAssetBundle("kfyl",new AssetInfo.loadAssetBundleComplete(loadKFYL),param.msgDirection);
				}				
				break;
			
			case (int)MsgType.Interface_CloseKFYL://关闭开服有礼界面
				
				if(kfylPanel != null)
				{
					// Only the default branch exists, so closing always goes through the
					// UIPanelState check.
					KFYL tmpController = kfylPanel.GetComponent<KFYL>();
					switch(tmpController.mFromID)
					{
					default:
						if(UIPanelState == KFYL)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}
				else
				{
					
				}
				break;			

			case (int)MsgType.Interface_OpenTHLB://打开特惠礼包界面-2014.9.24
				if(thlbPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1180;
					_BGController.height = 682;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -558;
					_BGController.innerBGTopY = 272;
					_BGController.innerBGWidth = 1124;
					_BGController.innerBGHeight = 600;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("tehuilibao",new AssetInfo.loadAssetBundleComplete(loadTHLB),param.msgDirection);
				}					
				break;
			
			case (int)MsgType.Interface_CloseTHLB://关闭特惠礼包界面
				
				if(thlbPanel != null)
				{
					TeHui tmpController = thlbPanel.GetComponent<TeHui>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_HuoDong();
						break;
					default:
						if(UIPanelState == THLB)
						{
							PanelOut(true);			
						}
						break;
					}						
				}
				else
				{
				
				}
				break;
			
			case (int)MsgType.Interface_OpenZJJN:
				if(zjjnPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 697;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 284;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 625;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("zjjn",new AssetInfo.loadAssetBundleComplete(loadZJJN),param.msgDirection);
				}				
				break;
			
			case (int)MsgType.Interface_CloseZJJN:
				
				if(zjjnPanel != null)
				{
					ZJJN tmpController = zjjnPanel.GetComponent<ZJJN>();
					switch(tmpController.mFromID)
					{
					case 1:
						littleMap.Activity_HuoDong();
						break;
					case 2:
						// Source 2 sends the player back to the skill tab with a fresh message
						// carrying only the skill page type.
						InterSource.Msgparam skillParam = new InterSource.Msgparam();
						skillParam.msgType = (int)MsgType.Interface_ShowPage5;
						uiToui(skillParam);
						break;
					default:
						if(UIPanelState == ZJJN)
						{
							PanelOut(true);			
						}
						break;
					}
				}
				break;
			
			case (int)MsgType.Interface_OpenZZHY://打开至尊会员界面-2014.9.24
				if(zzhyPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 697;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 284;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 625;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("zzhy",new AssetInfo.loadAssetBundleComplete(loadZZHY),param.msgDirection);
				}					
				break;
			
			case (int)MsgType.Interface_CloseZZHY://关闭至尊会员界面
				
				if(zzhyPanel != null)
				{
					ZZHY tmpController = zzhyPanel.GetComponent<ZZHY>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_HuoDong();
						break;
					default:
						if(UIPanelState == ZZHY)
						{
							PanelOut(true);			
						}
						break;
					}
					
				}
				else
				{
					
				}
				break;

			
			case (int)MsgType.Interface_OpenZGBQ://打开尊贵白拳界面-2014.9.25
				if(zgbqPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 697;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 284;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 625;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("zgbq",new AssetInfo.loadAssetBundleComplete(loadZGBQ),param.msgDirection);
				}					
				break;
			
			case (int)MsgType.Interface_CloseZGBQ://关闭尊贵白拳界面
				
				if(zgbqPanel != null)
				{
					ZGBQ tmpController = zgbqPanel.GetComponent<ZGBQ>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_HuoDong();
						break;
					default:
						if(UIPanelState == ZGBQ)
						{
							PanelOut(true);			
						}
						break;
					}
					
				}
				else
				{		
				}
				break;

			
			case (int)MsgType.Interface_OpenQWFW://打开全网防护界面-2014.9.24
				if(qwfwPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 697;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 284;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 625;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("qwfw",new AssetInfo.loadAssetBundleComplete(loadQWFW),param.msgDirection);
				}					
				break;
			
			case (int)MsgType.Interface_CloseQWFW://关闭全网防护界面
				
				if(qwfwPanel != null)
				{
					QWFW tmpController = qwfwPanel.GetComponent<QWFW>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_HuoDong();
						break;
					default:
						if(UIPanelState == QWFW)
						{
							PanelOut(true);			
						}
						break;
					}
					
				}
				else
				{
					
				}
				break;

			
			case (int)MsgType.Interface_OpenQHLB://打开七海礼包界面-2014.9.24
				if(qhlbPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 697;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 284;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 625;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("qhlb",new AssetInfo.loadAssetBundleComplete(loadQHLB),param.msgDirection);
				}					
				break;
			
			case (int)MsgType.Interface_CloseQHLB://关闭七海礼包界面
				
				if(qhlbPanel != null)
				{
					QHLB tmpController = qhlbPanel.GetComponent<QHLB>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_HuoDong();
						break;
					default:
						if(UIPanelState == QHLB)
						{
							PanelOut(true);			
						}
						break;
					}
					
				}
				else
				{
					
				}
				break;
			case (int)MsgType.Interface_OpenEveryActivityTips://开启每日活动提示-2014.9.25
				
				if(activityTipsPanel == null)
				{
					// Tips use their own bookkeeping. TipsPanelState is set to the tip's constant,
					// the same constant is appended to TipsNum, and then SetTipsPanel builds it
					// from param.param. Every tips open case keeps this order.
					TipsPanelState = ACTIPS;
					TipsNum.Add(ACTIPS);
					SetTipsPanel(param.param);
				}				
				
				break;
			
			case (int)MsgType.Interface_CloseEveryActivityTips://关闭每日活动提示-2014.9.25
				// An optional bool in param.param decides whether the tip is destroyed. Null keeps
				// true, and a non-bool payload makes the unboxing throw.
				if(param.param != null)
					isDestroy = (bool)param.param;
				ClosePanel(ACTIPS,isDestroy);
				// The chat side flag for a showing activity tip is cleared whether or not a tip
				// was open.
				_ChatMessage.isShowingActTip = false;
				break;
			
			
			case (int)MsgType.Interface_OpenActivateTips://开启符文tips
				
				// Acts as a toggle. The first message opens the rune tip, and a second one while
				// it exists closes and destroys it.
				if(activateTipsPanel == null)
				{
					TipsPanelState = AVATIPS;
					TipsNum.Add(AVATIPS);
					SetTipsPanel(param.param);
				}
				else
				{
					ClosePanel(AVATIPS,true);
				}
				
				break;
			
			
			case (int)MsgType.Interface_CloseActivateTips://关闭符文tips
				
				ClosePanel(AVATIPS,isDestroy);		
				
				break;
			
			
			case (int)MsgType.Interface_OpenEquipTips://装备tips
				
				// When the equipment tip already exists, its content is first replaced with the
				// new payload and then ClosePanel(EQTIPS, true) runs, in that order.
				if(equipTipsPanel == null)
				{
					TipsPanelState = EQTIPS;
					TipsNum.Add(EQTIPS);
					SetTipsPanel(param.param);
				}
				else
				{
					EquipTips equipTips = equipTipsPanel.GetComponent<EquipTips>();
					equipTips.ShowEquipTips(param.param);
					ClosePanel(EQTIPS,true);
				}
							
				break;
			
			case (int)MsgType.Interface_CloseEquipTips:
			
				ClosePanel(EQTIPS,isDestroy);			
				break;
			
			case (int)MsgType.Interface_OpenTaskTips:
			
					// There is no existence check here. Every task tip message appends TSTIPS to
					// TipsNum again and builds another tip.
					TipsPanelState = TSTIPS;
					TipsNum.Add(TSTIPS);
					SetTipsPanel(param.param);
				break;
			
			case (int)MsgType.Interface_CloseTaskTips:
			
				ClosePanel(TSTIPS,isDestroy);			
				break;		

			case (int)MsgType.Interface_OpenChangeOperateTips:
				// While the special new-function tip exists, this message is dropped.
				if(mNewFunctionTipsSpecial != null)
				{
					return;
				}
				// An open change-item tip is first dismissed through its click handler before the
				// new one is registered.
				if(changItemTipsPanel != null)
				{
					ChangItemTips changeItemTips = changItemTipsPanel.GetComponent<ChangItemTips>();
					changeItemTips.ChangeItem_Click();
				}
					TipsPanelState = CITIPS;
					TipsNum.Add(CITIPS);
					// Unlike the other tips cases, SetTipsPanel gets the whole Msgparam here, not
					// param.param.
					SetTipsPanel(param);
				break;
			case (int)MsgType.Interface_CloseChangeOperateTips:
			
				ClosePanel(CITIPS,isDestroy);			
				break;
			case (int)MsgType.Interface_OpenVipAlertTips:
			
				if(vipalertPanel == null)
				{
					TipsPanelState = VIPALERT;
					TipsNum.Add(VIPALERT);
					SetTipsPanel(param.param);
				}					
				break;
			case (int)MsgType.Interface_CloseVipAlertTips:
			
				ClosePanel(VIPALERT,isDestroy);			
				break;
			case (int)MsgType.Interface_OpenTempToption:
			
				// The temporary hint is replaced, not stacked. An existing one is closed using the
				// current isDestroy, true by default, before the new one is built.
				if(hdtsPanel != null)
				{
					ClosePanel(HDTSMSG,isDestroy);		
				}
			
				TipsPanelState = HDTSMSG;
				TipsNum.Add(HDTSMSG);
				SetTipsPanel(param.param);					
				break;
			case (int)MsgType.Interface_CloseTempToption:
				
				ClosePanel(HDTSMSG,isDestroy);			
				break;

			case (int)MsgType.Interface_CloseZhuanSheng:
				// The rebirth success panel is always closed with destroy set true.
				ClosePanel(ZHUANSHENSUCESS,true);
				break;
			
			case (int)MsgType.Interface_OpenNpcAreaList:
			
				break;
			
			case (int)MsgType.Interface_CloseNpcAreaList:
			
				break;
			
			case (int)MsgType.Interface_OpenTesewanfa://打开特色玩法界面
				
				// Only directions 0 and 2 open this panel. Other values do nothing.
				if(param.msgDirection == 0 || param.msgDirection == 2 ) 
				{
					JiaZai.SetActive(true);
					SecPanel = false;
					// param.param must be a boxed int. Any other payload throws.
					TeseOrBoss = (int)param.param;	//1 特色玩法 2Boss
				// The XML coroutine starts first and runs to its first yield. The bundle is then
				// requested, so both loads are in flight together and this code does not fix which
				// finishes first.
				StartCoroutine(loadTesewanfaXml());
				loadAssetBundle("tesewanfapanel",new AssetInfo.loadAssetBundleComplete(loadTesewanfaPanel),param.msgDirection);				
				}

				break;
			
			case (int)MsgType.Interface_CloseTesewanfa://关闭特色玩法界面
				
				if(tesewanfaPanel != null)
				{
					// Teardown also resets TesewanfaReady to 0 and forces a garbage collection
					// after unloading unused assets.
					Destroy(tesewanfaPanel);
					tesewanfaPanel = null;
					TesewanfaPanelopenFlag = false;
					TesewanfaReady = 0;
					Resources.UnloadUnusedAssets();	
					System.GC.Collect();
				}					
				break;
			
			case (int)MsgType.Interface_OpenBOSS://打开Boss界面
				
				if( BOSSPanel == null)
				{	
					PanelOut(true);						
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1115;
					_BGController.height = 668;
					_BGController.innerToTop = 114;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 220;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 546;
					_BGController.ShowBG(false,false,false,0);					
					_BGController.ChangeInnerBG("1-8-BG_0");					
					JiaZai.SetActive(true);
					SecPanel = true;
					// The boss view reuses the tesewanfapanel bundle but with the boss loader and
					// loadBossXml, and it also requires an int in param.param.
					TeseOrBoss = (int)param.param;	//1 特色玩法 2Boss
					StartCoroutine(loadBossXml());
					loadAssetBundle("tesewanfapanel",new AssetInfo.loadAssetBundleComplete(loadBossPanel),param.msgDirection);
				}	
				break;
			
			case (int)MsgType.Interface_Closetab4176://关闭Boss界面
				
				if(BOSSPanel != null)
				{
					// The boss panel carries a TesewanfaPanel controller. Only the default branch
					// exists, so closing needs UIPanelState to be BOSSITEM.
					TesewanfaPanel tmpController = BOSSPanel.GetComponent<TesewanfaPanel>();
					switch(tmpController.mFromID)
					{
					
					default:
						if(UIPanelState == BOSSITEM)
						{
							PanelOut(true);			
						}
						break;
					}
					
				}
				else
				{
					
				}
				break;

			case (int)MsgType.Interface_OpenSevenDay://打开-七天百变-
				if(sevendayPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1146;
					_BGController.height = 676;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -548;
					_BGController.innerBGTopY = 273;
					_BGController.innerBGWidth = 1096;
					_BGController.innerBGHeight = 604;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("7daypanel",new AssetInfo.loadAssetBundleComplete(loadSEVENDAY),param.msgDirection);
				}
				
				break;

			case (int)MsgType.Interface_CloseSevenDay://关闭-七天百变界面
				
				if(sevendayPanel != null)
				{
					// Source 0 returns to the welfare list. Any other value closes only while
					// SEVENDAY is current.
					SevenDay tmpController = sevendayPanel.GetComponent<SevenDay>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_FuLi();
						break;					
					default:
						if(UIPanelState == SEVENDAY)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}
				else
				{
					
				}
				break;

			
			case (int)MsgType.Interface_OpenSevenDayCz://打开-七天百变-充值界面
				if(CzJlPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1146;
					_BGController.height = 676;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -548;
					_BGController.innerBGTopY = 273;
					_BGController.innerBGWidth = 1096;
					_BGController.innerBGHeight = 604;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				// The recharge reward loader gets the whole Msgparam.
				loadAssetBundle("czjianglipanel",new AssetInfo.loadAssetBundleComplete(loadCzJl),param);
				}				
				break;
			
			case (int)MsgType.Interface_CloseSevenDayCz://关闭-七天百变-充值界面
				
				if(CzJlPanel != null)
				{
					SevenDayCz tmpController = CzJlPanel.GetComponent<SevenDayCz>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_HuoDong();
						break;
					case 1:
						// Source 1 reuses this Msgparam, switching msgType to the platform
						// recharge page. Its msgDirection and param carry over into the recursive
						// call.
						param.msgType = (int)MsgType.Interface_OpenPlatformChong;
						uiToui(param);
						break;
					default:
						if(UIPanelState == CZJL)
						{
							PanelOut(true);			
						}
						break;
					}
					
				}
				else
				{
					
				}
				break;
			
			
			case (int)MsgType.Interface_OpenEveday://打开-每日-
				if(everydayPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 670;
					_BGController.innerToTop = 124;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 201;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 518;
					// This is the case that passes 65 to SetInnerBG. It also leaves SecPanel as it
					// was.
					_BGController.SetInnerBG(65);
					_BGController.ShowBG(false,false,false,0);
					
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);

				loadAssetBundle("signinpanel",new AssetInfo.loadAssetBundleComplete(loadEVERYDAY),param.msgDirection);
				}
				
				break;

			case (int)MsgType.Interface_CloseEveday://关闭-每日-界面
				
				// This close case checks the mSignIn controller directly instead of a panel
				// GameObject.
				if(mSignIn != null)
				{
					switch(mSignIn.mFromID)
					{
					case 0:
						littleMap.Activity_FuLi();
						break;					
					default:
						if(UIPanelState == EVERYDAY)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}
				else
				{
					
				}
				break;
			
			
			case (int)MsgType.Interface_OpenFuli://打开-福利-
				// param.param must be a boxed int naming the requested state. While ShowJiHuo is
				// 0, a request for state 1 is dropped.
				if(ShowJiHuo == 0 && (int)param.param == 1)
					return;
				// The panel reloads when it is absent or showing a different state. For example,
				// an open panel in State 2 reloads for a request of 3 and ignores a request of 2.
				if(fuliPanel == null || ( fuliPanel!=null && fuliPanel.GetComponent<Fuli>().State != (int)param.param ) )
				{
					PanelOut(true);												_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1146;
					_BGController.height = 658;
					_BGController.innerToTop = 120;
					_BGController.innerBGLeftX = -548;
					_BGController.innerBGTopY = 208;
					_BGController.innerBGWidth = 1096;
					_BGController.innerBGHeight = 530;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("fulipanel",new AssetInfo.loadAssetBundleComplete(loadFULI),param);
				}
				
				break;

			case (int)MsgType.Interface_CloseFuli://关闭-福利-界面
				if(fuliPanel != null)
				{
					Fuli _fulipanel = fuliPanel.GetComponent<Fuli>();
					switch(_fulipanel.mFromID)
					{
					case 0:
						littleMap.Activity_FuLi();
						break;					
					default:
						if(UIPanelState == FULI)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}
				else
				{
					
				}
				break;
			case (int)MsgType.Interface_OpenGift://打开礼品码
				
				if(JYPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1146;
					_BGController.height = 677;
					_BGController.innerToTop = 70;
					_BGController.innerBGLeftX = -548;
					_BGController.innerBGTopY = 268;
					_BGController.innerBGWidth = 1096;
					_BGController.innerBGHeight = 599;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				// The gift code panel loads with no payload.
				loadAssetBundle("9ugiftpanel",new AssetInfo.loadAssetBundleComplete(loadJY),null);
				}
				break;
			
			case (int)MsgType.Interface_CloseGift://关闭礼品码
				
				PanelOut(true);	
				break;
			
			case (int)MsgType.Interface_OpenSIHUO://打开私火界面
				
				if(SIHUOPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 816;
					_BGController.height = 382;
					_BGController.innerToTop = 65;
					_BGController.innerBGLeftX = -383;
					_BGController.innerBGTopY = 126;
					_BGController.innerBGWidth = 766;
					_BGController.innerBGHeight = 309;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("sihuopanel",new AssetInfo.loadAssetBundleComplete(loadSIHUO),param.param);
				}
				
				break;
			
			case (int)MsgType.Interface_CloseSIHUO://关闭私火界面
				
				// Closing this panel returns to the activity list, but only while SIHUO is the
				// current state.
				if(UIPanelState == SIHUO)
				{
					littleMap.Activity_HuoDong();
				}
				break;

			case (int)MsgType.Interface_OpenJijin://打开-进阶-
				if(jijinPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 687;
					_BGController.innerToTop = 127;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 280;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 616;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("jijinpanel",new AssetInfo.loadAssetBundleComplete(loadJIJIN),param.msgDirection);
				}
				
				
				break;

			case (int)MsgType.Interface_CloseJijin://关闭-进阶-界面
				
				if(jijinPanel != null)
				{
					JiJin jijin = jijinPanel.GetComponent<JiJin>();	
					switch(jijin.mFromID)
					{
					case 0:
						littleMap.Activity_HuoDong();
						break;					
					default:
						if( UIPanelState == JIJIN)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}
				else
				{
					
				}
				break;

			
			case (int)MsgType.Interface_OpenShenQi://打开-神器-
				if(shenqiPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1135;
					_BGController.height = 670;
					_BGController.innerToTop = 110;
					_BGController.innerBGLeftX = -542;
					_BGController.innerBGTopY = 225;
					_BGController.innerBGWidth = 1085;
					_BGController.innerBGHeight = 552;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,0);
					
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("sqsjpanel",new AssetInfo.loadAssetBundleComplete(loadSHENQI),param);
				}
				
				
				break;

			case (int)MsgType.Interface_CloseShenQi://关闭-神器-界面
				
				if(shenqiPanel != null)
				{
					ShenQiShenJia tmpController = shenqiPanel.GetComponent<ShenQiShenJia>();
					switch(tmpController.mFromID)
					{
					// Source 3 returns to the activity list and source 2 reopens the shop list.
					// Any other value closes only while SHENQI is current.
					case 3:
						littleMap.Activity_HuoDong();
						break;	
					case 2:
						Global.mInterClient.VcoinShopList(0,0);
						break;
					default:
						if(UIPanelState == SHENQI)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}
				else
				{
					
				}
				break;

			
			case (int)MsgType.Interface_OpenShouChong://打开-首冲-
				if(shouchongPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 697;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 284;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 625;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("shouchongpanel",new AssetInfo.loadAssetBundleComplete(loadSHOUCHONG),param.msgDirection);
				}
				
				
				break;

			case (int)MsgType.Interface_CloseShouChong://关闭-首冲-界面
				
				if(shouchongPanel != null)
				{
					ShouChong tmpController = shouchongPanel.GetComponent<ShouChong>();	
					switch(tmpController.mFromID)
					{
					default:
						if(UIPanelState == SHOUCHONG)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}
				else
				{
					
				}
				break;
			case (int)MsgType.Interface_OpenRiChang://打开凡神界面
				if(NewRiChangPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1115;
					_BGController.height = 668;
					_BGController.innerToTop = 114;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 220;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 546;
					_BGController.ShowBG(false,false,false,0);
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					SecPanel = true;					
					// This panel is instantiated synchronously from Resources, not from a bundle,
					// and JiaZai is never shown for it.
					GameObject tmpObj = Instantiate(Resources.Load("NewRiChangPanel/NewRiChangPanel",typeof(GameObject))as GameObject) as GameObject;
					Global.UIOpenSound();				
					// The new object is parented under the background frame, with scale reset to
					// one and position to zero so it sits inside the frame just configured.
					tmpObj.transform.parent = this._BGController.transform;									
					tmpObj.transform.localScale = Vector3.one;					
					tmpObj.transform.localPosition = Vector3.zero;					
					// The panel out handler is pointed at this panel. The controller keeps the
					// source id from msgDirection and a back reference to this receiver.
					_GamePanelOut.OutTarget = GamePanelOut.PanelName.QUITNEWRICHANG;					
					NewRiChangPanel = tmpObj.GetComponent<NewRiChang>();
					NewRiChangPanel.mFromID = param.msgDirection;
					NewRiChangPanel._UIMsgReceive = this;	
				}
			
				break;
			case (int)MsgType.Interface_CloseRiChang://关闭凡神界面
				// Source 0 returns to the welfare list. Any other value calls PanelOut directly,
				// without a UIPanelState check.
				switch(NewRiChangPanel.mFromID)
				{
				case 0:
					littleMap.Activity_FuLi();
					break;
				default:
					PanelOut(true);
					break;
				}
				break;
			case (int)MsgType.Interface_HuoHfPay:
				
				break;
			case (int)MsgType.Interface_HuoHfCancel:

				break;
			case (int)MsgType.Interface_OpenChaoZhi:
				if(chaozhiPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1111;
					_BGController.height = 697;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 284;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 625;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("chaozhipanel",new AssetInfo.loadAssetBundleComplete(loadCHAOZHI),param.msgDirection);
				}
			
				break;
			case (int)MsgType.Interface_CloseChaoZhi:
				if(chaozhiPanel != null)
				{
					ChaoZhiHaoLi tmpController = chaozhiPanel.GetComponent<ChaoZhiHaoLi>();	
					switch(tmpController.mFromID)
					{
					default:
						if(UIPanelState == CHAOZHI)
						{
							PanelOut(true);			
						}
						break;						
					}
					
				}
				else
				{
					
				}
				break;
		
			case (int)MsgType.Interface_OpenBONUS://打开抽奖界面
				
				if(bonusPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1067;
					_BGController.height = 706;
					// Only the outer frame is set here. No inner background values or
					// ChangeInnerBG are applied before ShowBG.
					_BGController.ShowBG(true,false,false,0);
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("bonuspanel",new AssetInfo.loadAssetBundleComplete(loadBONUS),null);
				}				
				break;
			
			case (int)MsgType.Interface_CloseBONUS://关闭抽奖界面
				
				if(bonusPanel != null)
				{
					TreasureDig tmpController = bonusPanel.GetComponent<TreasureDig>();
					// Like the paid draw panel, closing from a detail view goes back to the bonus
					// view first. Only a close from the bonus view closes the panel.
					if(tmpController.BonusPanel.activeSelf)
					{
						PanelOut(true);			
					}
					else
					{
						tmpController.BackToBonusPanel();			
					}					
				}			
				break;
			
			case (int)MsgType.Interface_OpenBONUSDEPOT://打开仓库界面
				
				if(bonusdepotPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -7;
					_BGController.width = 1113;
					_BGController.height = 680;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -540;
					_BGController.innerBGTopY = 267;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 608;
					_BGController.ShowBG(false,false,false,0);
					_BGController.ChangeInnerBG("1-8-BG_0");
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("bonusdepotpanel",new AssetInfo.loadAssetBundleComplete(loadBONUSDEPOT),null);
				}
				
				break;
			
			case (int)MsgType.Interface_OpenBONUSRETURN://从仓库界面返回
				
				PanelOut(true);
				// The depot return reopens the bonus panel with a fresh message. It forwards
				// param.param so the bonus panel receives the same payload.
				InterSource.Msgparam bonusParam = new InterSource.Msgparam();
				bonusParam.msgType = (int)MsgType.Interface_OpenBONUS;
				bonusParam.param = param.param;
				uiToui(bonusParam);				
				break;
			
			case (int)MsgType.Interface_OpenBONUSITEM://打开抽奖详细界面
				
				if(BonusItemPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -7;
					_BGController.width = 1113;
					_BGController.height = 680;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -531;
					_BGController.innerBGTopY = 269;
					_BGController.innerBGWidth = 1063;
					_BGController.innerBGHeight = 608;
					_BGController.ShowBG(false,false,false,0);
					_BGController.ChangeInnerBG("1-8-BG_0");
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("bonusitempanel",new AssetInfo.loadAssetBundleComplete(loadBONUSITEM),param.param);
				}
				
				break;
			
			case (int)MsgType.Interface_OpenBONUSRETURN1://从抽奖详细界面返回
				
				PanelOut(true);
				InterSource.Msgparam bonusParam1 = new InterSource.Msgparam();
				bonusParam1.msgType = (int)MsgType.Interface_OpenBONUS;
				bonusParam1.param = param.param;
				uiToui(bonusParam1);					
				break;
			
			case (int)MsgType.Interface_ClosePay://关闭"充值返利"界面-2014.03.14
				
				PanelOut(true);		
				break;
			
			case (int)MsgType.Interface_ClosePayRl://关闭-"充值返利"界面-2014.03.14
				
				PanelOut(true);		
				break;			
			
			case (int)MsgType.Interface_OpenSet://打开"设置-"界面
				if(settingPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1115;
					_BGController.height = 668;
					_BGController.innerToTop = 114;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 220;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 546;
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("settingpanel",new AssetInfo.loadAssetBundleComplete(loadSET),null);
				}
				
				
				break;
			
			case (int)MsgType.Interface_CloseSet://关闭"设置-"界面
				
				PanelOut(true);		
				break;

			case (int)MsgType.Interface_OpenUISet://打开-用户界面设置界面
				
				// The three settings overlays skip PanelOut and the existence check, so they load
				// on top of the current panel. Their close cases destroy them directly.
				JiaZai.SetActive(true);
				SecPanel = true;

				loadAssetBundle("uisettingpanel",new AssetInfo.loadAssetBundleComplete(loadUISettingPanel),null);				
				break;
			
			case (int)MsgType.Interface_Close_UISetPanel://关闭-用户界面设置界面
				
				if(uiSettingPanel != null)
				{
					Destroy(uiSettingPanel);
					uiSettingPanel = null;
					Resources.UnloadUnusedAssets();
				}					
				break;
			
			case (int)MsgType.Interface_Open_EffectSetPanel://打开-特效设置界面
				
				JiaZai.SetActive(true);
				SecPanel = true;

				loadAssetBundle("effectsettingpanel",new AssetInfo.loadAssetBundleComplete(loadEffectSettingPanel),null);
				
				break;
			
			case (int)MsgType.Interface_Close_EffectSetPanel://关闭-特效设置界面
				
				if(effectSettingPanel != null)
				{
					Destroy(effectSettingPanel);
					effectSettingPanel = null;
					Resources.UnloadUnusedAssets();
				}					
				break;
			
			case (int)MsgType.Interface_Open_MusicSetPanel://打开-音乐设置界面
				
				JiaZai.SetActive(true);
				SecPanel = true;

				loadAssetBundle("musicsettingpanel",new AssetInfo.loadAssetBundleComplete(loadMusicSettingPanel),null);
				break;
			
			case (int)MsgType.Interface_Close_MusicSetPanel://关闭-音乐设置界面
				
				if(musicSettingPanel != null)
				{
					Destroy(musicSettingPanel);
					musicSettingPanel = null;
					Resources.UnloadUnusedAssets();
				}					
				break;
			
			case (int)MsgType.Interface_DisplayJoystic://摇杆开关
		
				ShowJoystic();			
				break;
			case (int)MsgType.Interface_ShowSkillEffect:
				AddSkillEffect(param.param);
				break;
			case (int)MsgType.Interface_ShowRotary:
				AddRotary(param.param);
				break;
			case (int)MsgType.Interface_BeginSkillCD:
				// param.param must be an int. It is passed to the rotary cooldown together with
				// msgDirection.
				Rotary.BeginSkillCD((int)param.param,param.msgDirection);
				break;
			case (int)MsgType.Interface_OpenMall://打开-"商品兑换商店"-
				if(mallPanel == null)
				{
					PanelOut(true);
					
					SecPanel = true;

				// The mall loads without showing JiaZai and gets param.param.
				loadAssetBundle("mallpanel",new AssetInfo.loadAssetBundleComplete(loadMALL),param.param);
				}
				
				
				break;
			
			case (int)MsgType.Interface_CloseMall://关闭商场
			
				PanelOut(true);		
				break;
			

			
			case (int)MsgType.Interface_ShowPage6://打开聊天界面
				
				if(chatPanel == null)
				{
					PanelOut(true);
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("chattingpanel",new AssetInfo.loadAssetBundleComplete(loadChat),param.param);
				}				
				break;
			
			case (int)MsgType.Interface_ClosePage6://关闭聊天界面
				
				PanelOut(true);									
				// After the chat panel closes, the chat button is restored through the chat
				// message component.
				_ChatMessage.OpenChatButton();
				
				break;
			
			case (int)MsgType.Interface_OpenShowSomeOneEquip://在聊天界面打开查看装备别人的装备			

				// The show-equipment flag is set before the chat open case runs. That case loads
				// only when chatPanel is null, so an open chat panel is not reloaded.
				isShowEquip = true;
				InterSource.Msgparam chatParam = new InterSource.Msgparam();
				chatParam.msgType = (int)MsgType.Interface_ShowPage6;
				chatParam.param = param.param;
				uiToui(chatParam);	
				
				break;
			
			case (int)MsgType.Interface_OpenWhisper://在聊天界面打开-对话别人-窗口
				
				// Private chat works the same way: set the flag, then reuse the chat open case
				// with the payload forwarded.
				isChatPersonal = true;
				InterSource.Msgparam chatPParam = new InterSource.Msgparam();
				chatPParam.msgType = (int)MsgType.Interface_ShowPage6;
				chatPParam.param = param.param;
				uiToui(chatPParam);			
				break;

			case (int)MsgType.Interface_OpenPlayerPropertyPanel:
				// Viewing another player goes through openOtherPlayerPanel with the raw payload.
				openOtherPlayerPanel(param.param);
				break;

			case (int)MsgType.Interface_ShowPage9://显示TAB-仓库
				
				if(DepotPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -7;
					_BGController.width = 1113;
					_BGController.height = 680;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -540;
					_BGController.innerBGTopY = 267;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 608;
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("depotpanel",new AssetInfo.loadAssetBundleComplete(loadDEPOT),param.msgDirection);
				}
				break;
			
			case (int)MsgType.Interface_ClosePage9://关闭仓库界面
				
				PanelOut(true);
				break;
			
			case (int)MsgType.Interface_OpenSpiritTower://打开精怪塔1.0界面
				
				if(spriteTowerPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -7;
					_BGController.width = 951;
					_BGController.height = 602;						
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -454;
					_BGController.innerBGTopY = 232;
					_BGController.innerBGWidth = 903;
					_BGController.innerBGHeight = 530;						
					_BGController.ShowBG(false,false,false,0);					
					_BGController.ChangeInnerBG("1-8-BG_0");					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("spritetower",new AssetInfo.loadAssetBundleComplete(loadSpriteTower),param.param);
				}				
				break;
			
			case (int)MsgType.Interface_CloseSpiritTower:
									
				PanelOut(true);
				
				break;
			
			case (int)MsgType.Interface_OpenNpcList:
				
				if(npcMapPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -7;
					_BGController.width = 1115;
					_BGController.height = 668;						
					_BGController.innerToTop = 105;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 222;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 555;						
					_BGController.ShowBG(false,false,false,0);					
					_BGController.ChangeInnerBG("1-8-BG_0");					
					JiaZai.SetActive(true);					
					SecPanel = true;
					// The NPC map loader gets param.param.
					loadAssetBundle("npcmappanel",new AssetInfo.loadAssetBundleComplete(loadNpcMap),param.param);
				}
				break;
			
			case (int)MsgType.Interface_CloseNpcList:
				
				PanelOut(true);				
				break;
			case (int)MsgType.Interface_OpenHookPanel:
				if(hookPanel == null)
				{
					JiaZai.SetActive(true);
					SecPanel = true;
					// The hook panel overlays the current one. PanelOut is not called, and its
					// close case destroys it directly.
					loadAssetBundle("hookpanel",new AssetInfo.loadAssetBundleComplete(loadHookPanel),null);
				}
				break;
			case (int)MsgType.Interface_CloseHookPanel:
				if(hookPanel != null)
				{				
					Destroy(hookPanel);
					hookPanel = null;
					Resources.UnloadUnusedAssets();
				}
				
				break;
			case (int)MsgType.Interface_OpenGiftPanel:
				if(giftPanel==null)
				{
					PanelOut(true);
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("giftpanel",new AssetInfo.loadAssetBundleComplete(loadGiftPanel),null);
				}
				break;
			case (int)MsgType.Interface_CloseGiftPanel:
				PanelOut(true);
				break;
			case (int)MsgType.Interface_OpenActivityPanel://打开-活动-界面
				
				// The || short-circuits, so _activityController is read only when ActivityPanel
				// exists. The panel reloads when the requested activity type, an int in
				// param.param, differs from the one shown.
				if(ActivityPanel == null || _activityController.mActivityType != (int)param.param)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -20;
					_BGController.width = 1113;
					_BGController.height = 630;						
					_BGController.innerToTop = 68;
					_BGController.innerBGLeftX = -532;
					_BGController.innerBGTopY = 220;
					_BGController.innerBGWidth = 1065;
					_BGController.innerBGHeight = 548;						
					_BGController.ShowBG(false,false,false,1);					
					_BGController.ChangeInnerBG("1-8-BG_0");					
					JiaZai.SetActive(true);
					SecPanel = true;

				loadAssetBundle("activitypanel",new AssetInfo.loadAssetBundleComplete(loadActivate),param.param);
				}
				
				
				break;
			
			case (int)MsgType.Interface_CloseActivityPanel://关闭-活动-界面
			
				PanelOut(true);			
				break;
			
			case (int)MsgType.Interface_OpenTaskPanel://打开任务界面
				
				if(taskPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1000;
					_BGController.height = 520;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -475;
					_BGController.innerBGTopY = 196;
					_BGController.innerBGWidth = 942;
					_BGController.innerBGHeight = 438;
					_BGController.ShowBG(false,false,false,0);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					JiaZai.SetActive(true);
					SecPanel = true;
					

					// The task panel is loaded synchronously from a Resources path and parented
					// under the frame. UIPanelState is set to TASKPANEL, then JiaZai is hidden
					// again.
					string path = "GameController/Prefab/Task/TaskPanel";
					
					taskPanel = Instantiate(Resources.Load(path,typeof(GameObject))as GameObject) as GameObject;
					taskPanel.transform.parent = _BGController.transform;
					taskPanel.transform.localScale = Vector3.one;
					Global.UIOpenSound();			
					UIPanelState = TASKPANEL;			
					taskPanel.transform.localPosition = new Vector3(0,0,0);					
					JiaZai.SetActive(false);
				}				
				break;
			
			case (int)MsgType.Interface_CloseTaskPanel://关闭任务界面
				
				PanelOut(true);
				break;
			
			case (int)MsgType.Interface_TaskReq://任务请求

                // Task requests are dropped while the new-function effect runs or the special
                // new-function tip exists.
                if (ShortcutBarController.ShowNewFunctionEffect || mNewFunctionTipsSpecial != null)
                    return;
				
				// The nested if has no braces. The guild tip check runs only when GuildTipsFlag is
				// set and the tip exists, and the request is dropped unless that tip's type is
				// LeaveFB.
				if(GuildTipsFlag)
				if(guildTipsPanel != null)
				{
					GuildTips gTips = guildTipsPanel.GetComponent<GuildTips>();
					if(gTips.mType != GuildTips.GuildType.LeaveFB)
						return;
				}
				
				// All dialog handling below happens only while no transfer panel exists.
				if(transferPanel == null)
				{	
					// When the stored dialog text contains this marker, the talking NPC name is
					// overwritten, the payload becomes the dialog text and the item tip is closed.
					if(_xmlDataParse.mDialogHtml.Contains("覆盖当前状态"))
					{
						_xmlDataParse.mTalkNPCName = "使用物品";
						param.param = _xmlDataParse.mDialogHtml;
						itemTipPanel.CloseTip();
					}
						
					// The payload string picks the view. "<taskroot>" uses the normal dialog fed
					// from mDialogHtml, and "<window>" uses the special dialog fed from the
					// payload itself. These paths use PanelOut(false), not true.
					if(_dialogController != null && (param.param as string).IndexOf("<taskroot>") >= 0)
					{	
						PanelOut(false);
						UIPanelState = DIALOGPANEL;
						_dialogController.gameObject.SetActive(true);
						_dialogController.StartInsertData(_xmlDataParse.mDialogHtml);
					}
					else if( (param.param as string).IndexOf("<window>") >= 0)
					{
						// The special window needs a selected target. Without one the case ends
						// and nothing is shown.
						if(DisplayMap.mTarget == null)
							break;
						
						PanelOut(false);
						UIPanelState = DIALOGPANEL;
						_dialogControllerSpecial.gameObject.transform.localPosition = new Vector3(0,0,-55);
						_dialogControllerSpecial.gameObject.SetActive(true);
						_dialogControllerSpecial.StartLoad(param.param as string);
					}
					else
					{
						// Without either marker the NPC name decides. The first name opens the
						// transfer panel with payload 0. The next three share the rebirth loader,
						// which gets the XML parser as payload. Any other name falls back to the
						// normal dialog.
						switch(_xmlDataParse.mTalkNPCName)
						{
						case "传送员":
							PanelOut(false);
							JiaZai.SetActive(true);
							UIPanelState = TRANSFER;
							SecPanel = true;

						loadAssetBundle("transferpanel",new AssetInfo.loadAssetBundleComplete(loadTransferPanel),0);
							break;
						case "转生使者":
						case "飞生使者":
						case "飞升使者":
							PanelOut(true);
							JiaZai.SetActive(true);
						loadAssetBundle("zhuanshengshizhe",new AssetInfo.loadAssetBundleComplete(loadZhuanShengShiZhe),_xmlDataParse);
							break;
						default:
							PanelOut(true);
							UIPanelState = DIALOGPANEL;
							_dialogController.gameObject.SetActive(true);
							_dialogController.StartInsertData(_xmlDataParse.mDialogHtml);
							break;
						}
					}									
				}
				break;
			
			case (int)MsgType.Interface_CloseDialogController://关闭对话界面

				// Whichever dialog is active is hidden and UIPanelState is reset to 0. Only the
				// normal dialog clears its data, drops a shown medal item panel and stops the task
				// flag.
				if(_dialogController.gameObject.activeSelf)
				{
					_dialogController.CleanData();
					_dialogController.gameObject.SetActive(false);
					UIPanelState = 0;
					
					if(DisplayMap.mShowXunzhang)
                    {
                        if(_ChatMessage.ShowItemPanel != null)
                        {
                            Destroy(_ChatMessage.ShowItemPanel);
                            _ChatMessage.ShowItemPanel = null;
                        }
                    }
					DisplayMap.mIsDoingTask = false;
				}
				else if(_dialogControllerSpecial.gameObject.activeSelf)
				{
					_dialogControllerSpecial.gameObject.SetActive(false);
					UIPanelState = 0;
				}
				
				// Unused assets are unloaded even when neither dialog was active.
				Resources.UnloadUnusedAssets();
				break;
		
			case (int)MsgType.Interface_UpdateTaskData://更新任务数据
				
				// Task data is refreshed first. The task UI update is then chained through a
				// recursive message, only if the task panel is open.
				_xmlDataParse.UpdateTaskData();
			
				if(taskPanel != null)
				{				
					InterSource.Msgparam _param = new InterSource.Msgparam();
					_param.msgType = (int)MsgType.Interface_UpdateTaskUI;
					uiToui(_param);
				}
				break;
			
			case (int)MsgType.Interface_UpdateTaskUI://更新任务界面
				
				if(taskPanel != null)
				{					
					TaskController tController = taskPanel.GetComponent<TaskController>();
					tController.UpdateTaskUI();				
				}
				break;
			
			case (int)MsgType.Interface_UpdateStoryUI://更新对话界面
				
				if(_dialogController != null)
				{
					_dialogController.UpdateDialogUI();
				}					
				break;
			
			case (int)MsgType.Interface_OpenEMAIL://打开-新的邮件-
				if(emailPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 575;
					_BGController.height = 748;
					_BGController.innerToTop = 142;
					_BGController.innerBGLeftX = -262;
					_BGController.innerBGTopY = 224;
					_BGController.innerBGWidth = 525;
					_BGController.innerBGHeight = 593;
				
					_BGController.SetInnerBG(0);
					// The email window is placed 287 units right of the left anchor, at z 0, with
					// no slide tween, unlike the friends window.
					Windows_BG.transform.localPosition = new Vector3(leftAnchor.transform.localPosition.x + 287.0f, 0, 0);
					_BGController.ShowBG(false,false,false,0);
					SecPanel = true;

				loadAssetBundle("emailpanel",new AssetInfo.loadAssetBundleComplete(loadEMAIL),param.msgDirection);
				}
				break;
			
			case (int)MsgType.Interface_CloseEMAIL://关闭-新的邮件-界面
				
				if(emailPanel != null)
				{
					EmailController tmpController = emailPanel.GetComponent<EmailController>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_FuLi();
						break;					
					default:						
						if( UIPanelState == EMAIL)
						{
							PanelOut(true);			
						}
						break;
					}
				}
				else
				{
				}				
				break;


            case (int)MsgType.Interface_OpenShowaltar://伟大的祭坛开启
                if (ShowaltarPanel == null)
                {
                    PanelOut(true);
                    _BGController.center_x = 0;
                    _BGController.center_y = 0;
                    _BGController.width = 1185;
                    _BGController.height = 670;
                    _BGController.innerToTop = 110;
                    _BGController.innerBGLeftX = -572;
                    _BGController.innerBGTopY = 225;
                    _BGController.innerBGWidth = 1135;
                    _BGController.innerBGHeight = 552;
                    _BGController.SetInnerBG(0);
                    _BGController.ShowBG(false, false, false, 0);

                    _BGController.ChangeInnerBG("1-8-BG_0");

                    JiaZai.SetActive(true);
                    SecPanel = true;

                loadAssetBundle("altarpanel",new AssetInfo.loadAssetBundleComplete(loadALTAR),param.param);
                }
                break;

			case (int)MsgType.Interface_OpenBackground://开启-背景界面
				
				if(bgPanel == null)
				{
					// Login stage screens are built through OpenLoginUI, not loadAssetBundle.
					OpenLoginUI(BGPANEL,null);
				}
						
				break;
			
			case (int)MsgType.Interface_CloseBackground://关闭-背景界面
				
				if(bgPanel != null)
				{
					isDestroy = true;
					if(param.param != null)
						isDestroy = (bool)param.param;
					ClosePanel(BGPANEL,isDestroy);
				}				
				break;
			
			case (int)MsgType.Interface_OpenLoginPanel://开启-登录界面
				
				if(loginPanel == null)
				{
					// The previous login stage is closed using mLoginUIState before the state is
					// overwritten. For example, from SELECTSERV it closes the server list, then
					// records LOGINPANEL.
					ClosePanel(mLoginUIState,true);			
					mLoginUIState = LOGINPANEL;	
					OpenLoginUI(LOGINPANEL,param.param);
				}
				else
				{	
					// An existing login panel is re-initialised. A payload that is not ServerData
					// gives null through as, which matches the Init(null) branch.
					Login tmpController = loginPanel.GetComponent<Login>();	
					if(param.param != null)
					{
						ServerData serverData = param.param as ServerData;
						tmpController.Init(serverData);	
					}
					else
						tmpController.Init(null);
				}								
				break;
			
			case (int)MsgType.Interface_CloseLoginPanel://关闭-登录界面
				
				if(loginPanel != null)
				{
					ClosePanel(LOGINPANEL,true);
					if(bgPanel != null)
					{
						bgPanel.SetActive(false);
					}
					// After login closes, the background panel is hidden and the login controller
					// shows its static background.
					_LoginController.ShowStaticBG();
				}				
				break;

			case (int)MsgType.Interface_CloseBrivaNiaLoginPanel://关闭-平台登录界面
				ClosePanel(AIFENGLOGIN,true);
				break;
			
			case (int)MsgType.Interface_OpenSelectCharacterPanel://开启-选择角色界面
				
				if(selectCharacterPanel == null)
				{
					ClosePanel(mLoginUIState,true);				
					mLoginUIState = SELECTCHAR;
					OpenLoginUI(SELECTCHAR, param.param);		
				}				
				break;
			
			case (int)MsgType.Interface_CloseSelectCharacterPanel://关闭-选择角色界面
				
				if(selectCharacterPanel != null)
				{
					JiaZai.SetActive(false);
					ClosePanel(SELECTCHAR,true);
					if(bgPanel != null)
					{
						bgPanel.SetActive(false);
					}
				}				
				break; 

			case (int)MsgType.Interface_OpenCreateCharacterPanel://开启-创建角色界面
				
				if(createCharacterPanel == null)
				{	
					ClosePanel(mLoginUIState,true);				
					mLoginUIState = CREATECHAR;
					OpenLoginUI(CREATECHAR,param.param);
				}
				break;
			
			case (int)MsgType.Interface_CloseCreateCharacterPanel://关闭-创建角色界面
				
				if(createCharacterPanel != null)
				{
					ClosePanel(CREATECHAR,true);	
					if(bgPanel != null)
					{
						bgPanel.SetActive(false);
					}
					
				}
				break;	
			
			case (int)MsgType.Interface_OpenSelectServerPanel://开启-选择服务器界面
				
				if(selectServerPanel == null)
				{
					// Unlike the other login stages, opening the server list does not close the
					// current stage first.
					mLoginUIState = SELECTSERV;
					OpenLoginUI(SELECTSERV, param.param);
				}				
				break;
			
			case (int)MsgType.Interface_CloseSelectServerPanel://关闭-选择服务器界面
				
				if(selectServerPanel != null)
				{
					ClosePanel(SELECTSERV,true);				
				}				
				break;
			
			case (int)MsgType.Interface_OpenLoadingPanel://开启-加载界面
				
				if(loadingPanel == null)
				{
					OpenLoginUI(LOADING,null);					
				}
				
				break;
			
			case (int)MsgType.Interface_CloseLoadingPanel://关闭-加载界面
				
				if(loadingPanel != null)
				{
					// The loading screen's destroy flag defaults to true and can be overridden by
					// a bool payload. The separate loading background is always destroyed.
					isDestroy = true;
					if(param.param != null)
						isDestroy = (bool)param.param;
					
					ClosePanel(LOADING,isDestroy);
					
				}
				if(loadingBgPanel != null)
				{
					Destroy(loadingBgPanel);
					loadingBgPanel = null;
					Resources.UnloadUnusedAssets();
				}
				break;
			
			case (int)MsgType.Interface_CloseCamera://关闭全局摄像机
				
				GameCameraEffect.Out = true;
				break;
			
			case (int)MsgType.Interface_OpenCamera://开启全局摄像机
				
				GameCameraEffect.InMap();				
				break;
			
			case (int)MsgType.Interface_OpenShakeCamera://开启摄像机震动效果
				
				GameCameraEffect.ShakeOpen = true;
				break;
			case (int)MsgType.Interface_OpenTesewanfaHelpMessage:		
				InterSource.Msgparam msgTesewanfaHelp = new InterSource.Msgparam();
				msgTesewanfaHelp.msgType = (int)MsgType.Interface_OpenTaskTips;
				msgTesewanfaHelp.param = param.param;
				// The tesewanfa help is shown as a task tip by sending uiToui by name to
				// Global.mUIReceive. Unity's SendMessage calls it on every MonoBehaviour of that
				// GameObject that defines the method.
				Global.mUIReceive.SendMessage("uiToui",msgTesewanfaHelp);					
				break;
			
			
			case (int)MsgType.Interface_OpenLiveness:
				if(livenessPanel == null)
				{
					JiaZai.SetActive(true);
					SecPanel = false;
					loadAssetBundle("livenesspanel",new AssetInfo.loadAssetBundleComplete(loadLivenessPanel),param.msgDirection);
				}
				break;
			
			case (int)MsgType.Interface_CloseLiveness:
				if(livenessPanel != null)
				{
					Destroy(livenessPanel);
					livenessPanel = null;
					LivenessFlag = false;
					
					Resources.UnloadUnusedAssets();
					System.GC.Collect();
				}
				break;
			
			case (int)MsgType.Interface_OpenTransfer:
				if(transferPanel == null)
				{
					PanelOut(true);
					JiaZai.SetActive(true);
					SecPanel = true;
					loadAssetBundle("transferpanel",new AssetInfo.loadAssetBundleComplete(loadTransferPanel),param.param);
				}
				break;
			
			case (int)MsgType.Interface_CloseTransfer:
				if(transferPanel != null)
				{
					PanelOut(true);
					
				}
				break;
			case (int)MsgType.LoginSdkSucceed:
				// param.param must be a string dictionary with uid, sessionId and pid keys. A
				// missing key throws before the state changes.
				Dictionary<string,string> loginSDK = (Dictionary<string,string>)param.param;
				_LoginController.SetSDKData(string.Empty,loginSDK["uid"],loginSDK["sessionId"],loginSDK["pid"]);
				// The background state is set to login before the background bundle is requested,
				// only when none is loaded.
				mBgState = BgState.STATE_LOGIN;
				if(bgPanel == null)
				{
					loadAssetBundle("bgpanel",new AssetInfo.loadAssetBundleComplete(loadBgPanel),null);
				}
				break;
			case (int)MsgType.Interface_CloseRemainTime:

				if(fbcounttimePanel != null)
				{
					// The countdown's separate TimeAnchor object is destroyed before the panel
					// itself, then the field and open flag are reset.
					FBCOUNTTIME tmpController = fbcounttimePanel.GetComponent<FBCOUNTTIME>();
					if(tmpController.TimeAnchor != null)
					{
						Destroy(tmpController.TimeAnchor);
					}
					Destroy(fbcounttimePanel);
					fbcounttimePanel = null;
					fbcountopenFlag = false;
					
					Resources.UnloadUnusedAssets();
				}				
				break;
			
			case (int)MsgType.Interface_BackToLogin:
				
				// A bool payload is forwarded to BackToLogin, with true as the default when none
				// is given.
				bool nIsIn = true;
				if(param.param != null)
					nIsIn = (bool)param.param;
				
				BackToLogin(nIsIn);		
				_ChatMessage.Clear();

				if(changItemTipsPanel != null)
				{
					_ChatMessage.ClearItemPoition();
					ChangItemTips changeItemTips = changItemTipsPanel.GetComponent<ChangItemTips>();
					changeItemTips.CloseChange(true);
				}

				// Each stored task tip is destroyed before the list is cleared, so no tip object
				// outlives its entry.
				if(mTSTIPSList.Count > 0)
				{
					for(int i = 0; i < mTSTIPSList.Count; i ++)
					{
						Destroy(mTSTIPSList[i]);
					}
					mTSTIPSList.Clear();
				}
				if(equipTipsPanel != null)
				{
					EquipTips equipTip = equipTipsPanel.GetComponent<EquipTips>();
					equipTip.CloseShowEquipTips(true);
				}
				// return instead of break. With nothing after the switch, the effect is the same.
				return;
			case (int)MsgType.Interface_BackToSelectChar:
				
				// Going back to character selection also closes the activity and rune tips with
				// destroy true, then clears the same chat, change-item, task and equipment tips as
				// the login case.
				BackToSelectChar();	
				_ChatMessage.Clear();
				if(activityTipsPanel != null)
				{
					ActivityTips tmpController = activityTipsPanel.GetComponent<ActivityTips>();
					tmpController.CloseActivity(true);
				}
				if(activateTipsPanel != null)
				{
					ActivateTips tmpController = activateTipsPanel.GetComponent<ActivateTips>();
					tmpController.CloseActivate(true);
				}				
				if(changItemTipsPanel != null)
				{
					_ChatMessage.ClearItemPoition();
					ChangItemTips changeItemTips = changItemTipsPanel.GetComponent<ChangItemTips>();
					changeItemTips.CloseChange(true);
				}
				if(mTSTIPSList.Count > 0)
				{
					for(int i = 0; i < mTSTIPSList.Count; i ++)
					{
						Destroy(mTSTIPSList[i]);
					}
					mTSTIPSList.Clear();
				}
				if(equipTipsPanel != null)
				{
					EquipTips equipTip = equipTipsPanel.GetComponent<EquipTips>();
					equipTip.CloseShowEquipTips(true);
				}
				return;
			
			case (int)MsgType.Interface_OpenActivateEveryTip:
				
				// Despite the open-style name, this case closes the open tips. Each uses the
				// optional bool payload, and FunPreNotice is refreshed at the end.
				if(activityTipsPanel != null)
				{
					ActivityTips tmpController = activityTipsPanel.GetComponent<ActivityTips>();
					if(param.param != null)
						isDestroy = (bool)param.param;
					tmpController.CloseActivity(isDestroy);
				}
				if(activateTipsPanel != null)
				{
					ActivateTips tmpController = activateTipsPanel.GetComponent<ActivateTips>();
					if(param.param != null)
						isDestroy = (bool)param.param;
					tmpController.CloseActivate(isDestroy);
				}				
				if(changItemTipsPanel != null)
				{
					_ChatMessage.ClearItemPoition();
					ChangItemTips changeItemTips = changItemTipsPanel.GetComponent<ChangItemTips>();
					// Here the change-item tip is dismissed through its click handler, while the
					// two back cases use CloseChange(true).
					changeItemTips.ChangeItem_Click();
				}
				if(mTSTIPSList.Count > 0)
				{
					for(int i = 0; i < mTSTIPSList.Count; i ++)
					{
						Destroy(mTSTIPSList[i]);
					}
					mTSTIPSList.Clear();
				}
				if(equipTipsPanel != null)
				{
					EquipTips equipTip = equipTipsPanel.GetComponent<EquipTips>();
					if(param.param != null)
						isDestroy = (bool)param.param;
					equipTip.CloseShowEquipTips(isDestroy);
				}
				FunPreNotice.Refresh();
				break;
			//拔网线
			case (int)MsgType.Interface_TransferOpenNoNetword:
				if(noNetworkTipsPanel == null)
				{
					// Losing the network uses the same close-then-open login stage pattern,
					// recording NONETWORKTIPS as the current stage.
					ClosePanel(mLoginUIState,true);			
					mLoginUIState = NONETWORKTIPS;
					OpenLoginUI(NONETWORKTIPS, param.param);
				}
				break;
			case (int)MsgType.Interface_TransferCloseNoNetword:
				if(noNetworkTipsPanel != null)
				{
					ClosePanel(NONETWORKTIPS,true);				
				}
				break;
			case (int)MsgType.Interface_TransferOpenConnectAgain:
				if(connectAgainTipsPanel == null)
				{
					ClosePanel(mLoginUIState,true);			
					mLoginUIState = CONNECTAGAINTIPS;
					OpenLoginUI(CONNECTAGAINTIPS, param.param);
				}
				break;
			case (int)MsgType.Interface_ShowConnectAgain:
				// Showing reconnect tips goes through ShowConnectAgainTips, not the login stage
				// pattern used by the transfer open case.
				ShowConnectAgainTips();
				break;
			case (int)MsgType.Interface_TransferCloseConnectAgain:
				if(connectAgainTipsPanel != null)
				{
					ClosePanel(CONNECTAGAINTIPS,true);				
				}
				break;
			
			case (int)MsgType.Interface_CloseGetSpiritTips:
				if(getSpiritTipsPanel != null)
				{
					Destroy(getSpiritTipsPanel);
					getSpiritTipsPanel = null;
					Resources.UnloadUnusedAssets();
				}
				break;
			
			case (int)MsgType.Interface_CloseSpiritTips:
				if(spiritTipsPanel != null)
				{
					Destroy(spiritTipsPanel);
					spiritTipsPanel = null;
					Resources.UnloadUnusedAssets();
				}
				break;
			
			case (int)MsgType.Interface_OpenFCM:
				// param.param must be a string. The label text and depth are set before the object
				// is activated.
				mChinaLimitTipsLab.text = (string)param.param;
				SetDepth(FCM,50,0);
				FCM.SetActive(true);
				break;
			
			case (int)MsgType.Interface_CloseFCM:
				FCM.SetActive(false);
				break;
			
			case (int)MsgType.Interface_OpenKaifu:
				if(kaifuPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = 0;
					_BGController.width = 1121;
					_BGController.height = 680;
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 267;
					_BGController.innerBGWidth = 1061;
					_BGController.innerBGHeight = 594;
					_BGController.SetInnerBG(0);
					_BGController.ShowBG(false,false,false,1);
					
					_BGController.ChangeInnerBG("1-8-BG_0");
					
					SecPanel = true;
				loadAssetBundle("kaifuactivitypanel",new AssetInfo.loadAssetBundleComplete(loadKaifu),param.msgDirection);
				}
				break;
			case (int)MsgType.Interface_CloseKaifu:
				
				// Source 1 returns to the activity list. Any other value closes at once, with no
				// UIPanelState check.
				if(kaifuController != null)
				{
					switch(kaifuController.mFromID)
					{
					case 1:
						littleMap.Activity_HuoDong();
						break;
					default:
						PanelOut(true);
						break;						
					}					
				}
				else
				{
				
				}
				break;
			case (int)MsgType.Interface_PKCountTime:
				if(pkcounttimePanel == null)
				{
					// The PK countdown sets SecPanel false and loads without PanelOut, so it
					// appears over the current view.
					SecPanel = false;
				loadAssetBundle("pkcounttime",new AssetInfo.loadAssetBundleComplete(loadPKCOUNT),param.param);
				}
				break;
			
			case (int)MsgType.Interface_ClosepkCountTime:
				if(pkcounttimePanel != null)
				{
					Destroy(pkcounttimePanel);
					pkcounttimePanel = null;
					pkcountopenFlag = false;
					
					Resources.UnloadUnusedAssets();	
				}
				break;
			case (int)MsgType.Interface_OpenSmeltertips:
				if(smelterTipsPanel==null)
				{
					SecPanel = true;
				loadAssetBundle("smeltertips",new AssetInfo.loadAssetBundleComplete(loadSmelterTips),param.param);
				}
				break;
			case (int)MsgType.Interface_CloseSmeltertips:
				if(smelterTipsPanel!=null)
				{
					// The coroutine is started by its string name. Unity's string form lets it be
					// stopped by that same name.
					StartCoroutine("CloseShortcutBar");
					Destroy(smelterTipsPanel);
					smelterTipsPanel = null;
					SmelterTipsFlag = false;
					if(_smelterTipsSound!=null)
						_smelterTipsSound.GetComponent<AudioSource>().Stop();
					// After the smelter tip closes, its sound is stopped. Task fetching resumes if
					// a task was in progress.
					if(DisplayMap.mIsDoTask || DisplayMap.mIsDoingTask)
						_xmlDataParse.StartToGetTask();
				}
				break;
			case (int)MsgType.Interface_OpenGuildTips:
				// A newer guild tip replaces an existing one. The old one is destroyed before the
				// current panel is closed and the new tip is loaded with param.param.
				if(guildTipsPanel!=null)
				{
					DestroyGuildTipsPanel();
				}
				PanelOut(true);
				SecPanel = true;
				loadAssetBundle("guildtipspanel",new AssetInfo.loadAssetBundleComplete(loadGuildTips),param.param);
				break;
			case (int)MsgType.Interface_CloseGuildTips:
				if(guildTipsPanel!=null)
				{
					DestroyGuildTipsPanel();
					PanelOut(true);
					// After the guild tip closes, a stored guild fight state is restored as the
					// auto-fight state and target search restarts. If none is stored, task
					// fetching resumes unless AutoHGHYTask is set.
					if(FightStateInGuild!=0)
					{
						DisplayMap.mAutoFightState = FightStateInGuild;
						DisplayMap.mStartFindTarget = true;
					}
					else
					{
						if(!AutoHGHYTask)
						{
							if(DisplayMap.mIsDoTask || DisplayMap.mIsDoingTask)
							_xmlDataParse.StartToGetTask();
						}
					}
				}
				break;
			case (int)MsgType.Interface_OpenPayRl:

				if(rechargeActivity == null)
				{
					// When no recharge activity is loaded, it is requested through the shared
					// client with fixed arguments.
					Global.mInterClient.IconTalk("czhd",string.Empty,"100");
				}
			
				break;
			
			case (int)MsgType.Interface_CloseRechargeActivity:
				
				PanelOut(true);
				break;
			
			case (int)InterfaceMsgType.MSG_PACKET_OLPROFIT_S://关闭-离线收益界面
				
				if(offLinePanel != null)
				{
					// The offline profit panel stores its source in OffLineBackState, not mFromID.
					// 0 returns to the welfare list.
					switch(OffLineBackState)
					{
					case 0:
						littleMap.Activity_FuLi();
						break;
					default:
						if(UIPanelState == OFFLINE)
						{
							PanelOut(true);					
						}
						break;
					}
				}
				else
				{
				
				}
				break;
			case (int)MsgType.Interface_OpenPortableShop:
				if(PortableShop == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -7;
					_BGController.width = 1123;
					_BGController.height = 680;
					_BGController.innerToTop = 116;
					_BGController.innerBGLeftX = -530;
					_BGController.innerBGTopY = 209;
					_BGController.innerBGWidth = 1070;
					_BGController.innerBGHeight = 540;
					_BGController.ShowBG(false,false,false,0);
					_BGController.ChangeInnerBG("1-8-BG_0");
					JiaZai.SetActive(true);
					SecPanel = true;
				loadAssetBundle("portableshop",new AssetInfo.loadAssetBundleComplete(loadPORTABLESHOP),null);
				}
				break;
			case (int)MsgType.Interface_ClosePortableShop:
				PanelOut(true);
				break;
			
			case (int)MsgType.Interface_ChangRange:
				
				// param.param must be an int range value.
				_DisplayGround.ChangeRangeTarget((int)param.param);
				break;
			
			case (int)MsgType.MS_SHOW_BAGUATIP:
				
				// This message now shows only a fixed alert.
				Global.Alert("客户端已去掉八卦！");
				break;
			
			case (int)InterfaceMsgType.MSG_CLOSE_BAGUATIP:
				
				if(eightDiagramsPanel != null)
				{
					EightDiagrams tmpController = eightDiagramsPanel.GetComponent<EightDiagrams>();
					switch(tmpController.mFromID)
					{
					case 0:
						littleMap.Activity_FuLi();
						break;					
					default:
						if(UIPanelState == EIGHTDIAGRAMS)
						{
							PanelOut(true);			
						}
						break;						
					}					
				}
				else
				{
				
				}
				break;
			
			case (int)MsgType.MSG_DELETE_EIGHT://特权八卦兼容
				
				// This compatibility message restarts the eight-diagrams notification through
				// ApplicationStart.
				EightDiagramsNotification.ApplicationStart();
				break;
			
			case (int)MsgType.Interface_OpenImperialHegemony://打开王者之力
				if(impHegemonyPanel == null)
				{
					PanelOut(true);
					_BGController.center_x = 0;
					_BGController.center_y = -5;
					_BGController.width = 1096;
					_BGController.height = 655;						
					_BGController.innerToTop = 64;
					_BGController.innerBGLeftX = -515;
					_BGController.innerBGTopY = 255;
					_BGController.innerBGWidth = 1032;
					_BGController.innerBGHeight = 579;						
					_BGController.ShowBG(false,false,false,0);					
					_BGController.ChangeInnerBG("1-8-BG_0");					
					JiaZai.SetActive(true);
					SecPanel = true;
					// The hegemony loader receives msgDirection, which the property panel close
					// case fills with a parsed tab number.
					loadAssetBundle("imperialhegemonypanel",new AssetInfo.loadAssetBundleComplete(loadImperialHegemony),param.msgDirection);
				}
				break;
			case (int)MsgType.Interface_CloseImperialHegemony:				
				if(impHegemonyPanel != null)
				{
					ImperialHegemony tmpController = impHegemonyPanel.GetComponent<ImperialHegemony>();
					switch(tmpController.mFromID)
					{
					case 1:
						littleMap.Activity_HuoDong();
						break;
					default:
						if(UIPanelState == IMPERIALHEGEMONY)
						{
							PanelOut(true);			
						}
						break;
					}					
				}
				break;
			
			case (int)MsgType.MS_NEW_FUNCTION_SHOW:
				// The special new-function tip acts as a toggle. An existing one is asked to
				// finish with DestroyTheEnd, otherwise a new one is built.
				if(mNewFunctionTipsSpecial != null)
				{
					mNewFunctionTipsSpecial.DestroyTheEnd();
				}
				else
				{
					if(changItemTipsPanel != null)
					{
						ChangItemTips changeItemTips = changItemTipsPanel.GetComponent<ChangItemTips>();
						changeItemTips.ChangeItem_Click();
					}
					// An open change-item tip is dismissed first. The new tip is loaded from
					// Resources, parented under Windows, reset to scale one and origin, then
					// initialised with a string payload.
					GameObject _new = (GameObject)Instantiate(Resources.Load("NewFunction/NewFunctionTipsSpecial"));
					mNewFunctionTipsSpecial = _new.GetComponent<NewFunctionTipsSpecial>();
					mNewFunctionTipsSpecial.transform.parent = Windows.transform;
					mNewFunctionTipsSpecial.transform.localScale = Vector3.one;
					// Vector2.zero converts implicitly to a Vector3 with z 0.
					mNewFunctionTipsSpecial.transform.localPosition = Vector2.zero;
					mNewFunctionTipsSpecial.Init((string)param.param);
				}
				break;
				
			case (int)MsgType.MS_NEW_FUNCTION_TIPS_INIT:
				FunPreNotice.Initialze();
				break;
				
			case (int)MsgType.Interface_ShowPage37://显示TAB-转生-2014.09.11
			
				// This page message only closes the current panel, and only when the rebirth panel
				// exists.
				if(ZhuanshengPanel != null)
				{
					PanelOut(true);
				}				
				break;

			// Message types not listed are ignored.
			default:
				
				break;
		}		
		
	}
}
