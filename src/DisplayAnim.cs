using UnityEngine;

namespace InterSource
{
	/// <summary>
	/// One animation: a dress layer's action ("h/", "w/", "wing/" or "m/" + id + "/" + action) or an
	/// effect ("e/" + resID + "/0"). It holds five direction sets (0 to 4) of mFrameCount frames;
	/// directions 5 to 7 use the art of 3 to 1, which the drawer mirrors. Art is not shipped: every
	/// animation is a placeholder of FRAMES frames a direction, each a 48x80 box standing on the
	/// tile anchor (24, 16), and its atlas a blank collection with one sprite per frame, named by
	/// the frame's index.
	/// </summary>
	public class DisplayAnim
	{
		public const int FRAMES = 16;
		const int DIR_SETS = 5;

		public VDD mVDD;
		public int mFrameCount;
		// Set by the drawer. Placeholder art loads at once, so it only travels with the animation.
		public bool mForceLoad;
		// Local art ships with the client (the default body and the death image).
		public bool mLocal;
		tk2dSpriteCollectionData mAtlas;

		public DisplayAnim(string path, bool local)
		{
			mLocal = local;
			mFrameCount = FRAMES;
			mVDD = new VDD(DIR_SETS * FRAMES);
			GameObject go = new GameObject("anim " + path);
			go.SetActive(false);
			mAtlas = go.AddComponent<tk2dSpriteCollectionData>();
			for (int i = 0; i < DIR_SETS * FRAMES; i++)
			{
				mVDD.mPx[i] = 0;
				mVDD.mPy[i] = -64;
				mVDD.mWidth[i] = 48;
				mVDD.mHeight[i] = 80;
				mAtlas.spriteNames.Add(i.ToString());
			}
		}

		/// <summary>
		/// The sprite index of a frame in a direction, or -1 when either is out of range.
		/// </summary>
		public int GetIndex(int dir, int frame)
		{
			if (dir < 0 || dir >= 8 || frame < 0 || frame >= mFrameCount)
			{
				return -1;
			}
			if (dir > 4)
			{
				dir = 8 - dir;
			}
			return dir * mFrameCount + frame;
		}

		/// <summary>
		/// Whether (x, y), in the sprite's pixels from its origin (y down), falls in the frame's box.
		/// </summary>
		public bool MyHitTest(int dir, int frame, int x, int y)
		{
			int index = GetIndex(dir, frame);
			if (index < 0)
			{
				return false;
			}
			// Mirrored directions reflect x about the anchor 24, as the drawer does.
			if (dir > 4)
			{
				x = 48 - x;
			}
			int px = mVDD.getPX(index);
			int py = mVDD.getPy(index);
			return x >= px && x < px + mVDD.mWidth[index] && y >= py && y < py + mVDD.mHeight[index];
		}

		public int GetHeight()
		{
			return mVDD.getmaxHeight();
		}

		/// <summary>
		/// False once its loader has released it.
		/// </summary>
		public bool isLoaded()
		{
			return mAtlas != null;
		}

		public tk2dSpriteCollectionData GetGameObject()
		{
			return mAtlas;
		}

		/// <summary>
		/// The atlas, for art that ships with the client only.
		/// </summary>
		public tk2dSpriteCollectionData GetGameObjectLocal()
		{
			if (mLocal)
			{
				return mAtlas;
			}
			return null;
		}
	}
}
