/*
 * Holds the state of the UI message receiver: numbered screen-state constants, scene objects and
 * controllers set in the inspector, open-screen flags, counters and message buffers. Awake
 * publishes the instance through two Global fields. Start then copies scene references into
 * statics, creates and connects a NetClient, and hands itself a message of type
 * Interface_OpenLoginPanel through uiToui. The fields are public, so other parts of the receiver,
 * and other components, read and set them directly.
 */
using UnityEngine;
using System.Collections.Generic;
using InterClient;

/// <summary>
/// The UI receiver's state: the screen state numbers, the scene objects it drives, the open screens,
/// their controllers and flags.
/// </summary>
public partial class UIMsgReceive : MonoBehaviour
{
	// Screen states, as PanelOut numbers them.
	public const int SVIP = 74;
	/// <summary>
	/// None of these 31 screen-state values repeats, and all of them lie below 100. The login range
	/// (101 to 109) and the tip range (121 to 131) sit apart from them and from each other, so a
	/// value alone shows which group it belongs to.
	/// </summary>
	public const int TRANSACTION = 64;
	public const int GUILD = 10;
	public const int NEWPLAYERTIPS = 50;
	public const int PLAYERPROPERTY = 68;
	public const int VIP = 47;
	public const int KFYL = 20;
	public const int THLB = 92;
	public const int ZJJN = 21;
	public const int ZZHY = 24;
	public const int ZGBQ = 23;
	public const int QWFW = 22;
	public const int QHLB = 19;
	public const int BOSSITEM = 88;
	public const int SEVENDAY = 61;
	public const int CZJL = 80;
	public const int EVERYDAY = 62;
	public const int FULI = 18;
	public const int SIHUO = 52;
	public const int JIJIN = 76;
	public const int SHENQI = 70;
	public const int SHOUCHONG = 71;
	public const int CHAOZHI = 72;
	public const int TASKPANEL = 43;
	public const int DIALOGPANEL = 44;
	public const int TRANSFER = 65;
	public const int EMAIL = 45;
	public const int OFFLINE = 78;
	public const int EIGHTDIAGRAMS = 84;
	public const int IMPERIALHEGEMONY = 86;
	public const int SELLPANEL = 66;
	// Login-stage states, one open at a time (mLoginUIState).
	public const int LOGINPANEL = 101;
	/// <summary>
	/// These run contiguously from 101 to 109, so a new login-stage state placed at 110 would stay
	/// clear of the tip range.
	/// </summary>
	public const int SELECTCHAR = 102;
	public const int CREATECHAR = 103;
	public const int SELECTSERV = 104;
	public const int NONETWORKTIPS = 105;
	public const int CONNECTAGAINTIPS = 106;
	public const int BGPANEL = 107;
	public const int LOADING = 108;
	public const int AIFENGLOGIN = 109;
	// Tip states (TipsPanelState, TipsNum).
	public const int ACTIPS = 121;
	/// <summary>
	/// These run contiguously from 121 to 131, and a new tip state needs a value outside the two
	/// ranges above.
	/// </summary>
	public const int AVATIPS = 122;
	public const int EQTIPS = 123;
	public const int TSTIPS = 124;
	public const int CITIPS = 125;
	public const int VIPALERT = 126;
	public const int HDTSMSG = 127;
	public const int ZHUANSHENSUCESS = 128;
	public const int RCHDTIPS = 129;
	public const int GETSPIRITTIPS = 130;
	public const int SPIRITTIPS = 131;
	// NGUI's first render queue; a type 1 panel starts at this plus its depth.
	public const int DefaultRQ = 3000;

	// Scene objects and controllers (set in the scene).
	public GameObject JiaZai, DieExp, Windows, Windows_BG, leftAnchor, rightAnchor, LeftTaskPanel, mTaskTips, FCM, _smelterTipsSound, _tenLoopSound;
	/// <summary>
	/// Start reads _DisplayGround first. If it is left unset in the scene, Start throws a
	/// NullReferenceException before the client is created or connected.
	/// </summary>
	public BGController _BGController;
	public LoginController _LoginController;
	public LittleMap littleMap;
	public ChatMessage _ChatMessage;
	public DisplayGround _DisplayGround;
	public GamePanelController _GamePanelController;
	public GamePanelOut _GamePanelOut;
	public XmlDataParse _xmlDataParse;
	public DialogController _dialogController;
	public DialogControllerSpecial _dialogControllerSpecial;
	public GameMsgReceive _gameMsgReceive;
	public ItemTip itemTipPanel;
	public LoadController loadController;
	public ShortcutBarController mShortcutBar;
	public UILabel mChinaLimitTipsLab;
	public Camera _Camera;
	public UICamera _UICamera;
	public GameCameraEffect _GameCameraEffect;
	public HotKey mHotKey;
	public SDKReceive m_Recieve;
	// The items atlas, whose "default" image stands in for a body that has none.
	public tk2dSpriteCollectionData GameItem;

	// Open screens and tips.
	public GameObject FuFeiChouJiangPanel, ActivityPanel, BMPPanel, BOSSPanel, BonusItemPanel, ChouJiangPanel, CzJlPanel, DepotPanel, GameInstPanel;
	public GameObject JYPanel, MountPanel, PlayerPropertyPanel, PortableShop, RMBRankingPanel, RevivalPanel, SIHUOPanel, SelectItemPanelObj;
	public GameObject SellPanel, ShowaltarPanel, VIPPanel, ZhuanshengPanel, attributePanel, bgPanel, bonusPanel, bonusdepotPanel;
	public GameObject chaozhiPanel, chatPanel, effectSettingPanel, eightDiagramsPanel, emailPanel, equipPanel, everydayPanel, fbcounttimePanel;
	public GameObject friendsPanel, fuliPanel, getSpiritTipsPanel, giftPanel, guildPanel, guildTipsPanel, hookPanel, impHegemonyPanel;
	public GameObject jijinPanel, kaifuPanel, kfylPanel, livenessPanel, loadingBgPanel, mallPanel, medalPanel, musicSettingPanel;
	public GameObject newPlayerTipsPanel, npcMapPanel, offLinePanel, pkcounttimePanel, qhlbPanel, qwfwPanel, rankingPanel, settingPanel;
	public GameObject sevendayPanel, shenqiPanel, shouchongPanel, skillPanel, smelterPanel, smelterTipsPanel, spiritPanel, spiritTipsPanel;
	public GameObject spriteTowerPanel, taskPanel, teamPanel, teaminvitePanel, teamreqPanel, tesewanfaPanel, thlbPanel, transferPanel;
	public GameObject uiSettingPanel, wingPanel, zgbqPanel, zjjnPanel, zyzPanel, zzhyPanel, activateTipsPanel, activityTipsPanel;
	public GameObject changItemTipsPanel, connectAgainTipsPanel, createCharacterPanel, equipTipsPanel, hdtsPanel, loadingPanel, loginPanel, noNetworkTipsPanel;
	public GameObject selectCharacterPanel, selectServerPanel, taskTipsPanel, vipalertPanel, svipPanel, jylPanel, rchdPanel, toastPanel;
	public GameObject FUNPanel, TransactionPanel, rechargeActivityPanel, IWantBeStrong, DuihuanObj, RCHDtips, ZhuanshengSuccessTip;

	// The open screens' controllers.
	public RoleAttribute _Attribute;
	/// <summary>
	/// One controller type, Equip, serves five screens: equipment, local depot, bonus depot,
	/// portable shop and sell panel.
	/// </summary>
	public Equip EquipPanelObj, localDepot, mBonusDepot, mPortableShop, mSellPanel;
	public Medal mMedal;
	public Wing WingPanelObj;
	public ActivityController _activityController;
	public OtherPlayerProperty PlayerProperty;
	public Transaction TransactionObj;
	public SkillPanel SkillPanelObj;
	public Spirit spiritPanelObj;
	public Transform mSettingTran;
	public SignIn mSignIn;
	public KaiFuActivity kaifuController;
	public RechargeActivity rechargeActivity;
	public OffLine offline;
	public Mount mount;
	public NewRiChang NewRiChangPanel;
	public NewFunctionTipsSpecial mNewFunctionTipsSpecial;
	public PubGuideTip mPubGuideTip;
	public BuyPlugs mBuyPlugs;

	// Open flags.
	public bool ActivityFlag, AttributeopenFlag, ChatopneFlag, CzJlFlag, DepotopenFlag, EmailFlag, EquipopenFlag, FriendsopenFlag;
	/// <summary>
	/// Every flag starts false, so each screen counts as closed until something sets its flag.
	/// </summary>
	public bool GiftopenFlag, GuildTipsFlag, GuildopenFlag, HookopenFlag, JYLFlag, JiJinFlag, KFYLopenFlag, KaifuPanelFlag;
	public bool LivenessFlag, MallopenFlag, MedalopenFlag, MountFlag, NpcMapopenFlag, PlayerPropertyFlag, PortableShopFlag, QHLBopenFlag;
	public bool QWFWopenFlag, RCHDopenFlag, RankopenFlag, SellFlag, SetopenFlag, SkillopenFlag, SmelterTipsFlag, SmelteropenFlag;
	public bool SpiritopenFlag, SpriteToweropenFlag, THLBopenFlag, TaskopenFlag, TeamopenFlag, TesewanfaPanelopenFlag, ToastopenFlag, TransactionFlag;
	public bool ZGBQopenFlag, ZJJNopenFlag, ZZHYopenFlag, ZhuanShengShiZheFlag, altarOpenFlag, bmpopenFlag, bonusdepotopenFlag, bonusitemopenFlag;
	public bool bonusopenFlag, bossOpenFlag, chaozhiFlag, choujiangOpenFlag, eightDiagramsOpenFlag, everydayFlag, fufeichoujiangOpenFlag, fuliFlag;
	public bool funopenFlag, impHegemonyOpenFlag, iwantbestrongOpenFlag, jyopenFlag, mWingFlag, offLineFlag, rechargeActivityFlag, rmbrankingOpenFlag;
	public bool sevendayFlag, shenqiFlag, shouchongFlag, sihuoFlag, svipFlag, transferFlag, vipopenFlag, RCHDtipsFlag;
	public bool TeamInviteopenFlag, TeamReqopenFlag, fbcountopenFlag, pkcountopenFlag, zyzopenFlag;

	/// <summary>
	/// These start at 0, a value that matches none of the state constants above.
	/// </summary>
	public int UIPanelState, TipsPanelState, mLoginUIState, mBackState, mBgState;
	public int mConnectAgainTime, mEmailNum, Liveaddpoint, mServerNowTime, RCHDCount, OldRCHDCount;
	public int FightStateInGuild, OffLineBackState, TeseOrBoss, TesewanfaReady, BossReady, ShowJiHuo, ShowVIP;
	public int OneKeyRepair, HDTSSeed, BuyItemID, VIPTIME, VIPTIMELIMIT, VIPDRAWSTATUS;
	public int isNeedToReOpenIWantBeStrongFlag;
	public bool AutoHGHYTask, IsDie, RecPKHDTS, SecPanel, isChatPersonal, isGetTipsDwon, isShowEquip;
	public bool mDelayDialog, mMedal_WingConfirm, HotKeyStateInGuild;
	/// <summary>
	/// Starting as empty rather than null lets concatenation or length checks work before the first
	/// assignment.
	/// </summary>
	public string WhoKillMe = string.Empty;
	public long LoginTime, Timenow;

	/// <summary>
	/// Field initializers create these lists before Awake runs, so they can be used at any point in
	/// the object's life.
	/// </summary>
	public List<int> TipsNum = new List<int>();
	public List<GameObject> mTSTIPSList = new List<GameObject>();
	// Created on the first activity flag message.
	public Dictionary<int, int> mActivityNum, mDisposeFlag;
	public List<string> mLocalEmail = new List<string>();
	// Screen states whose bundle stays loaded when the screen closes, and each state's bundle address.
	List<int> _ignoreList = new List<int>();
	/// <summary>
	/// Keyed by the screen-state constants above, with one address string per state.
	/// </summary>
	Dictionary<int, string> stateUrlMap = new Dictionary<int, string>();
	// Messages from the client, drained by Update.
	public Queue<InterSource.Msgparam> queue = new Queue<InterSource.Msgparam>();

	// The start: the receiver registers itself, then the client connects and the login screen opens.
	void Awake()
	{
		// Both statics refer to this same receiver. In a loaded scene, Unity runs every Awake
		// before any Start, so other components can use these statics from their own Start.
		Global.uiMsgReceive = this;
		Global.mUIReceive = this;
	}

	void Start()
	{
		// What the game reaches through statics comes from the scene: the top-left panel, the sound
		// of a screen opening (this object's) and the items atlas.
		Rotary._LeftTopController = _DisplayGround._LeftTopController;
		// If this object has no AudioSource, GetComponent returns null and Global.mUIOpenSound is
		// left null.
		Global.mUIOpenSound = GetComponent<AudioSource>();
		// The atlas reaches DisplayMap through a static, so any DisplayMap code can use it without
		// holding a reference to this receiver.
		DisplayMap.GameItem = GameItem;
		// A new NetClient is created each time Start runs, and it replaces whatever
		// Global.mInterClient held before.
		Global.mInterClient = new NetClient();
		// Connect is called before the login message is built, so the client has already been told
		// to connect when the login screen is asked for.
		Global.mInterClient.Connect();
		// Only msgType is set before the hand-off; every other Msgparam field keeps its default
		// value.
		InterSource.Msgparam param = new InterSource.Msgparam();
		param.msgType = (int)MsgType.Interface_OpenLoginPanel;
		uiToui(param);
	}
}
