using UnityEngine;

/// <summary>
/// The loading bar shown over the map while something loads.
/// </summary>
public class LoadController : MonoBehaviour
{
	public int mType;
	public bool mLoaded;

	public void StartLoadProcess(int type, bool loaded)
	{
		mType = type;
		mLoaded = loaded;
		gameObject.SetActive(true);
	}
}
