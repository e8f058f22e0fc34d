using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The map on screen: its players (mLayerMid), the effects playing (mLayerEffect), the main player
/// (mTarget), the effects' shared art (mVDDPreLoader), the item atlas with its "default" sprite
/// (GameItem, a scene object; while none is set, those images are not drawn), and the map and
/// game state the screens read and reset.
/// </summary>
public static class DisplayMap
{
	public static DisplayObjectPlayer mTarget;
	public static DisplayLayer mLayerMid = new DisplayLayer();
	public static List<DisplayEffectMC> mLayerEffect = new List<DisplayEffectMC>();
	public static InterSource.NetLoaderAnimation mVDDPreLoader;
	public static tk2dSpriteCollectionData GameItem;
	// Other players are hidden (HidePlayer).
	public static bool mHidePlayer;

	public static int mConnectState;
	public static bool mIsAutoLogin;
	public static bool mIsFirstInGame;
	public static bool initflag;
	public static bool ChangeCameraSize;
	public static bool ChangeMapLoading;
	public static bool MIsCrossAuto;
	public static bool mUpdatePos;
	public static bool mIsOutHookPoint;
	public static int mAutoFightState;
	public static bool mStartFindTarget;
	public static bool mFlyToFight;
	public static int mOneSkill;
	public static bool mIsDoTask;
	public static bool mIsDoingTask;
	public static uint mLastFindTargetID;
	public static string mLastFindTargetName = string.Empty;
	public static string mTmzcState = string.Empty;
	public static int mMallState;
	public static bool mShowXunzhang;
	public static int mWorldExp;

	/// <summary>
	/// The local position of a map tile, 48 x 32 pixels; a sprite's anchor (24, 16) is its middle.
	/// </summary>
	public static Vector3 TilePos(int x, int y)
	{
		return new Vector3(x * 48, -y * 32, 0f);
	}

	/// <summary>
	/// Shows the ghost's name in its colour over the player; the VIP mark stays as it is.
	/// </summary>
	public static void SetGhostName(InterGhost ghost, DisplayObjectPlayer player)
	{
		if (ghost == null || player == null)
		{
			return;
		}
		player.SetName(ghost.mName, ghost.mNameColor, player.mPlayer.VipSprite.gameObject.activeSelf);
	}

	/// <summary>
	/// Hides or shows every player but the main one. Each layer is put out and dropped from its
	/// sprite, so the next draw sets it again and shows it by the drawing rules unless hidden.
	/// </summary>
	public static void HidePlayer(bool hide)
	{
		mHidePlayer = hide;
		for (int i = 0; i < mLayerMid.mObjects.Count; i++)
		{
			DisplayObjectPlayer o = mLayerMid.mObjects[i] as DisplayObjectPlayer;
			if (o != null && o != mTarget)
			{
				PutOut(o.mCloth);
				PutOut(o.mWeapon);
				PutOut(o.mWing);
				PutOut(o.mMount);
			}
		}
	}

	public static void PutOut(tk2dSprite sprite)
	{
		sprite.gameObject.SetActive(false);
		sprite.Collection = null;
	}

	/// <summary>
	/// Removes the players (all, or all but the main one) and the effects from the map.
	/// </summary>
	public static void CleanData(bool keepTarget)
	{
		for (int i = 0; i < mLayerMid.mObjects.Count; i++)
		{
			DisplayObjectPlayer o = mLayerMid.mObjects[i] as DisplayObjectPlayer;
			if (o != null && !(keepTarget && o == mTarget))
			{
				o.DestroyTheEnd(true);
				Object.Destroy(o.gameObject);
			}
		}
		mLayerMid.mObjects.Clear();
		if (keepTarget && mTarget != null)
		{
			mLayerMid.mObjects.Add(mTarget);
		}
		else
		{
			mTarget = null;
		}

		for (int i = 0; i < mLayerEffect.Count; i++)
		{
			if (mLayerEffect[i] != null)
			{
				mLayerEffect[i].DestroyTheEnd();
				Object.Destroy(mLayerEffect[i].gameObject);
			}
		}
		mLayerEffect.Clear();
	}

	/// <summary>
	/// CleanData, and the effects' art is released too.
	/// </summary>
	public static void DestroyTheEnd(bool keepTarget)
	{
		CleanData(keepTarget);
		if (mVDDPreLoader != null)
		{
			mVDDPreLoader.DestroyTheEnd();
			mVDDPreLoader = null;
		}
	}
}
