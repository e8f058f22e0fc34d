using UnityEngine;

/// <summary>
/// The login screen: the chosen server and the effect that plays while the login is under way.
/// </summary>
public class Login : MonoBehaviour
{
	public ServerData mServerData;
	public GameObject mTeXiao;

	void Awake()
	{
		mTeXiao = new GameObject("TeXiao");
		mTeXiao.transform.parent = transform;
		mTeXiao.SetActive(false);
	}

	// (Re-)inits the screen for a server; null keeps no server.
	public void Init(ServerData serverData)
	{
		mServerData = serverData;
		CloseTeXiao();
	}

	public void CloseTeXiao()
	{
		mTeXiao.SetActive(false);
	}
}
