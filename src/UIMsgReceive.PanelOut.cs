/*
 * Closes the one screen that UIPanelState names and keeps the guide tips and their saved state in
 * step with it. PanelOut picks a case by UIPanelState, destroys that screen's object, and clears
 * the references and open flag that tell the rest of the class the screen is up. For some screens
 * it also closes a guide tip tied to them through DestroyGuildTipsPanel. After the switch it
 * resets the shared window background, the loading indicator and the state, may free unused
 * assets, and then runs HandleWindowCloseCallback, which can reopen a screen by message. Code that
 * opens a screen, such as OpenNpcShop and OtherPlayerTradeInfo, calls PanelOut first, so the
 * previous screen is gone before the new one loads.
 */
using System;
using UnityEngine;

public partial class UIMsgReceive : MonoBehaviour
{
	/// <summary>
	/// Each case acts only when its screen's object still exists, so a call with nothing open, or a
	/// second call, runs only the shared reset below the switch. When gc_clean is false,
	/// Resources.UnloadUnusedAssets and GC.Collect are skipped; every other step runs either way.
	/// </summary>
	public void PanelOut(bool gc_clean = true)
	{
		DisplayMap.HidePlayer(false);
		// UIPanelState holds the open screen's number, as a literal or a named constant. A state
		// with no case here destroys nothing but is still reset to 0.
		switch (this.UIPanelState)
		{
		case 96:
			if (this.ShowaltarPanel != null)
			{
				UnityEngine.Object.Destroy(this.ShowaltarPanel);
				this.ShowaltarPanel = null;
				this.altarOpenFlag = false;
				// The exchange object DuihuanObj goes with the altar screen, but only when the
				// altar screen itself was still there.
				if (this.DuihuanObj != null)
				{
					UnityEngine.Object.Destroy(this.DuihuanObj);
				}
			}
			break;
		case 55:
			if (this.smelterTipsPanel != null)
			{
				UnityEngine.Object.Destroy(this.smelterTipsPanel);
				this.smelterTipsPanel = null;
				this.SmelterTipsFlag = false;
			}
			break;
		case 4:
			if (this.equipPanel != null)
			{
				UnityEngine.Object.Destroy(this.equipPanel);
				this.equipPanel = null;
				// EquipPanelObj is cleared with the screen. SlotAdd and LoadAttributeNaijiu test
				// it for null, so they stop redrawing slots once it is gone.
				this.EquipPanelObj = null;
				this.EquipopenFlag = false;
			}
			break;
		case 83:
			if (this.PortableShop != null)
			{
				UnityEngine.Object.Destroy(this.PortableShop);
				this.PortableShop = null;
				this.mPortableShop = null;
				this.PortableShopFlag = false;
				// The one-key-sell guide tip belongs to this shop, so it closes with it.
				// DestroyGuildTipsPanel also records in PlayerPrefs that this character has seen
				// the tip.
				if (this.GuildTipsFlag && this.guildTipsPanel != null)
				{
					GuildTips guildTips = this.guildTipsPanel.GetComponent<GuildTips>();
					if (guildTips.mType == GuildTips.GuildType.OneKeySell)
					{
						this.DestroyGuildTipsPanel();
					}
				}
			}
			break;
		case 1:
			if (this.attributePanel != null)
			{
				// The nine animations the screen loaded are freed by key before the screen goes. i
				// runs from 0 to 8, which gives "in/310002" up to "in/310010". The wing screen
				// frees the same nine keys.
				if (this._Attribute.mLoader != null)
				{
					for (int i = 0; i < 9; i++)
					{
						int id = 310002 + i;
						string key = "in/" + id;
						this._Attribute.mLoader.DestroyedAnim(key);
					}
				}
				UnityEngine.Object.Destroy(this.attributePanel);
				this.attributePanel = null;
				this._Attribute = null;
				this.AttributeopenFlag = false;
			}
			break;
		case 87:
			if (this.medalPanel != null)
			{
				this.JiaZai.SetActive(false);
				UnityEngine.Object.Destroy(this.medalPanel);
				this.medalPanel = null;
				this.mMedal = null;
				this.MedalopenFlag = false;
			}
			break;
		case 59:
			if (this.wingPanel != null)
			{
				if (this.WingPanelObj.mLoader != null)
				{
					for (int j = 0; j < 9; j++)
					{
						int id = 310002 + j;
						string key = "in/" + id;
						this.WingPanelObj.mLoader.DestroyedAnim(key);
					}
				}
				UnityEngine.Object.Destroy(this.wingPanel);
				this.wingPanel = null;
				this.WingPanelObj = null;
				this.mWingFlag = false;
			}
			break;
		case 2:
			if (this.friendsPanel != null)
			{
				UnityEngine.Object.Destroy(this.friendsPanel);
				this.friendsPanel = null;
				this.FriendsopenFlag = false;
			}
			break;
		case 95:
			if (this.jylPanel != null)
			{
				UnityEngine.Object.Destroy(this.jylPanel);
				this.jylPanel = null;
				this.JYLFlag = false;
			}
			break;
		case 3:
			if (this.teamPanel != null)
			{
				UnityEngine.Object.Destroy(this.teamPanel);
				this.teamPanel = null;
				this.TeamopenFlag = false;
			}
			break;
		case 46:
			if (this.DepotPanel != null)
			{
				UnityEngine.Object.Destroy(this.DepotPanel);
				this.DepotPanel = null;
				this.localDepot = null;
				this.DepotopenFlag = false;
			}
			break;
		case 67:
			if (this.ActivityPanel != null)
			{
				UnityEngine.Object.Destroy(this.ActivityPanel);
				this.ActivityPanel = null;
				this._activityController = null;
				this.ActivityFlag = false;
			}
			break;
		case PLAYERPROPERTY:
			if (this.PlayerPropertyPanel != null)
			{
				UnityEngine.Object.Destroy(this.PlayerPropertyPanel);
				this.PlayerPropertyPanel = null;
				this.PlayerProperty = null;
				this.PlayerPropertyFlag = false;
			}
			break;
		case SELLPANEL:
			if (this.SellPanel != null)
			{
				UnityEngine.Object.Destroy(this.SellPanel);
				this.SellPanel = null;
				this.mSellPanel = null;
				this.SellFlag = false;
				// mIsSell goes back to false, undoing what OpenNpcShop set when it opened this
				// screen.
				this._xmlDataParse.mIsSell = false;
			}
			break;
		case TRANSACTION:
			if (this.TransactionPanel != null)
			{
				// A trade with a partner set is closed through the client before the screen goes.
				// When mTradeTarget is empty, there is no trade to close.
				if (Global.mInterClient.mMainCharacter.mTradeTarget != string.Empty)
				{
					Global.mInterClient.CloseTrade();
				}
				UnityEngine.Object.Destroy(this.TransactionPanel);
				this.TransactionPanel = null;
				this.TransactionObj = null;
				this.TransactionFlag = false;
			}
			break;
		case 5:
			// This case tests SkillPanelObj, the component, not skillPanel. enterSkillSelect runs
			// on it while it is still alive, before its object is destroyed.
			if (this.SkillPanelObj != null)
			{
				this.SkillPanelObj.enterSkillSelect();
				UnityEngine.Object.Destroy(this.skillPanel);
				this.skillPanel = null;
				this.SkillPanelObj = null;
				this.SkillopenFlag = false;
				if (this.GuildTipsFlag && this.guildTipsPanel != null)
				{
					GuildTips guildTips = this.guildTipsPanel.GetComponent<GuildTips>();
					if (guildTips.mType == GuildTips.GuildType.OpenSkill)
					{
						this.DestroyGuildTipsPanel();
					}
				}
			}
			break;
		case 6:
			if (this.smelterPanel != null)
			{
				// Smelter.PanelOut runs the screen's own closing on the component before its
				// object is destroyed.
				Smelter smelter = this.smelterPanel.GetComponent<Smelter>();
				smelter.PanelOut();
				UnityEngine.Object.Destroy(this.smelterPanel);
				this.smelterPanel = null;
				this.SmelteropenFlag = false;
				if (this.GuildTipsFlag && this.guildTipsPanel != null)
				{
					GuildTips guildTips = this.guildTipsPanel.GetComponent<GuildTips>();
					if (guildTips.mType == GuildTips.GuildType.QiangHuaGuild)
					{
						this.DestroyGuildTipsPanel();
					}
				}
				// When a target is selected, its star level is checked again and the smelter tips
				// screen is closed too. Without a target, the tips screen stays open.
				if (DisplayMap.mTarget != null)
				{
					DisplayMap.mTarget.CheckStarLevel();
					if (this.smelterTipsPanel != null)
					{
						UnityEngine.Object.Destroy(this.smelterTipsPanel);
						this.smelterTipsPanel = null;
						this.SmelterTipsFlag = false;
					}
				}
			}
			break;
		case 7:
			if (this.spiritPanel != null)
			{
				UnityEngine.Object.Destroy(this.spiritPanel);
				this.spiritPanel = null;
				this.spiritPanelObj = null;
				this.SpiritopenFlag = false;
			}
			break;
		case 8:
			if (this.rankingPanel != null)
			{
				UnityEngine.Object.Destroy(this.rankingPanel);
				this.rankingPanel = null;
				this.RankopenFlag = false;
			}
			break;
		case VIP:
			if (this.VIPPanel != null)
			{
				UnityEngine.Object.Destroy(this.VIPPanel);
				this.VIPPanel = null;
				this.vipopenFlag = false;
			}
			break;
		case 13:
			if (this.BMPPanel != null)
			{
				UnityEngine.Object.Destroy(this.BMPPanel);
				this.BMPPanel = null;
				this.bmpopenFlag = false;
			}
			break;
		case 14:
			if (this.FUNPanel != null)
			{
				UnityEngine.Object.Destroy(this.FUNPanel);
				this.FUNPanel = null;
				this.funopenFlag = false;
			}
			break;
		case 9:
			if (this.mallPanel != null)
			{
				// The loading indicator JiaZai is put back at the centre when the mall closes. The
				// kaifu screen below resets only its x and keeps y and z.
				this.JiaZai.transform.localPosition = Vector3.zero;
				UnityEngine.Object.Destroy(this.mallPanel);
				this.mallPanel = null;
				this.MallopenFlag = false;
			}
			break;
		case GUILD:
			if (this.guildPanel != null)
			{
				UnityEngine.Object.Destroy(this.guildPanel);
				this.guildPanel = null;
				this.GuildopenFlag = false;
				if (this.GuildTipsFlag && this.guildTipsPanel != null)
				{
					GuildTips guildTips = this.guildTipsPanel.GetComponent<GuildTips>();
					if (guildTips.mType == GuildTips.GuildType.OpenGuild)
					{
						this.DestroyGuildTipsPanel();
					}
				}
			}
			break;
		case 11:
			if (this.settingPanel != null)
			{
				// The settings screen's own ClosePanel runs first, but only when the component is
				// found.
				SettingPanelController setting = this.settingPanel.GetComponent<SettingPanelController>();
				if (setting != null)
				{
					setting.ClosePanel();
				}
				UnityEngine.Object.Destroy(this.settingPanel);
				this.settingPanel = null;
				this.mSettingTran = null;
				this.SetopenFlag = false;
			}
			break;
		case 12:
			if (this.chatPanel != null)
			{
				UnityEngine.Object.Destroy(this.chatPanel);
				this.chatPanel = null;
				this.ChatopneFlag = false;
			}
			break;
		case 39:
			if (this.spriteTowerPanel != null)
			{
				UnityEngine.Object.Destroy(this.spriteTowerPanel);
				this.spriteTowerPanel = null;
				this.SpriteToweropenFlag = false;
			}
			break;
		case 40:
			if (this.npcMapPanel != null)
			{
				UnityEngine.Object.Destroy(this.npcMapPanel);
				this.npcMapPanel = null;
				this.NpcMapopenFlag = false;
			}
			break;
		case 41:
			if (this.hookPanel != null)
			{
				UnityEngine.Object.Destroy(this.hookPanel);
				this.hookPanel = null;
				this.HookopenFlag = false;
			}
			break;
		case 42:
			if (this.giftPanel != null)
			{
				UnityEngine.Object.Destroy(this.giftPanel);
				this.giftPanel = null;
				this.GiftopenFlag = false;
			}
			break;
		case 34:
			// This screen has no open flag, so only the object and its reference are cleared.
			if (this.GameInstPanel != null)
			{
				UnityEngine.Object.Destroy(this.GameInstPanel);
				this.GameInstPanel = null;
			}
			break;
		case NEWPLAYERTIPS:
			if (this.newPlayerTipsPanel != null)
			{
				// Closing the new-player tips ends the first-entry state. Only then does the task
				// parser start asking for tasks and add the liveness animation.
				UnityEngine.Object.Destroy(this.newPlayerTipsPanel);
				this.newPlayerTipsPanel = null;
				DisplayMap.mIsFirstInGame = false;
				this._xmlDataParse.StartToGetTask();
				this._xmlDataParse.doAddLivenessAnim();
			}
			break;
		case DIALOGPANEL:
			// The dialogue screens are reused rather than destroyed: the open one is stopped,
			// emptied and hidden. The special dialogue is hidden only when the normal one is not
			// active.
			if (this._dialogController.gameObject.activeSelf)
			{
				this._dialogController.StopItween();
				this._dialogController.CleanData();
				this._dialogController.gameObject.SetActive(false);
				// An item view shown through the chat is destroyed along with the dialogue, but
				// only while DisplayMap.mShowXunzhang is set.
				if (DisplayMap.mShowXunzhang && this._ChatMessage.ShowItemPanel != null)
				{
					UnityEngine.Object.Destroy(this._ChatMessage.ShowItemPanel);
					this._ChatMessage.ShowItemPanel = null;
				}
			}
			else if (this._dialogControllerSpecial.gameObject.activeSelf)
			{
				this._dialogControllerSpecial.gameObject.SetActive(false);
			}
			break;
		case TASKPANEL:
			if (this.taskPanel != null)
			{
				UnityEngine.Object.Destroy(this.taskPanel);
				this.taskPanel = null;
				this.TaskopenFlag = false;
			}
			break;
		case 16:
			if (this.toastPanel != null)
			{
				UnityEngine.Object.Destroy(this.toastPanel);
				this.toastPanel = null;
				this.ToastopenFlag = false;
			}
			break;
		case 25:
			if (this.rchdPanel != null)
			{
				UnityEngine.Object.Destroy(this.rchdPanel);
				this.rchdPanel = null;
				this.RCHDopenFlag = false;
			}
			break;
		case 69:
			if (this.tesewanfaPanel != null)
			{
				UnityEngine.Object.Destroy(this.tesewanfaPanel);
				this.tesewanfaPanel = null;
				this.TesewanfaPanelopenFlag = false;
				// The ready count is set back to 0 along with the flag. The boss screen below does
				// the same with BossReady.
				this.TesewanfaReady = 0;
			}
			break;
		case BOSSITEM:
			if (this.BOSSPanel != null)
			{
				UnityEngine.Object.Destroy(this.BOSSPanel);
				this.BOSSPanel = null;
				this.bossOpenFlag = false;
				this.BossReady = 0;
			}
			break;
		case 38:
			if (this.bonusPanel != null)
			{
				UnityEngine.Object.Destroy(this.bonusPanel);
				this.bonusPanel = null;
				this.bonusopenFlag = false;
			}
			break;
		case 17:
			if (this.BonusItemPanel != null)
			{
				UnityEngine.Object.Destroy(this.BonusItemPanel);
				this.BonusItemPanel = null;
				this.bonusitemopenFlag = false;
			}
			break;
		case SEVENDAY:
			if (this.sevendayPanel != null)
			{
				UnityEngine.Object.Destroy(this.sevendayPanel);
				this.sevendayPanel = null;
				this.sevendayFlag = false;
			}
			break;
		case CZJL:
			if (this.CzJlPanel != null)
			{
				UnityEngine.Object.Destroy(this.CzJlPanel);
				this.CzJlPanel = null;
				this.CzJlFlag = false;
			}
			break;
		case EVERYDAY:
			if (this.everydayPanel != null)
			{
				UnityEngine.Object.Destroy(this.everydayPanel);
				this.everydayPanel = null;
				this.everydayFlag = false;
				this.mSignIn = null;
				if (this.GuildTipsFlag && this.guildTipsPanel != null)
				{
					GuildTips guildTips = this.guildTipsPanel.GetComponent<GuildTips>();
					if (guildTips.mType == GuildTips.GuildType.SignInGuild)
					{
						this.DestroyGuildTipsPanel();
					}
				}
			}
			break;
		case SHENQI:
			if (this.shenqiPanel != null)
			{
				UnityEngine.Object.Destroy(this.shenqiPanel);
				this.shenqiPanel = null;
				this.shenqiFlag = false;
			}
			break;
		case SHOUCHONG:
			if (this.shouchongPanel != null)
			{
				UnityEngine.Object.Destroy(this.shouchongPanel);
				this.shouchongPanel = null;
				this.shouchongFlag = false;
			}
			break;
		case SVIP:
			if (this.svipPanel != null)
			{
				UnityEngine.Object.Destroy(this.svipPanel);
				this.svipPanel = null;
				this.svipFlag = false;
			}
			break;
		case CHAOZHI:
			if (this.chaozhiPanel != null)
			{
				UnityEngine.Object.Destroy(this.chaozhiPanel);
				this.chaozhiPanel = null;
				this.chaozhiFlag = false;
			}
			break;
		case 15:
			if (this.bonusdepotPanel != null)
			{
				UnityEngine.Object.Destroy(this.bonusdepotPanel);
				this.bonusdepotPanel = null;
				this.mBonusDepot = null;
				this.bonusdepotopenFlag = false;
			}
			break;
		case QHLB:
			if (this.qhlbPanel != null)
			{
				UnityEngine.Object.Destroy(this.qhlbPanel);
				this.qhlbPanel = null;
				this.QHLBopenFlag = false;
			}
			break;
		case ZGBQ:
			if (this.zgbqPanel != null)
			{
				UnityEngine.Object.Destroy(this.zgbqPanel);
				this.zgbqPanel = null;
				this.ZGBQopenFlag = false;
			}
			break;
		case ZZHY:
			if (this.zzhyPanel != null)
			{
				UnityEngine.Object.Destroy(this.zzhyPanel);
				this.zzhyPanel = null;
				this.ZZHYopenFlag = false;
			}
			break;
		case ZJJN:
			if (this.zjjnPanel != null)
			{
				UnityEngine.Object.Destroy(this.zjjnPanel);
				this.zjjnPanel = null;
				this.ZJJNopenFlag = false;
			}
			break;
		case THLB:
			if (this.thlbPanel != null)
			{
				UnityEngine.Object.Destroy(this.thlbPanel);
				this.thlbPanel = null;
				this.THLBopenFlag = false;
			}
			break;
		case 91:
			if (this.ChouJiangPanel != null)
			{
				UnityEngine.Object.Destroy(this.ChouJiangPanel);
				this.ChouJiangPanel = null;
				this.choujiangOpenFlag = false;
			}
			break;
		case 97:
			if (this.FuFeiChouJiangPanel != null)
			{
				UnityEngine.Object.Destroy(this.FuFeiChouJiangPanel);
				this.FuFeiChouJiangPanel = null;
				this.fufeichoujiangOpenFlag = false;
			}
			break;
		case 93:
			if (this.RMBRankingPanel != null)
			{
				UnityEngine.Object.Destroy(this.RMBRankingPanel);
				this.RMBRankingPanel = null;
				this.rmbrankingOpenFlag = false;
			}
			break;
		case 94:
			if (this.IWantBeStrong != null)
			{
				UnityEngine.Object.Destroy(this.IWantBeStrong);
				this.IWantBeStrong = null;
				this.iwantbestrongOpenFlag = false;
			}
			break;
		case KFYL:
			if (this.kfylPanel != null)
			{
				UnityEngine.Object.Destroy(this.kfylPanel);
				this.kfylPanel = null;
				this.KFYLopenFlag = false;
			}
			break;
		case QWFW:
			if (this.qwfwPanel != null)
			{
				UnityEngine.Object.Destroy(this.qwfwPanel);
				this.qwfwPanel = null;
				this.QWFWopenFlag = false;
			}
			break;
		case 60:
			if (this.livenessPanel != null)
			{
				UnityEngine.Object.Destroy(this.livenessPanel);
				this.livenessPanel = null;
				this.LivenessFlag = false;
			}
			break;
		case TRANSFER:
			if (this.transferPanel != null)
			{
				UnityEngine.Object.Destroy(this.transferPanel);
				this.transferPanel = null;
				this.transferFlag = false;
			}
			break;
		case 73:
			if (this.kaifuPanel != null)
			{
				this.JiaZai.transform.localPosition = new Vector3(0f, this.JiaZai.transform.localPosition.y, this.JiaZai.transform.localPosition.z);
				UnityEngine.Object.Destroy(this.kaifuPanel);
				this.kaifuPanel = null;
				this.kaifuController = null;
				this.KaifuPanelFlag = false;
			}
			break;
		case JIJIN:
			if (this.jijinPanel != null)
			{
				UnityEngine.Object.Destroy(this.jijinPanel);
				this.jijinPanel = null;
				this.JiJinFlag = false;
			}
			break;
		case SIHUO:
			if (this.SIHUOPanel != null)
			{
				UnityEngine.Object.Destroy(this.SIHUOPanel);
				this.SIHUOPanel = null;
				this.sihuoFlag = false;
			}
			break;
		case EMAIL:
			if (this.emailPanel != null)
			{
				UnityEngine.Object.Destroy(this.emailPanel);
				this.emailPanel = null;
				this.EmailFlag = false;
			}
			break;
		case FULI:
			if (this.fuliPanel != null)
			{
				// The Fuli component is taken before Destroy, and Unity destroys objects at the
				// end of the frame, so fuli.State can still be read below. The state picks the tip
				// to close: 0 closes a level-gift tip, 2 closes an online-gift tip, and any other
				// state leaves the tip open.
				Fuli fuli = this.fuliPanel.GetComponent<Fuli>();
				UnityEngine.Object.Destroy(this.fuliPanel);
				this.fuliPanel = null;
				this.fuliFlag = false;
				if (this.GuildTipsFlag && this.guildTipsPanel != null)
				{
					GuildTips guildTips = this.guildTipsPanel.GetComponent<GuildTips>();
					switch (fuli.State)
					{
					case 0:
						if (guildTips.mType == GuildTips.GuildType.LevelGift)
						{
							this.DestroyGuildTipsPanel();
						}
						break;
					case 2:
						if (guildTips.mType == GuildTips.GuildType.OnLineGift)
						{
							this.DestroyGuildTipsPanel();
						}
						break;
					}
				}
			}
			break;
		case 51:
			if (this.JYPanel != null)
			{
				UnityEngine.Object.Destroy(this.JYPanel);
				this.JYPanel = null;
				this.jyopenFlag = false;
			}
			break;
		case 77:
			if (this.rechargeActivityPanel != null)
			{
				UnityEngine.Object.Destroy(this.rechargeActivityPanel);
				this.rechargeActivityPanel = null;
				this.rechargeActivity = null;
				this.rechargeActivityFlag = false;
			}
			break;
		case OFFLINE:
			if (this.offLinePanel != null)
			{
				UnityEngine.Object.Destroy(this.offLinePanel);
				this.offLinePanel = null;
				this.offline = null;
				this.offLineFlag = false;
				// OffLineBackState returns to -1 when this screen closes.
				this.OffLineBackState = -1;
			}
			break;
		case 79:
			if (this.MountPanel != null)
			{
				// The mount screen frees its six animations by key: k runs from 1 to 6, giving
				// "mount/1" to "mount/6".
				if (this.mount.mLoader != null)
				{
					for (int k = 1; k < 7; k++)
					{
						string key = "mount/" + k;
						this.mount.mLoader.DestroyedAnim(key);
					}
				}
				UnityEngine.Object.Destroy(this.MountPanel);
				this.MountPanel = null;
				this.mount = null;
				this.MountFlag = false;
			}
			break;
		case 81:
			if (this.ZhuanshengPanel != null)
			{
				UnityEngine.Object.Destroy(this.ZhuanshengPanel);
				this.ZhuanshengPanel = null;
				this.ZhuanShengShiZheFlag = false;
			}
			break;
		case EIGHTDIAGRAMS:
			if (this.eightDiagramsPanel != null)
			{
				UnityEngine.Object.Destroy(this.eightDiagramsPanel);
				this.eightDiagramsPanel = null;
				this.eightDiagramsOpenFlag = false;
			}
			break;
		case IMPERIALHEGEMONY:
			if (this.impHegemonyPanel != null)
			{
				UnityEngine.Object.Destroy(this.impHegemonyPanel);
				this.impHegemonyPanel = null;
				this.impHegemonyOpenFlag = false;
			}
			break;
		}
		// From here the steps run whatever the state was: the daily screen is closed and the item
		// chooser is destroyed if either is present.
		if (this.NewRiChangPanel != null)
		{
			this.NewRiChangPanel.CloseNewRiChang();
		}
		if (this.SelectItemPanelObj != null)
		{
			UnityEngine.Object.Destroy(this.SelectItemPanelObj);
		}
		// With the state at 0, no screen is marked open, so a later call skips every case and runs
		// only this reset.
		this.UIPanelState = 0;
		// The background's tween is stopped before its scale and position are reset; otherwise a
		// running tween would keep moving it after the reset.
		iTween.Stop(this.Windows_BG.gameObject);
		this.Windows_BG.gameObject.transform.localScale = Vector3.one;
		this.Windows_BG.gameObject.transform.localPosition = new Vector3(0f, 0f, -50f);
		this._BGController.HideBG();
		// The close target falls back to QUITOTHERPANEL, with an empty message param.
		this._GamePanelOut.OutTarget = GamePanelOut.PanelName.QUITOTHERPANEL;
		this._GamePanelOut.quitMsgParam = string.Empty;
		this.JiaZai.SetActive(false);
		// The unload runs after every reference to the closed screen has been cleared above, so
		// that screen's assets count as unused.
		if (gc_clean)
		{
			Resources.UnloadUnusedAssets();
			GC.Collect();
		}
		// This runs last, after the state reset, so a screen it reopens by message is not closed
		// again by this call.
		this.HandleWindowCloseCallback();
	}

	/// <summary>
	/// A two-step countdown for reopening the I-want-to-be-stronger screen. At 2, one close lowers
	/// it to 1; at 1, the next close sets it to 0 and sends the open message; at 0 it does nothing.
	/// For example, after it is set to 2, closing screen A leaves 1, and closing screen B sends the
	/// message.
	/// </summary>
	private void HandleWindowCloseCallback()
	{
		if (this.isNeedToReOpenIWantBeStrongFlag == 2)
		{
			this.isNeedToReOpenIWantBeStrongFlag = 1;
		}
		else if (this.isNeedToReOpenIWantBeStrongFlag == 1)
		{
			this.isNeedToReOpenIWantBeStrongFlag = 0;
			InterSource.Msgparam msgparam = new InterSource.Msgparam();
			msgparam.msgType = (int)MsgType.Interface_OpenIWantToBeStronger;
			this.uiToui(msgparam);
		}
	}

	/// <summary>
	/// Drops a screen's asset from AssetManager by the screen's state. States in _ignoreList keep
	/// their asset, and a state with no URL in stateUrlMap is passed over.
	/// </summary>
	private void UnloadAsset(int state)
	{
		if (this._ignoreList.Contains(state))
		{
			return;
		}
		if (this.stateUrlMap.ContainsKey(state))
		{
			AssetManager.Instance().Del(this.stateUrlMap[state]);
		}
	}

	/// <summary>
	/// Closes the guide tip and records, per tip type, in PlayerPrefs that the main character has
	/// seen it. It checks GuildTipsFlag and the panel itself, so callers need not check first; if
	/// either is missing, it does nothing.
	/// </summary>
	public void DestroyGuildTipsPanel()
	{
		if (this.GuildTipsFlag && this.guildTipsPanel != null)
		{
			GuildTips guildTips = this.guildTipsPanel.GetComponent<GuildTips>();
			switch (guildTips.mType)
			{
			// Most types store the character's name under a fixed key, so the value names the last
			// character that saw the tip. OpenGuild puts the name into the key as well.
			case GuildTips.GuildType.SignInGuild:
				PlayerPrefs.SetString("mSignTips", Global.mInterClient.mMainCharacter.mName);
				break;
			case GuildTips.GuildType.OneKeySell:
				PlayerPrefs.SetString("mPortableTips", Global.mInterClient.mMainCharacter.mName);
				break;
			case GuildTips.GuildType.LevelGift:
				PlayerPrefs.SetString("mLevelTips", Global.mInterClient.mMainCharacter.mName);
				break;
			case GuildTips.GuildType.OnLineGift:
				PlayerPrefs.SetString("mOnLineTips", Global.mInterClient.mMainCharacter.mName);
				break;
			case GuildTips.GuildType.OpenGuild:
				PlayerPrefs.SetString("mGuildTips" + Global.mInterClient.mMainCharacter.mName, Global.mInterClient.mMainCharacter.mName);
				break;
			case GuildTips.GuildType.OpenSkill:
				PlayerPrefs.SetString("mSkillTips", Global.mInterClient.mMainCharacter.mName);
				break;
			case GuildTips.GuildType.OneKeyRepair:
				// One-key repair keeps a count per character. When the key exists, the
				// OneKeyRepair field is raised by one and stored; the stored value is not read
				// back here. When the key is absent, the count starts at 1. Types with no case
				// here write nothing.
				if (PlayerPrefs.HasKey("mOneKeyRepairTips" + Global.mInterClient.mMainCharacter.mName))
				{
					this.OneKeyRepair++;
					PlayerPrefs.SetInt("mOneKeyRepairTips" + Global.mInterClient.mMainCharacter.mName, this.OneKeyRepair);
				}
				else
				{
					this.OneKeyRepair = 0;
					this.OneKeyRepair++;
					PlayerPrefs.SetInt("mOneKeyRepairTips" + Global.mInterClient.mMainCharacter.mName, this.OneKeyRepair);
				}
				break;
			case GuildTips.GuildType.OneKeyRepairquick:
				PlayerPrefs.SetString("OneKeyRepairquick", Global.mInterClient.mMainCharacter.mName);
				break;
			}
			UnityEngine.Object.Destroy(this.guildTipsPanel);
			this.guildTipsPanel = null;
			this.GuildTipsFlag = false;
			// Once the tip is gone, FightStateInGuild returns to 0 and the new-function notice is
			// shown again.
			this.FightStateInGuild = 0;
			if (NewFunctionNoticeController.Instance != null)
			{
				NewFunctionNoticeController.Instance.Show();
			}
			// The hot-key bar is reopened only when the tip had set HotKeyStateInGuild and the bar
			// is closed. If the bar is already open, HotKeyStateInGuild stays true.
			if (this.HotKeyStateInGuild && !this.mHotKey.OpenHotkey)
			{
				this.mHotKey.OpenHotkey = true;
				this.HotKeyStateInGuild = false;
			}
		}
	}
}
