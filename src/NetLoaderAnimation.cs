using System.Collections.Generic;
using UnityEngine;

namespace InterSource
{
	/// <summary>
	/// Loads the animations a player (or, as DisplayMap.mVDDPreLoader, the map's effects) asks
	/// for, one per path, and keeps them until they are released.
	/// </summary>
	public class NetLoaderAnimation
	{
		public Dictionary<string, DisplayAnim> mAnims = new Dictionary<string, DisplayAnim>();

		/// <summary>
		/// local: the art ships with the client rather than coming from the server. A path already
		/// loaded gives the same animation.
		/// </summary>
		public DisplayAnim LoadAnim(string path, bool local)
		{
			DisplayAnim anim;
			if (!mAnims.TryGetValue(path, out anim))
			{
				anim = new DisplayAnim(path, local);
				mAnims[path] = anim;
			}
			return anim;
		}

		/// <summary>
		/// Releases the animation of a path, if loaded: its atlas goes, so it no longer draws.
		/// </summary>
		public void DestroyedAnim(string path)
		{
			DisplayAnim anim;
			if (mAnims.TryGetValue(path, out anim))
			{
				Object.Destroy(anim.GetGameObject().gameObject);
				mAnims.Remove(path);
			}
		}

		public void DestroyTheEnd()
		{
			List<string> paths = new List<string>(mAnims.Keys);
			for (int i = 0; i < paths.Count; i++)
			{
				DestroyedAnim(paths[i]);
			}
		}
	}
}
