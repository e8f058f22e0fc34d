using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads the screens' asset bundles (AssetBundles/&lt;name&gt; under the asset root), keeps each loaded
/// bundle by its address until Del unloads it, and hands the bundle's prefab to the load's callback.
/// Loading is synchronous: the callback runs before Load returns.
/// </summary>
public class AssetManager
{
	static AssetManager mInstance;
	Dictionary<string, AssetBundle> mBundles = new Dictionary<string, AssetBundle>();

	public static AssetManager Instance()
	{
		if (mInstance == null)
		{
			mInstance = new AssetManager();
		}
		return mInstance;
	}

	public void Load(string name, AssetInfo info)
	{
		info.mUrl = Path.Combine(Host.AssetRoot, "AssetBundles", name);
		AssetBundle bundle;
		if (!mBundles.TryGetValue(info.mUrl, out bundle))
		{
			bundle = AssetBundle.LoadFromFile(info.mUrl);
			mBundles[info.mUrl] = bundle;
		}
		info.mAsset = bundle.mainAsset;
		info.mComplete(info);
	}

	public void Del(string url)
	{
		AssetBundle bundle;
		if (mBundles.TryGetValue(url, out bundle))
		{
			bundle.Unload(true);
			mBundles.Remove(url);
		}
	}
}
