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
		public List<InterGhost> mCharList = new List<InterGhost>();
		public InterGhost mMainCharacter = new InterGhost();
		public InterMap mMap = new InterMap();
		public string mBlackBoardMsg = string.Empty;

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
			case 2:
				// The character list arrives as the characters, comma separated, each its name and
				// optionally ':' and its class (JobType).
				mCharList.Clear();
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
			case 32775:
				mBlackBoardMsg = param as string ?? string.Empty;
				break;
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

		public void CreateCharacter(string name, int job, int sex)
		{
			Send("CreateCharacter", name, job, sex);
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

		// Leaving the game: the map and the main character are dropped; the account's list stays.
		public void DestroyTheEnd()
		{
			lock (mMap.mGhosts)
			{
				mMap.mGhosts.Clear();
			}
			mMainCharacter = new InterGhost();
			mBlackBoardMsg = string.Empty;
		}
	}
}
