/// <summary>
/// Chat messages the server sends, one per channel; no other message that Update handles takes these numbers.
/// </summary>
public enum ChatMessageType
{
	WorldMSG = 36864,
	TradingMSG,
	GuildMSG,
	TeamMSG,
	NewBeeMSG,
	PersonalMSG
}
