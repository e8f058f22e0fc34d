using UnityEngine;
using Const_pb;

/// <summary>
/// A skill effect played as a movie clip: the art of its Eff's resID ("e/" + resID + "/0", kept by
/// the map's DisplayMap.mVDDPreLoader), placed on the tile the Eff aims at, facing mCurrentDir,
/// one frame a TheUpdate. It plays its clip mLoop times, then leaves DisplayMap.mLayerEffect and is
/// destroyed.
/// </summary>
public class DisplayEffectMC : MonoBehaviour
{
	public Eff mParam;
	public int mCurrentFrame;
	public int mCurrentDir;
	public bool mPlayFlag;
	// Frames a direction.
	public int frames;
	public int mLoop;
	InterSource.DisplayAnim mAnim;
	public tk2dSprite mSprite;

	void Awake()
	{
		mSprite = gameObject.AddComponent<tk2dSprite>();
	}

	public void Display_EffectMC(Eff param, int loop)
	{
		mParam = param;
		mLoop = loop;
	}

	/// <summary>
	/// Starts the clip. A subclass that declares its own TheInit is started through its own type.
	/// </summary>
	public void TheInit()
	{
		if (DisplayMap.mVDDPreLoader == null)
		{
			DisplayMap.mVDDPreLoader = new InterSource.NetLoaderAnimation();
		}
		mAnim = DisplayMap.mVDDPreLoader.LoadAnim("e/" + mParam.resID + "/0", false);
		frames = mAnim.mFrameCount;
		mCurrentFrame = 0;
		mCurrentDir = 0;
		mPlayFlag = true;
		transform.localPosition = DisplayMap.TilePos(mParam.paramX, mParam.paramY);
		DisplayMap.mLayerEffect.Add(this);
	}

	void Update()
	{
		TheUpdate();
	}

	/// <summary>
	/// Steps one frame and shows it.
	/// </summary>
	public virtual void TheUpdate()
	{
		if (!mPlayFlag)
		{
			return;
		}
		mCurrentFrame++;
		if (mCurrentFrame >= frames)
		{
			mCurrentFrame = 0;
			mLoop--;
			if (mLoop <= 0)
			{
				DisplayMap.mLayerEffect.Remove(this);
				DestroyTheEnd();
				mPlayFlag = false;
				Destroy(gameObject);
				return;
			}
		}
		int index = mAnim.GetIndex(mCurrentDir, mCurrentFrame);
		if (index >= 0 && mAnim.GetGameObject() != null)
		{
			mSprite.SetSprite(mAnim.GetGameObject(), index.ToString());
		}
	}

	/// <summary>
	/// Stops and lets go of the art (which the map's preloader keeps for the next one).
	/// </summary>
	public virtual void DestroyTheEnd()
	{
		mPlayFlag = false;
		mAnim = null;
	}

	/// <summary>
	/// Back to an unstarted effect.
	/// </summary>
	public void Init()
	{
		mParam = null;
		mLoop = 0;
		mCurrentFrame = 0;
		mCurrentDir = 0;
		mPlayFlag = false;
	}
}
