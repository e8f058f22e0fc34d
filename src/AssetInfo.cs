using UnityEngine;

/// <summary>
/// One asset bundle load: its address, the loaded prefab, the caller's parameter and the callback
/// that gets them once the bundle is in.
/// </summary>
public class AssetInfo
{
	public delegate void loadAssetBundleComplete(AssetInfo info);

	public string mUrl;
	public Object mAsset;
	public object mParam;
	public loadAssetBundleComplete mComplete;
}
