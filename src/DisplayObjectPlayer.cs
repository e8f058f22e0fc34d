using UnityEngine;
using Const_pb;

/// <summary>
/// A player on the map: the layered sprite mPlayer with its four layer sprites (cloth, weapon,
/// wing, mount), the VIP mark and the name over it, and its walk between map tiles. Each frame it
/// walks, then advances (next) and draws its layers.
/// </summary>
public class DisplayObjectPlayer : DisplayPixesObject
{
	// Pixels a second: a tile's width in about a third of a second.
	const float WALK_SPEED = 150f;

	public DisplayGameObject mPlayer;
	public string mName = string.Empty;
	// The ghost it shows.
	public InterGhost mGhost;
	// Turned to stone: the layers keep their last image.
	public bool mPetrifaction;
	public tk2dSprite mCloth;
	public tk2dSprite mWeapon;
	public tk2dSprite mWing;
	public tk2dSprite mMount;
	public UILabel mNameLabel;
	bool mMoving;
	Vector3 mDest;

	void Awake()
	{
		mPlayer = new DisplayGameObject();
		mPlayer.set_loader(new InterSource.NetLoaderAnimation());
		mPlayer.PlayerHide = IsHidden;
		mPlayer.Petrifaction = IsPetrified;
		mCloth = AddSprite("cloth");
		mWeapon = AddSprite("weapon");
		mWing = AddSprite("wing");
		mMount = AddSprite("mount");
		mPlayer.VipSprite = AddSprite("vip");
		GameObject label = new GameObject("name");
		label.transform.parent = transform;
		label.transform.localPosition = new Vector3(24f, 72f, 0f);
		mNameLabel = label.AddComponent<UILabel>();
	}

	tk2dSprite AddSprite(string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = transform;
		go.SetActive(false);
		return go.AddComponent<tk2dSprite>();
	}

	bool IsHidden()
	{
		return DisplayMap.mHidePlayer && DisplayMap.mTarget != this;
	}

	bool IsPetrified()
	{
		return mPetrifaction;
	}

	void Update()
	{
		if (mMoving)
		{
			float step = WALK_SPEED * Time.deltaTime;
			Vector3 p = transform.localPosition;
			p.x = Approach(p.x, mDest.x, step);
			p.y = Approach(p.y, mDest.y, step);
			transform.localPosition = p;
			if (p.x == mDest.x && p.y == mDest.y)
			{
				StopMove();
			}
		}
		mPlayer.next();
		mPlayer.draw(mCloth, mWeapon, mWing, mMount, mObjectType);
		PutOutLost();
	}

	// Draw leaves a layer with no art for the action as it was, so it is put out here: the weapon
	// while mounted or dying, the mount while not mounted, and a layer with no dress.
	void PutOutLost()
	{
		int action = mPlayer.Action;
		bool mounted = action == DisplayGameObject.PLAYER_ACTION_MOUNT_IDLE || action == DisplayGameObject.PLAYER_ACTION_MOUNT_RUN;
		tk2dSprite[] layers = { mCloth, mWeapon, mWing, mMount };
		for (int i = 0; i < layers.Length; i++)
		{
			bool lost = mPlayer.isDress(i) <= 0
				|| (i == DisplayGameObject.PLAYER_TYPE_WEAPON && (mounted || action == DisplayGameObject.PLAYER_ACTION_DIE))
				|| (i == DisplayGameObject.PLAYER_TYPE_MOUNT && !mounted);
			if (lost)
			{
				DisplayMap.PutOut(layers[i]);
			}
		}
	}

	static float Approach(float from, float to, float step)
	{
		if (from < to)
		{
			return from + step < to ? from + step : to;
		}
		return from - step > to ? from - step : to;
	}

	/// <summary>
	/// Walks to the tile (x, y) facing dir; idle again on arrival.
	/// </summary>
	public void walk(int dir, int x, int y)
	{
		mPlayer.Action = DisplayGameObject.PLAYER_ACTION_WALK;
		mPlayer.Direction = dir;
		mDest = DisplayMap.TilePos(x, y);
		mMoving = true;
	}

	/// <summary>
	/// Stops where it is; a walk ends in idle.
	/// </summary>
	public void StopMove()
	{
		mMoving = false;
		if (mPlayer.Action == DisplayGameObject.PLAYER_ACTION_WALK)
		{
			mPlayer.Action = DisplayGameObject.PLAYER_ACTION_IDLE;
		}
	}

	public void trun(int dir)
	{
		mPlayer.Direction = dir;
	}

	/// <summary>
	/// Plays the attack and the skill's effect.
	/// </summary>
	public void attack(Eff eff)
	{
		mPlayer.Action = DisplayGameObject.PLAYER_ACTION_ATTACK;
		Global.mGameReceive.PlayEffect(eff);
	}

	/// <summary>
	/// The effect follows the player.
	/// </summary>
	public void add_effect(DisplayEffectMC effect)
	{
		effect.transform.parent = transform;
		effect.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// color: 0xRRGGBB, put in NGUI's colour markup; 0 leaves the label's own colour.
	/// </summary>
	public void SetName(string name, int color, bool isVip)
	{
		mName = name;
		mNameLabel.text = name;
		if (color != 0)
		{
			mNameLabel.text = "[" + color.ToString("x6") + "]" + name + "[-]";
		}
		mPlayer.VipSprite.gameObject.SetActive(isVip);
	}

	/// <summary>
	/// After forging: the layers follow the ghost's cloth and weapon, whose look the forged level
	/// changes.
	/// </summary>
	public void CheckStarLevel()
	{
		if (mPlayer.isDress(DisplayGameObject.PLAYER_TYPE_CLOTH) != mGhost.mCloth)
		{
			mPlayer.dress(DisplayGameObject.PLAYER_TYPE_CLOTH, mGhost.mCloth);
		}
		if (mPlayer.isDress(DisplayGameObject.PLAYER_TYPE_WEAPON) != mGhost.mWeapon)
		{
			mPlayer.dress(DisplayGameObject.PLAYER_TYPE_WEAPON, mGhost.mWeapon);
		}
	}

	/// <summary>
	/// Stops and takes the layered sprite down; with releaseArt its loader lets its art go too.
	/// </summary>
	public void DestroyTheEnd(bool releaseArt)
	{
		mMoving = false;
		if (releaseArt && mPlayer.mLoader != null)
		{
			mPlayer.mLoader.DestroyTheEnd();
		}
		mPlayer.DestroyTheEnd();
	}
}
