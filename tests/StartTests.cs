using UnityEngine;
using Xunit;

[Collection("engine")]
public class StartTests
{
	[Fact]
	public void StartOpensTheLoginScreenAndConnectsTheClient()
	{
		Host.Reset();
		UIMsgReceive ui = Example.BuildScene();
		Host.Frame();
		Assert.Same(ui, Global.uiMsgReceive);
		Assert.NotNull(ui.loginPanel);
		Assert.True(ui.loginPanel.activeSelf);
		Assert.Equal(UIMsgReceive.LOGINPANEL, ui.mLoginUIState);
		// The server stand-in reaches the client: a connection message makes it send the login request.
		GameServer.Instance.Push(0, 0);
		Host.Frame();
		Assert.Contains("Login", GameServer.Instance.mRequests);
	}
}
