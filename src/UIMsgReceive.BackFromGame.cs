/*
 * Tears down the in-game state when the client leaves play, and holds a few helpers for panels and
 * strings. BackToSelectChar handles the timeout path and then runs CleanSelectCharData.
 * GoConnectAgain handles the reconnect path and then runs CleanConnectAgainData. IsBackToLogin
 * picks between BackToLogin and GoConnectAgain, and ShowNoNetworkTips opens the no-network screen
 * without a full cleanup. All of these share the panel fields of this partial class, the static
 * DisplayMap fields, the message queue and the mBackState/mBgState indicators. SetDepth,
 * GetMountData and the Regex-based string helpers are used both from here and from outside.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using InterMsg;

public partial class UIMsgReceive : MonoBehaviour {

    /// <summary>
    /// Values written to mBackState; BackToSelectChar stores BACK_STATE_SELECTCHAR and
    /// GoConnectAgain stores BACK_STATE_CONNECTAGAIN.
    /// </summary>
    public class BackStateFromGame
    {
        //返回界面指示，0为无，1为登陆界面，2为选角色，3为自动重连
        public const int BACK_STATE_NONE = 0;
        public const int BACK_STATE_LOGIN = 1;
        public const int BACK_STATE_SELECTCHAR = 2;
        public const int BACK_STATE_CONNECTAGAIN = 3;
    }
    /// <summary>
    /// Values for mBgState; only STATE_SELECTCHAR is assigned in this file.
    /// </summary>
    public class BgState
    {
        //界面指示，1为登陆界面，2为选角色，3为超时界面
        public const int STATE_LOGIN = 1;
        public const int STATE_SELECTCHAR = 2;
        public const int STATE_NONETWORKTIPS = 3;
    }

    //selecetchardialogue->server没有返回信息，此时客户端超时处理
    void BackToSelectChar()
    {
        //技能释放条件
        SkillParam.activationSKill.Clear();
        // Resets the skill index together with the activation list, so the next session starts
        // with no pending skill.
        SkillParam.mCur = 0;

        //技能cd
        CDTimeManager.CDList.Clear();

		//回选人界面 背景处理
		if (_LoginController.mBg != null)
			_LoginController.ShowStaticBG ();

        // Each non-null layer effect is torn down, re-initialised and deactivated, and the list is
        // then emptied; null entries are skipped but are still removed by Clear.
        if (DisplayMap.mLayerEffect != null)
        {
            for (int i = 0; i < DisplayMap.mLayerEffect.Count; i++)
            {
                if (DisplayMap.mLayerEffect[i] != null)
                {
                    DisplayMap.mLayerEffect[i].DestroyTheEnd();
                    DisplayMap.mLayerEffect[i].Init();
                    DisplayMap.mLayerEffect[i].gameObject.SetActive(false);
                }
            }
            DisplayMap.mLayerEffect.Clear();
        }

        if (mNewFunctionTipsSpecial != null) {
            mNewFunctionTipsSpecial.DestroyTheEnd ();
        }

        GameCameraEffect.DestroyMapLoading();
        
		ClearEventTrigger ();
        
		_LoginController.mCheckNet = false;
		mDelayDialog = false;
        // Both indicators are set before the panels are rebuilt, so later handlers see the
        // select-character state.
        mBackState = BackStateFromGame.BACK_STATE_SELECTCHAR;
        mBgState = BgState.STATE_SELECTCHAR;

        // One Msgparam is reused for both messages and only msgType changes: the update panel is
        // opened and then immediately closed.
        InterSource.Msgparam param = new InterSource.Msgparam();
        param.msgType = UIMessageType.UpdatePanel_Act_Open;
        uiToui(param);
        param.msgType = UIMessageType.UpdatePanel_Act_Close;
        uiToui(param);
        // mDisposeFlag is emptied and then dropped to null; ActivityNumHangder checks for null
        // before touching it.
        if (mDisposeFlag != null)
        {
                mDisposeFlag.Clear();
                mDisposeFlag = null;
        }
        _tenLoopSound.GetComponent<AudioSource>().Stop();

        // The new-function tip is only dismissed while the game panel is active.
        if (_GamePanelController.gameObject.activeSelf)
            mShortcutBar.NewFunctionTip.OutTip();
        // Shared cleanup runs last, with toSelect left at true, so it also calls EnterGame and
        // sends BackToSelectCharPanel.
        CleanSelectCharData();
    }

    // Clears the game's screens, tips, map and data; toSelect then goes on to character select.
    void CleanSelectCharData(bool toSelect = true)
    {
        ClearEventTrigger();
        //清空登陆界面背景音乐
        GameCameraEffect.InMap();

        InterSource.Msgparam param = new InterSource.Msgparam();
        param.msgType = UIMessageType.STOP_PLAYER_JUEJI_LEARN;
        uiToui (param);

        // Clears the activity counts held on the global receiver, the same dictionary that
        // ActivityNumHangder removes entries from.
        if (Global.uiMsgReceive.mActivityNum != null)
            Global.uiMsgReceive.mActivityNum.Clear();

        if (DisplayMap.mLayerEffect != null)
        {
            for (int i = 0; i < DisplayMap.mLayerEffect.Count; i++)
            {
                if (DisplayMap.mLayerEffect[i] != null)
                {
                    DisplayMap.mLayerEffect[i].DestroyTheEnd();
                    DisplayMap.mLayerEffect[i].Init();
                    DisplayMap.mLayerEffect[i].gameObject.SetActive(false);
                }
            }
            DisplayMap.mLayerEffect.Clear();
        }

        if (mNewFunctionTipsSpecial != null) {
            mNewFunctionTipsSpecial.DestroyTheEnd ();
        }

        //关闭所有其他玩家界面
        OplayerS.OpenOtherPlayer(false, true);
        
        //清空vdd预加载
        if (DisplayMap.mVDDPreLoader != null)
        {
            DisplayMap.mVDDPreLoader.DestroyTheEnd();
            DisplayMap.mVDDPreLoader = null;
        }

        //镜头偏移
        if (DisplayMap.ChangeCameraSize == true)
        {
            // When the map had changed the camera size, the change is stopped and the UI camera is
            // put back to orthographic size 1.
            LoginController.startChange = false;
            UICamera.mainCamera.orthographicSize = 1f;
        }

		//stop player move
		if (DisplayMap.mTarget != null)
			DisplayMap.mTarget.StopMove ();
		
		//is cross map auto
		DisplayMap.MIsCrossAuto  =  false;
		// Static DisplayMap flags outlive the scene objects, so they are reset here or they would
		// carry over into the next session.
		DisplayMap.mUpdatePos    =  false;
		DisplayMap.mIsOutHookPoint = false;
		_DisplayGround.isingame = false;

        OplayerS.CloseAllPanel();

        //清空多线程处理队列  用于存储msg
        lock (queue)
        {
            // Clearing under the lock on queue keeps this from overlapping any other code that
            // locks the same queue, and it drops messages still waiting from the old session.
            queue.Clear();
        }

        //clean client
        if (newPlayerTipsPanel != null)
        {
            param.msgType = UIMessageType.PUBLIC_GUIDE;
            uiToui(param);
        }
        // The inter-client is ended before the player target is destroyed; the target gets
        // DestroyTheEnd(true) first and its GameObject is destroyed afterwards.
        Global.mInterClient.DestroyTheEnd();
        if (DisplayMap.mTarget != null)
        {
            DisplayMap.mTarget.DestroyTheEnd(true);
            GameObject.Destroy(DisplayMap.mTarget.gameObject);
        }

        //secondTimedisplay
        if (fuliPanel != null)
        {
            // Each timed panel below follows the same pattern: destroy it, null the field and
            // clear its open flag, so that a later open check starts from scratch.
            GameObject.Destroy(fuliPanel);
            fuliPanel = null;
            fuliFlag = false;
        }
        //fb倒计时
        if (fbcounttimePanel != null)
        {
            // The countdown's TimeAnchor is destroyed explicitly, together with the panel itself.
            FBCOUNTTIME countdown = fbcounttimePanel.GetComponent<FBCOUNTTIME>();
            if (countdown.TimeAnchor != null)
                GameObject.Destroy(countdown.TimeAnchor);
            GameObject.Destroy(fbcounttimePanel);
            fbcounttimePanel = null;
            fbcountopenFlag = false;
        }
        //pk倒计时
        if (pkcounttimePanel != null)
        {
            GameObject.Destroy(pkcounttimePanel);
            pkcounttimePanel = null;
            pkcountopenFlag = false;
        }
        //左马车倒计时
        if (zyzPanel != null)
        {
            GameObject.Destroy(zyzPanel);
            zyzPanel = null;
            zyzopenFlag = false;
        }
        ShowLeftTaskPanel(true);//显示只有运送镖车时隐藏的左任务面板
        if (teaminvitePanel != null)
        {
            GameObject.Destroy(teaminvitePanel);
            teaminvitePanel = null;
            TeamInviteopenFlag = false;
        }
        if (teamreqPanel != null)
        {
            GameObject.Destroy(teamreqPanel);
            teamreqPanel = null;
            TeamReqopenFlag = false;
        }

        _xmlDataParse.TaskButtonClick();
        AutoHGHYTask = false;

        if (smelterTipsPanel != null)
        {
            GameObject.Destroy(smelterTipsPanel);
            smelterTipsPanel = null;
            if (_smelterTipsSound != null)
                _smelterTipsSound.GetComponent<AudioSource>().Stop();
        }

        if (itemTipPanel.gameObject.activeSelf)
        {
            itemTipPanel.gameObject.SetActive(false);
        }

        // ClosePanel is called for every id in TipsNum before the list is cleared further down.
        foreach (int tip in TipsNum)
            ClosePanel(tip, true);

        //打开鸣仙镇 云雾缭绕
        if (littleMap.ShowRightTop == false)
            littleMap.PickUpMapPanel();

        Liveaddpoint = 0;
        mEmailNum=0;
        mLocalEmail.Clear();
        // Chained assignment sets all three counters to 0.
        mServerNowTime=RCHDCount=OldRCHDCount=0;
        TipsNum.Clear();
        RecPKHDTS = true;

        // Default Type 0, so the loading object gets depth 5 with an automatic render queue.
        SetDepth(JiaZai, 5);

        littleMap.CancelTips();
        _ChatMessage.ItemList.Clear();
        ChatMessage.isChangItem = false;
        DisplayMap.ChangeMapLoading = false;
        DisplayMap.mAutoFightState = 0;

        DisplayMap.CleanData(false);

        _xmlDataParse.CleanData();
        DisplayMap.DestroyTheEnd(false);

        _gameMsgReceive.MeetList.Clear();
        _gameMsgReceive.CleanPlayerItem();

        _LoginController.GameCon.SetActive(false);
        _gameMsgReceive.Buff.transform.parent = _GamePanelController.transform.parent;
        _gameMsgReceive.Buff.RemoveAllBuffItem();
        _LoginController.LittleMap.SetActive(false);
        DieExp.SetActive(false);
        //关闭等级礼包入口
        if (_GamePanelController.mJYLIcon.activeSelf)
        {
            _GamePanelController.mJYLIcon.SetActive(false);
        }
        //关闭五一活动入口
        if (_GamePanelController.mBigNews.gameObject.activeSelf)
        {
            _GamePanelController.mBigNews.gameObject.SetActive(false);
        }
        // With toSelect false, everything above still runs, but EnterGame is not called and
        // BackToSelectCharPanel is not sent.
        if (toSelect)
        {
            _LoginController.EnterGame();

            //界面回选人
            param.msgType = UIMessageType.BackToSelectCharPanel;
            uiToui(param);
        }

        if (mPubGuideTip != null)
            mPubGuideTip.On_Destroy(true);

        //删除血色黄昏的倒计时
        littleMap.SetXSHDTime(0);

        // Per-session DisplayMap statics go back to their starting values: numbers to 0, flags to
        // false and names to the empty string.
        DisplayMap.mWorldExp = 0;
        DisplayMap.initflag = false;
        DisplayMap.mFlyToFight = false;
        DisplayMap.mOneSkill = 0;
        DisplayMap.mIsDoTask = false;
        DisplayMap.mLastFindTargetID = 0;
        DisplayMap.mLastFindTargetName = string.Empty;
        DisplayMap.mTmzcState = string.Empty;
        XmlDataParse.mIsFirstOpenTask = true;

        CloseTips();
        ShowJiHuo = 0;
        ShowVIP = 0;
        DestroyGuildTipsPanel();
        PanelOut(false);

        if (mTaskTips.activeSelf)
            mTaskTips.SetActive(false);

        // Runs after the objects above are destroyed, so that their assets can count as unused;
        // GC.Collect then reclaims managed memory.
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }
    void ShowNoNetworkTips()
    {
        // Does nothing when the no-network panel already exists or a player target is still
        // present.
        if (noNetworkTipsPanel != null || DisplayMap.mTarget != null) //if is loging out
            return;
        
        //回选人界面 背景处理
        if (_LoginController.mBg != null)
            _LoginController.ShowStaticBG();
        
        if (mNewFunctionTipsSpecial != null) {
            mNewFunctionTipsSpecial.DestroyTheEnd ();
        }
        DisplayMap.ChangeMapLoading = false;
        _LoginController.mCheckNet = false;
        _tenLoopSound.GetComponent<AudioSource>().Stop();
        //播放登陆界面背景
        PlayDengLuSound();

        InterSource.Msgparam param = new InterSource.Msgparam();
        //关闭所有其他玩家界面
        OplayerS.OpenOtherPlayer(false, true);
        
        //清空vdd预加载
        if (DisplayMap.mVDDPreLoader != null)
        {
            DisplayMap.mVDDPreLoader.DestroyTheEnd();
            DisplayMap.mVDDPreLoader = null;
        }

        //镜头偏移
        if (DisplayMap.ChangeCameraSize == true)
        {
            LoginController.startChange = false;
            UICamera.mainCamera.orthographicSize = 1f;
        }

        // Any reconnect tip is closed before the no-network message opens its panel, so the two
        // are not shown together.
        if (connectAgainTipsPanel != null)
            ClosePanel(CONNECTAGAINTIPS, true);
        if (noNetworkTipsPanel == null)
        {
            param.msgType = UIMessageType.NONETWORK;
            uiToui(param);
        }

        if (smelterTipsPanel != null)
        {
            GameObject.Destroy(smelterTipsPanel);
            smelterTipsPanel = null;
            if (_smelterTipsSound != null)
                _smelterTipsSound.GetComponent<AudioSource>().Stop();
        }

        if (itemTipPanel.gameObject.activeSelf)
        {
            itemTipPanel.gameObject.SetActive(false);
        }
        DisplayMap.mUpdatePos = false;
        DisplayMap.mIsOutHookPoint = false;
        DestroyGuildTipsPanel();
        // This path calls PanelOut(true), while both cleanup methods call PanelOut(false).
        PanelOut(true);
        
        OplayerS.CloseAllPanel();
    }
    void ShowConnectAgainTips()
    {
        if (_LoginController.mBg != null)
            _LoginController.ShowStaticBG();

        m_Recieve.isSessionValid();
    }
    //player client gameobject clean
    void GoConnectAgain()
    {
        ClearEventTrigger();

        // Once the reconnect tips panel exists, repeated calls only clear event triggers and
        // return.
        if (connectAgainTipsPanel != null)
            return;

        _LoginController.mCheckNet = false;
        GameCameraEffect.DestroyMapLoading();
        mDelayDialog = false;
        // Auto-login and the CONNECTAGAIN back state are set before cleanup, so the flow that
        // follows knows it is reconnecting.
        DisplayMap.mIsAutoLogin = true;
        mBackState = BackStateFromGame.BACK_STATE_CONNECTAGAIN;
        if (DisplayMap.ChangeCameraSize == true)
        {
            LoginController.startChange = false;
            UICamera.mainCamera.orthographicSize = 1f;
        }
        InterSource.Msgparam param = new InterSource.Msgparam();
        param.msgType = UIMessageType.UpdatePanel_Act_Close;
        uiToui(param);
        // The update panel is closed before cleanup; unlike BackToSelectChar, it is not opened
        // first.
        CleanConnectAgainData();
        _tenLoopSound.GetComponent<AudioSource>().Stop();
        //播放登陆界面背景
        PlayDengLuSound();

        if (_GamePanelController.gameObject.activeSelf)
            mShortcutBar.NewFunctionTip.OutTip();
    }
    /// <summary>
    /// Reconnect variant of CleanSelectCharData. It also sends AUTO_RECONNECTION and closes the
    /// character select and create panels. It always calls EnterGame and sends
    /// BackToSelectCharPanel. It skips the camera InMap call, the activity-count clear, the VDD
    /// preloader cleanup and the other-player close.
    /// </summary>
    void CleanConnectAgainData()
    {
        ClearEventTrigger();
        InterSource.Msgparam param = new InterSource.Msgparam();
        param.msgType = UIMessageType.STOP_PLAYER_JUEJI_LEARN;
        uiToui (param);

        // The same param object carries STOP_PLAYER_JUEJI_LEARN first and then AUTO_RECONNECTION.
        param.msgType = UIMessageType.AUTO_RECONNECTION;
        uiToui(param);

        if (DisplayMap.mTarget != null)
            DisplayMap.mTarget.StopMove();
        DisplayMap.ChangeMapLoading = false;
        DisplayMap.MIsCrossAuto = false;
        DisplayMap.mUpdatePos = false;
        DisplayMap.mIsOutHookPoint = false;
        _DisplayGround.isingame = false;
        
        lock (queue)
        {
            queue.Clear();
        }

        // The character select and create panels are closed and their fields nulled here, ahead of
        // the BackToSelectCharPanel message sent near the end.
        if (selectCharacterPanel != null)
        {
            ClosePanel(SELECTCHAR, true);
            selectCharacterPanel = null;
        }
        if (createCharacterPanel != null)
        {
            ClosePanel(CREATECHAR, true);
            createCharacterPanel = null;
        }
        Global.mInterClient.DestroyTheEnd();
        if (newPlayerTipsPanel != null)
        {
            param.msgType = UIMessageType.PUBLIC_GUIDE;
            uiToui(param);
        }
        
        if (DisplayMap.mTarget != null)
        {
            DisplayMap.mTarget.DestroyTheEnd(true);
            GameObject.Destroy(DisplayMap.mTarget.gameObject);
        }

        //secondTimedisplay
        if (fuliPanel != null)
        {
            GameObject.Destroy(fuliPanel);
            fuliPanel = null;
            fuliFlag = false;
        }
        //fb倒计时
        if (fbcounttimePanel != null)
        {
            FBCOUNTTIME countdown = fbcounttimePanel.GetComponent<FBCOUNTTIME>();
            if (countdown.TimeAnchor != null)
                GameObject.Destroy(countdown.TimeAnchor);
            GameObject.Destroy(fbcounttimePanel);
            fbcounttimePanel = null;
            fbcountopenFlag = false;
        }
        //pk倒计时
        if (pkcounttimePanel != null)
        {
            GameObject.Destroy(pkcounttimePanel);
            pkcounttimePanel = null;
            pkcountopenFlag = false;
        }
        //左马车倒计时
        if (zyzPanel != null)
        {
            GameObject.Destroy(zyzPanel);
            zyzPanel = null;
            zyzopenFlag = false;
        }
        ShowLeftTaskPanel(true);//显示只有运送镖车时隐藏的左任务面板
        if (teaminvitePanel != null)
        {
            GameObject.Destroy(teaminvitePanel);
            teaminvitePanel = null;
            TeamInviteopenFlag = false;
        }
        if (teamreqPanel != null)
        {
            GameObject.Destroy(teamreqPanel);
            teamreqPanel = null;
            TeamReqopenFlag = false;
        }

        _xmlDataParse.TaskButtonClick();
        AutoHGHYTask = false;

        // As in CleanSelectCharData, every tip id is closed before TipsNum is cleared.
        foreach (int tip in TipsNum)
            ClosePanel(tip, true);

        Liveaddpoint = 0;
        mEmailNum = 0;
        mLocalEmail.Clear();
        mServerNowTime = RCHDCount = OldRCHDCount = 0;
        TipsNum.Clear();
        RecPKHDTS = true;
        SetDepth(JiaZai, 5);
        
        if (smelterTipsPanel != null)
        {
            GameObject.Destroy(smelterTipsPanel);
            smelterTipsPanel = null;
            if (_smelterTipsSound != null)
                _smelterTipsSound.GetComponent<AudioSource>().Stop();
        }
        if (itemTipPanel.gameObject.activeSelf)
        {
            itemTipPanel.gameObject.SetActive(false);
        }

        //打开鸣仙镇 云雾缭绕
        if (littleMap.ShowRightTop == false)
            littleMap.PickUpMapPanel();

        littleMap.CancelTips();
        _ChatMessage.ItemList.Clear();
        ChatMessage.isChangItem = false;
        
        OplayerS.CloseAllPanel();
        DisplayMap.mAutoFightState = 0;

        DisplayMap.CleanData(false);
        DisplayMap.DestroyTheEnd(false);

        _LoginController.GameCon.SetActive(false);
        _gameMsgReceive.Buff.transform.parent = _GamePanelController.transform.parent;
        _gameMsgReceive.Buff.RemoveAllBuffItem();
        _LoginController.LittleMap.SetActive(false);
        DieExp.SetActive(false);

        _gameMsgReceive.CleanPlayerItem();
        _xmlDataParse.CleanData();
        XmlDataParse.mIsFirstOpenTask = true;

        DestroyGuildTipsPanel();
        PanelOut(false);
        
        if (mTaskTips.activeSelf)
            mTaskTips.SetActive(false);

        CloseTips();
        ShowJiHuo = 0;
        ShowVIP = 0;

        // Unconditional here, where CleanSelectCharData guards these steps with toSelect.
        _LoginController.EnterGame();
        
        //界面回选人
        param.msgType = UIMessageType.BackToSelectCharPanel;
        uiToui(param);

        if (mPubGuideTip != null)
            mPubGuideTip.On_Destroy(true);

        //删除血色黄昏的倒计时
        littleMap.SetXSHDTime(0);

        DisplayMap.mWorldExp = 0;
        DisplayMap.initflag = false;
        DisplayMap.mFlyToFight = false;
        DisplayMap.mOneSkill = 0;
        DisplayMap.mIsDoTask = false;
        DisplayMap.mLastFindTargetID = 0;
        DisplayMap.mLastFindTargetName = string.Empty;
        DisplayMap.mTmzcState = string.Empty;

        Resources.UnloadUnusedAssets();
        GC.Collect();
    }
    public void IsBackToLogin(bool is_backtologin)
    {
        // false goes to BackToLogin(true); true goes to the reconnect path.
        if (is_backtologin == false)
            BackToLogin(true);
        else
            GoConnectAgain();
    }
    public void ShowLoadingBar(int Type = 0, int Depth = 0)
    {
        if(loadController != null)
        {
            // Type 1 is passed, so the loading panel's render queue starts at DefaultRQ + Depth,
            // for example DefaultRQ + 0 with the defaults.
            SetDepth(loadController.gameObject, Depth, 1); 
            loadController.StartLoadProcess(Type, false);
        }
    }
    void CloseTips()
    {
        // Each tip that exists is closed with ClosePanel(..., false) and its field nulled; RCHD
        // also clears its open flag.
        if (RCHDtips != null)
        {
            ClosePanel(RCHDTIPS, false);
            RCHDtips = null;
            RCHDtipsFlag = false;
        }
        if (getSpiritTipsPanel != null)
        {
            ClosePanel(GETSPIRITTIPS, false);
            getSpiritTipsPanel = null;
        }
        if (spiritTipsPanel != null)
        {
            ClosePanel(SPIRITTIPS, false);
            spiritTipsPanel = null;
        }

        if (mBuyPlugs != null) {
            mBuyPlugs.Close_Click ();
            // BuyItemID is reset only when the buy-plugs panel was open.
            BuyItemID = 0;
        }
    }
    IEnumerator SessionClosed(object param)
    {
        // Coroutine: waits 0.1 seconds of scaled time before showing anything.
        yield return new WaitForSeconds(0.1f);
        // param must be a string or null; an empty or null value shows no authentication tip.
        string errorTips = (string)param;
        if (!string.IsNullOrEmpty(errorTips))
        {
            _LoginController.tipsText.text = errorTips;
            _LoginController.mAuthenTips.SetActive(true);
        }
    }
    public void ActivityNumHangder(int windowsId)
    {
        // Removes windowsId from both dictionaries when present, each guarded against null, and
        // then refreshes the little map's activity parameters.
        if (mDisposeFlag != null && mDisposeFlag.ContainsKey(windowsId))
            mDisposeFlag.Remove(windowsId);
        if (mActivityNum != null && mActivityNum.ContainsKey(windowsId))
            mActivityNum.Remove(windowsId);
        littleMap.SetActivityParam();
    }
    /// <summary>
    /// 发送查询坐骑信息包
    /// </summary>
    public void GetMountData()
    {
        int StartID = 0;
        // Sends 6 × 3 = 18 requests: the job sets the base ID, i adds i × 10000000 and j adds j ×
        // 1000.
        for (int i = 0; i < 6; i++)
        {
            switch (Global.mInterClient.mMainCharacter.mJob)
            {
                case (int)JobType.JOB_KIND_SOULMAN:
                    StartID = 10101001;
                    break;
                case (int)JobType.JOB_KIND_KUNGFUMAN:
                    StartID = 10201001;
                    break;
                case (int)JobType.JOB_KIND_ARMYMAN:
                    StartID = 10301001;
                    break;
            }
            // Example for JOB_KIND_SOULMAN with i = 1: 10101001 + 10000000 = 20101001, so the
            // requests are 20101001, 20102001 and 20103001.
            StartID += 10000000 * i;
            for (int j = 0; j < 3; j++)
            {
                Global.mInterClient.GetMountDesp(StartID + 1000 * j);
            }
        }
    }
    /// <summary>
    /// Sets the panel depth and picks its render queue: Type 1 gives StartAt with
    /// startingRenderQueue = DefaultRQ + mDepth, and any other Type gives Automatic. Objects
    /// without a UIPanel are left untouched.
    /// </summary>
    public void SetDepth(GameObject mPanel, int mDepth, int Type = 0)//0为默认 方便管理 1为特殊UI只按照深度  控制层级  不控制绘制顺序
    {
        UIPanel panel = mPanel.GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.depth = mDepth;
            if (Type == 1)
            {
                panel.renderQueue = UIPanel.RenderQueue.StartAt;
                panel.startingRenderQueue = DefaultRQ + mDepth;
            }
            else
            {
                panel.renderQueue = UIPanel.RenderQueue.Automatic;
            }

            //是否需要判断层级  8501 邀组不受层级控制 目前定邀组深度为8  当其他界面为此深度时 邀组会优先展示
            //guidetip 提示层 必须不能小于pubstore
            if (mPanel == teaminvitePanel || mPanel == teamreqPanel || mPanel == vipalertPanel || mPanel == changItemTipsPanel || mPanel == activateTipsPanel || mPanel == taskTipsPanel || mPanel == FCM)
            {
                if (guildTipsPanel != null)//判断结婚组队最上层
                {
                    GuildTips guildTips = guildTipsPanel.GetComponent<GuildTips>();
                    // Any guild tip other than LeaveFB forces depth 8 and an automatic queue,
                    // overriding mDepth and a Type 1 StartAt. A LeaveFB tip falls through to the
                    // same sorting-layer check as the no-guild-tip case.
                    if (guildTips.mType != GuildTips.GuildType.LeaveFB)
                    {
                        panel.depth = 8;
                        panel.renderQueue = UIPanel.RenderQueue.Automatic;
                    }
                    else if (attributePanel != null || MountPanel != null || wingPanel != null || PlayerPropertyPanel != null)
                    {
                        // Only the listed tip panels move to the "Layer 2" sorting layer, and only
                        // while an attribute, mount, wing or property panel is open.
                        panel.sortingLayerName = "Layer 2";
                    }
                }
                else if (attributePanel != null || MountPanel != null || wingPanel != null || PlayerPropertyPanel != null)
                {
                    panel.sortingLayerName = "Layer 2";
                }
            }
        }
    }
    //运送镖车时隐藏左边任务面板
    void ShowLeftTaskPanel(bool show)
    {
        // The named sibling is toggled along with the panel; when it is missing, only a log line
        // is written.
        LeftTaskPanel.SetActive(show);
        if (LeftTaskPanel.transform.parent.FindChild("2_ShouFang_DrawCall1"))
            LeftTaskPanel.transform.parent.FindChild("2_ShouFang_DrawCall1").gameObject.SetActive(show);
        else
            Debug.Log("don`t find gameobject with name <2_ShouFang_DrawCall1>");
    }
    #region gameobject is clean

    delegate void ClearDataEventHandler();

    delegate void AddJob(AssetInfo info);
    delegate void ClearJob(TaskType taskType);

    public string RemoveNumber(string key)
    {
        // Strips every digit: "ab1c2" becomes "abc".
        return System.Text.RegularExpressions.Regex.Replace(key, @"\d", string.Empty);
    }

    public string RemoveNotNumber(string key)
    {
        // Strips every non-digit: "abc12d3" becomes "123".
        return System.Text.RegularExpressions.Regex.Replace(key,"[^\\d]*", string.Empty);
    }

    public string RemoveLastNum(string key)
    {
        // Example: "a1b22" strips to "ab" and last is "b". LastIndexOf gives 2, so "a1b" is
        // returned. A key made only of digits returns the empty string.
        string strSource = RemoveNumber(key);
        if (strSource == string.Empty)
            return string.Empty;
        string last = strSource.Substring(strSource.Length - 1);
        // last is the last non-digit character, so LastIndexOf finds where the trailing digit run
        // starts.
        int n = key.LastIndexOf(last);
        return key.Substring(0, n + 1);
    }

    #endregion

}
