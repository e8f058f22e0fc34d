/// <summary>
/// A game server as the select-server screen hands it to the login screen.
/// </summary>
public class ServerData
{
	public int mID;
	public string mName = string.Empty;
}
