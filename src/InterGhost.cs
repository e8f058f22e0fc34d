/// <summary>
/// A character the client knows of: one of the account's characters, the main character, or a
/// player on the map (the map's ghosts).
/// </summary>
public class InterGhost
{
	public int mID;
	public string mName = string.Empty;
	public int mJob;
	public int mSex;
	public int mLevel;
	public int mExp;
	public int mNameColor;
	public string mGuildName = string.Empty;
	public int mLoadtime;
	public string mTradeTarget = string.Empty;
	public int mX;
	public int mY;
	public int mDir;
	public int mCloth;
	public int mWeapon;
}
