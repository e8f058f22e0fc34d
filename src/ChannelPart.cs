/// <summary>
/// The chat screen's channels.
/// </summary>
public enum ChannelPart
{
	channel_World,
	channel_Trading,
	channel_Guild,
	channel_Team,
	channel_NewBee,
	channel_Personal
}
