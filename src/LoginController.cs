using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The login stage's scene controller: sends the login, character list and start requests, keeps the
/// platform account, and holds the login tips and the static background.
/// </summary>
public class LoginController : MonoBehaviour
{
	// Set while the camera size changes on the map; leaving the map clears it.
	public static bool startChange;

	// GameCon (the in-game controls) and LittleMap (the minimap) are scene objects, set in the scene.
	public GameObject mBg, mAuthenTips, mServerFullTips, GameCon, LittleMap;
	public UILabel tipsText;
	// True from connecting until the character list arrives.
	public bool mCheckNet;
	// The chosen character's place in the client's character list.
	public int mCharIndex;
	public string mAccount = string.Empty, mUid = string.Empty, mSessionId = string.Empty, mPid = string.Empty;
	public List<string> mBullentinDataList = new List<string>();

	// The login music plays on this object's AudioSource.
	void Awake()
	{
		gameObject.AddComponent<AudioSource>();
		mBg = AddChild("StaticBG", true);
		mAuthenTips = AddChild("AuthenTips", false);
		tipsText = mAuthenTips.AddComponent<UILabel>();
		mServerFullTips = AddChild("ServerFullTips", false);
		mServerFullTips.AddComponent<UILabel>().text = "服务器已满，请稍后再试！";
	}

	// Until the game is entered its controls and minimap are hidden.
	void Start()
	{
		GameCon.SetActive(false);
		LittleMap.SetActive(false);
	}

	GameObject AddChild(string childName, bool active)
	{
		GameObject go = new GameObject(childName);
		go.transform.parent = transform;
		go.SetActive(active);
		return go;
	}

	// The connection is up: log in. The last login's tips go, and the login effect plays until the
	// result comes.
	public void Connect()
	{
		HideTips();
		if (Global.uiMsgReceive.loginPanel != null)
		{
			Global.uiMsgReceive.loginPanel.GetComponent<Login>().mTeXiao.SetActive(true);
		}
		Global.mInterClient.Login();
	}

	// The login-failed and server-full tips go.
	public void HideTips()
	{
		mAuthenTips.SetActive(false);
		mServerFullTips.SetActive(false);
	}

	public void ListCharacter()
	{
		Global.mInterClient.ListCharacter();
	}

	// Starting the game ends a reconnect's automatic login, so the next character list opens the screen.
	public void StartGame()
	{
		DisplayMap.mIsAutoLogin = false;
		Global.mInterClient.StartGame(mCharIndex);
	}

	// Connects again to the game server after the session's data was cleared; the login follows on message 0.
	public void EnterGame()
	{
		mCheckNet = true;
		Global.mInterClient.Connect();
	}

	public void ShowStaticBG()
	{
		mBg.SetActive(true);
	}

	public void SetSDKData(string account, string uid, string sessionId, string pid)
	{
		mAccount = account;
		mUid = uid;
		mSessionId = sessionId;
		mPid = pid;
	}
}
