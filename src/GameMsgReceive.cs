using System.Collections.Generic;
using UnityEngine;
using InterSource;
using Const_pb;

/// <summary>
/// The game receiver: each frame it drains the game messages (GameMsgType) that the client puts in
/// queue (under lock(queue)) and shows them on the map. How each Msgparam is packed:
/// - ENTERGAME: param, the InterGhost entering. Its player (made under this object and added to
///   DisplayMap.mLayerMid unless its id is on the map) is placed at its tile (mX, mY), dressed
///   (mCloth, mWeapon), turned (mDir) and named; the main character's becomes DisplayMap.mTarget,
///   any other ghost is in MeetList once.
/// - ATTACK, DIE, IDLE, MAGIC, RUN, WALK: param, the player's id (int); sets its Action.
/// - PLAYER_UP to PLAYER_TOP_LIFT: param, the player's id (int); its Direction becomes
///   msgType - PLAYER_UP (0 up, clockwise to 7 up-left).
/// - CHANGE_CLOTHING, CHANGE_WEAPON: param, the player's id (int); msgDirection, the dress id.
/// - PLAY_EFFECT: param, a Const_pb.Eff; starts its skill's effect: the charge
///   (DisplayEffectYeManChongZhuang) for skill SKILL_CHARGE, else a DisplayEffectMC played once.
/// Messages about a player not on the map are dropped.
/// </summary>
public class GameMsgReceive : MonoBehaviour
{
	// The charge's skill number.
	public const int SKILL_CHARGE = 1005;

	public Queue<Msgparam> queue = new Queue<Msgparam>();
	public HookController _hookController = new HookController();
	// The buff bar, made on Awake.
	public Buff Buff;
	// The other players met on the map.
	public List<InterGhost> MeetList = new List<InterGhost>();

	void Awake()
	{
		Global.mGameReceive = this;
		GameObject go = new GameObject("Buff");
		go.transform.parent = transform;
		Buff = go.AddComponent<Buff>();
	}

	void Update()
	{
		while (true)
		{
			Msgparam msg;
			lock (queue)
			{
				if (queue.Count == 0)
				{
					break;
				}
				msg = queue.Dequeue();
			}
			Handle(msg);
		}
	}

	void Handle(Msgparam msg)
	{
		if (msg.msgType == GameMsgType.ENTERGAME)
		{
			EnterGame((InterGhost)msg.param);
			return;
		}
		if (msg.msgType == GameMsgType.PLAY_EFFECT)
		{
			PlayEffect((Eff)msg.param);
			return;
		}

		DisplayObjectPlayer o = DisplayMap.mLayerMid.find_object((uint)(int)msg.param) as DisplayObjectPlayer;
		if (o == null)
		{
			return;
		}
		switch (msg.msgType)
		{
		case GameMsgType.ATTACK:
			o.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_ATTACK;
			break;
		case GameMsgType.DIE:
			o.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_DIE;
			break;
		case GameMsgType.IDLE:
			o.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_IDLE;
			break;
		case GameMsgType.MAGIC:
			o.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_MAGIC;
			break;
		case GameMsgType.RUN:
			o.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_RUN;
			break;
		case GameMsgType.WALK:
			o.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_WALK;
			break;
		case GameMsgType.PLAYER_UP:
		case GameMsgType.PLAYER_TOP_RIGHT:
		case GameMsgType.PLAYER_RIGHT:
		case GameMsgType.PLAYER_RIGHT_DOWN:
		case GameMsgType.PLAYER_DOWN:
		case GameMsgType.PLAYER_LIFT_DOWN:
		case GameMsgType.PLAYER_LIFT:
		case GameMsgType.PLAYER_TOP_LIFT:
			o.mPlayer.Direction = msg.msgType - GameMsgType.PLAYER_UP;
			break;
		case GameMsgType.CHANGE_CLOTHING:
			o.mPlayer.dress(DisplayGameObject.PLAYER_TYPE_CLOTH, msg.msgDirection);
			break;
		case GameMsgType.CHANGE_WEAPON:
			o.mPlayer.dress(DisplayGameObject.PLAYER_TYPE_WEAPON, msg.msgDirection);
			break;
		}
	}

	// One player an id: a player already on the map is placed, dressed and turned again, and its
	// ghost is the new one.
	void EnterGame(InterGhost ghost)
	{
		DisplayObjectPlayer o = DisplayMap.mLayerMid.find_object((uint)ghost.mID) as DisplayObjectPlayer;
		if (o == null)
		{
			GameObject go = new GameObject("player" + ghost.mID);
			go.transform.parent = transform;
			o = go.AddComponent<DisplayObjectPlayer>();
			o.mParam = (uint)ghost.mID;
			DisplayMap.mLayerMid.mObjects.Add(o);
		}
		else
		{
			MeetList.Remove(o.mGhost);
		}
		o.transform.localPosition = DisplayMap.TilePos(ghost.mX, ghost.mY);
		o.mGhost = ghost;
		o.mPlayer.dress(DisplayGameObject.PLAYER_TYPE_CLOTH, ghost.mCloth);
		o.mPlayer.dress(DisplayGameObject.PLAYER_TYPE_WEAPON, ghost.mWeapon);
		o.mPlayer.Direction = ghost.mDir;
		DisplayMap.SetGhostName(ghost, o);
		if (ghost.mID == Global.mInterClient.mMainCharacter.mID)
		{
			DisplayMap.mTarget = o;
		}
		else
		{
			MeetList.Add(ghost);
		}
	}

	/// <summary>
	/// Starts the effect of the Eff's skill on the map.
	/// </summary>
	public void PlayEffect(Eff eff)
	{
		GameObject go = new GameObject("effect" + eff.skill_type);
		go.transform.parent = transform;
		if (eff.skill_type == SKILL_CHARGE)
		{
			DisplayEffectYeManChongZhuang charge = go.AddComponent<DisplayEffectYeManChongZhuang>();
			charge.Display_EffectYeManChongZhuang(eff);
			// The charge's TheInit hides DisplayEffectMC's, so it is called through the charge's type.
			charge.TheInit();
			return;
		}
		DisplayEffectMC effect = go.AddComponent<DisplayEffectMC>();
		effect.Display_EffectMC(eff, 1);
		effect.TheInit();
	}

	/// <summary>
	/// Sent on a new character list: the map is cleared of every player and effect.
	/// </summary>
	void InitObjBegin()
	{
		DisplayMap.DestroyTheEnd(false);
		MeetList.Clear();
	}

	/// <summary>
	/// Removes every player but the main one (and the effects) from the map.
	/// </summary>
	public void CleanPlayerItem()
	{
		DisplayMap.CleanData(true);
	}
}
