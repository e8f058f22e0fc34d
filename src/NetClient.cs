using System.Collections.Generic;
using InterSource;

namespace InterClient
{
	/// <summary>
	/// The network client. It keeps the state the screens read, sends each request to the game
	/// server, and hands each message the server sends to the UI queue that UIMsgReceive.Update
	/// drains, or a game message (GameMsgType) to the game receiver's queue.
	/// </summary>
	public class NetClient
	{
		// The platform's answer to CheckSession: true while the session still holds.
		public const int SESSION_VALID = 4609;

		public List<InterGhost> mCharList = new List<InterGhost>();
		public InterGhost mMainCharacter = new InterGhost();
		public InterMap mMap = new InterMap();
		public string mBlackBoardMsg = string.Empty;
		// What the screens' messages carry, kept for the screen that shows it: the team's info (256)
		// and state (257), the friends (512), the guilds (1536), the activity countdown (4098), the
		// portable shop's id (6144) and the last strengthen result (34052).
		public object mTeamInfo, mTeamState, mFriends, mGuildList, mActivityCountDown, mShopID, mIntensify;

		public void Connect()
		{
			GameServer.Instance.Connect(Receive);
		}

		void Receive(int msgType, object param, int msgDirection, bool game)
		{
			Msgparam msg = new Msgparam();
			msg.msgType = msgType;
			msg.param = param;
			msg.msgDirection = msgDirection;
			if (game)
			{
				if (msgType == GameMsgType.ENTERGAME)
				{
					InterGhost ghost = (InterGhost)param;
					lock (mMap.mGhosts)
					{
						mMap.mGhosts[ghost.mID.ToString()] = ghost;
					}
				}
				lock (Global.mGameReceive.queue)
				{
					Global.mGameReceive.queue.Enqueue(msg);
				}
				return;
			}
			switch (msgType)
			{
			case 1:
				if (param is int && (int)param == 100)
				{
					Global.uiMsgReceive.LoginTime = System.DateTime.Now.ToUniversalTime().Ticks;
				}
				break;
			case 2:
				// The character list arrives as the characters, comma separated, each
				// name[:class[:level[:cloth[:weapon]]]] (class: JobType). A new list is a new object,
				// and the first character is chosen again; a reconnect's automatic login chooses the
				// character that was being played.
				mCharList = new List<InterGhost>();
				LoginController login = Global.uiMsgReceive._LoginController;
				login.mCharIndex = 0;
				string names = param as string;
				if (!string.IsNullOrEmpty(names))
				{
					string[] list = names.Split(',');
					for (int i = 0; i < list.Length; i++)
					{
						string[] parts = list[i].Split(':');
						InterGhost ghost = new InterGhost();
						ghost.mID = i + 1;
						ghost.mName = parts[0];
						if (parts.Length > 1)
						{
							int.TryParse(parts[1], out ghost.mJob);
						}
						if (parts.Length > 2)
						{
							int.TryParse(parts[2], out ghost.mLevel);
						}
						if (parts.Length > 3)
						{
							int.TryParse(parts[3], out ghost.mCloth);
						}
						if (parts.Length > 4)
						{
							int.TryParse(parts[4], out ghost.mWeapon);
						}
						if (DisplayMap.mIsAutoLogin && ghost.mName == mMainCharacter.mName)
						{
							login.mCharIndex = i;
						}
						mCharList.Add(ghost);
					}
				}
				break;
			case 3:
				// Entered the game: the main character appears on the map.
				if (param is int && (int)param == 100)
				{
					Receive(GameMsgType.ENTERGAME, mMainCharacter, 0, true);
				}
				break;
			case 256:
				mTeamInfo = param;
				break;
			case 257:
				mTeamState = param;
				break;
			case 512:
				mFriends = param;
				break;
			case 1536:
				mGuildList = param;
				break;
			case 1537:
			case 1539:
				// The main character's guild, as its guild pages show it.
				mMainCharacter.mGuildName = param as string ?? string.Empty;
				break;
			case 3080:
				mMainCharacter.mExp += (int)param;
				break;
			case 4098:
				mActivityCountDown = param;
				break;
			case 6144:
				mShopID = param;
				break;
			case 34052:
				mIntensify = param;
				break;
			case 32775:
				mBlackBoardMsg = param as string ?? string.Empty;
				break;
			case SESSION_VALID:
				// The platform answers on the main thread, as Unity's messages to a scene object do.
				Global.uiMsgReceive.m_Recieve.SessionChecked((bool)param);
				return;
			}
			lock (Global.uiMsgReceive.queue)
			{
				Global.uiMsgReceive.queue.Enqueue(msg);
			}
		}

		void Send(string name, params object[] args)
		{
			GameServer.Instance.Request(name, args);
		}

		public void Login()
		{
			Send("Login");
		}

		public void ListCharacter()
		{
			Send("ListCharacter");
		}

		public void StartGame(int index)
		{
			mMainCharacter = mCharList[index];
			Send("StartGame", mMainCharacter.mName);
		}

		public void DeleteCharacter(string name)
		{
			Send("DeleteCharacter", name);
		}

		public void CheckSession()
		{
			Send("CheckSession");
		}

		public void IconTalk(string name, string target, string param)
		{
			Send("IconTalk", name, target, param);
		}

		public void GetMountDesp(int id)
		{
			Send("GetMountDesp", id);
		}

		public void ReqGuildShop(int page)
		{
			Send("ReqGuildShop", page);
		}

		public void CloseTrade()
		{
			Send("CloseTrade");
		}

		public void FastTeam(string name)
		{
			Send("FastTeam", name);
		}

		public void FriendChange(string name, int type)
		{
			Send("FriendChange", name, type);
		}

		public void UpdateChinaLimit(string name, string id, bool isChild)
		{
			Send("UpdateChinaLimit", name, id, isChild);
		}

		public void VcoinShopList(int type, int page)
		{
			Send("VcoinShopList", type, page);
		}

		// Leaving the game: the map is dropped; the main character stays until another is started,
		// and the account's list stays.
		public void DestroyTheEnd()
		{
			lock (mMap.mGhosts)
			{
				mMap.mGhosts.Clear();
			}
			mBlackBoardMsg = string.Empty;
		}
	}
}
