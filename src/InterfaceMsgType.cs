/// <summary>
/// Interface messages that share uiToui's switch with MsgType.
/// </summary>
public enum InterfaceMsgType
{
	MSG_PACKET_OLPROFIT_S = 30000,
	MSG_CLOSE_BAGUATIP
}
