/// <summary>
/// Message numbers the UI receiver sends itself; a screen that uiToui handles takes that case's number.
/// </summary>
public class UIMessageType
{
	public const int NONETWORK = (int)MsgType.Interface_TransferOpenNoNetword;
	public const int AUTO_RECONNECTION = (int)MsgType.Interface_TransferOpenConnectAgain;
	public const int BackToSelectCharPanel = (int)MsgType.Interface_OpenSelectCharacterPanel;
	public const int UpdatePanel_Act_Open = 31000;
	public const int UpdatePanel_Act_Close = 31001;
	public const int STOP_PLAYER_JUEJI_LEARN = 31002;
	public const int PUBLIC_GUIDE = 31003;
}
