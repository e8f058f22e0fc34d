using UnityEngine;

/// <summary>
/// Drives the scene as the host does: starts it as the example does, sends a control's message or
/// makes the server stand-in push one, and lets the frames that follow run.
/// </summary>
public static class Drive
{
	public static UIMsgReceive Start()
	{
		Host.Reset();
		DisplayMap.mIsAutoLogin = false;
		return Example.BuildScene();
	}

	public static void Net(int msgType, object value)
	{
		GameServer.Instance.Push(msgType, value);
		Host.Frame();
		Host.Frame();
	}

	public static void Ui(UIMsgReceive ui, MsgType type, object value = null, int direction = 0)
	{
		InterSource.Msgparam param = new InterSource.Msgparam();
		param.msgType = (int)type;
		param.param = value;
		param.msgDirection = direction;
		ui.uiToui(param);
		Host.Frame();
		Host.Frame();
	}

	// Logged in with one character "Hero", who enters the game and so stands on the map.
	public static void InGame(UIMsgReceive ui)
	{
		DisplayMap.mIsAutoLogin = false;
		Net(0, 0);
		Net(1, 100);
		Net(2, "Hero");
		ui._LoginController.StartGame();
		Net(3, 100);
	}
}
