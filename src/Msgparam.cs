namespace InterSource
{
	/// <summary>
	/// One message: what the client hands to the UI queue and the game receiver, and what a control
	/// sends to UIMsgReceive.uiToui.
	/// </summary>
	public class Msgparam
	{
		public int msgType;
		public object param;
		public int msgDirection;
	}
}
