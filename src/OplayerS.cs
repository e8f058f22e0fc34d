/// <summary>
/// The menu that opens on another player (view, trade, team ...).
/// </summary>
public static class OplayerS
{
	public static bool mOpen;

	public static void OpenOtherPlayer(bool open, bool closeAll)
	{
		mOpen = open;
		if (closeAll)
			CloseAllPanel();
	}

	public static void CloseAllPanel()
	{
		mOpen = false;
	}
}
