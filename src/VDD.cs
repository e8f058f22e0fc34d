namespace InterSource
{
	/// <summary>
	/// The frame data of an animation: each frame's offset (px, py) from the sprite origin and its
	/// size, in pixels, y down.
	/// </summary>
	public class VDD
	{
		public int[] mPx;
		public int[] mPy;
		public int[] mWidth;
		public int[] mHeight;

		public VDD(int count)
		{
			mPx = new int[count];
			mPy = new int[count];
			mWidth = new int[count];
			mHeight = new int[count];
		}

		public int getPX(int index)
		{
			return mPx[index];
		}

		public int getPy(int index)
		{
			return mPy[index];
		}

		public int getmaxWidth()
		{
			int max = 0;
			for (int i = 0; i < mWidth.Length; i++)
			{
				if (mWidth[i] > max)
				{
					max = mWidth[i];
				}
			}
			return max;
		}

		public int getmaxHeight()
		{
			int max = 0;
			for (int i = 0; i < mHeight.Length; i++)
			{
				if (mHeight[i] > max)
				{
					max = mHeight[i];
				}
			}
			return max;
		}
	}
}
