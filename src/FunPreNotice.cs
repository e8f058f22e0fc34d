/// <summary>
/// The preview of the functions still to open: set up once in the game, shown again when the tips
/// over it close.
/// </summary>
public static class FunPreNotice
{
	public static bool mInit, mShow;

	public static void Initialze()
	{
		mInit = true;
		Refresh();
	}

	public static void Refresh()
	{
		mShow = mInit;
	}
}
