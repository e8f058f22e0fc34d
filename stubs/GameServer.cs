// Stand-in for the game server: a plain stand-in that answers nothing by itself. It prints every
// request it receives, and pushes the messages the host gives it to the connected client.
using System;
using System.Collections.Generic;

public class GameServer
{
	public delegate void Receiver(int msgType, object param, int msgDirection, bool game);

	public static GameServer Instance = new GameServer();

	// Every request received, as printed: the request's name and its arguments.
	public List<string> mRequests = new List<string>();
	Receiver mClient;

	public void Connect(Receiver client)
	{
		mClient = client;
	}

	public void Request(string name, params object[] args)
	{
		string line = name;
		for (int i = 0; i < args.Length; i++)
		{
			line += " " + args[i];
		}
		mRequests.Add(line);
		Console.WriteLine("server got: " + line);
	}

	// Pushes a message to the connected client: a UI message, or a game message when game is set.
	public void Push(int msgType, object param, int msgDirection = 0, bool game = false)
	{
		if (mClient != null)
		{
			mClient(msgType, param, msgDirection, game);
		}
	}
}
