/// <summary>
/// The eight-diagrams privilege's notification, started again when the server drops the eight diagrams.
/// </summary>
public static class EightDiagramsNotification
{
	public static bool mStarted;

	public static void ApplicationStart()
	{
		mStarted = true;
	}
}
