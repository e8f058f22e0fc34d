using UnityEngine;

/// <summary>
/// The window's close control: what closing it quits, and the message it hands on.
/// </summary>
public class GamePanelOut : MonoBehaviour
{
	public enum PanelName
	{
		QUITOTHERPANEL,
		QUITNEWRICHANG,
	}

	public PanelName OutTarget;
	public string quitMsgParam = string.Empty;
}
