using UnityEngine;

/// <summary>
/// The game camera's effects: the global camera taken out of or back into the map, the shake, and the
/// cover shown while a map loads. The component is enabled while the revival screen is up.
/// </summary>
public class GameCameraEffect : MonoBehaviour
{
	public static bool Out, ShakeOpen;
	public static GameObject mMapLoading;

	public static void InMap()
	{
		Out = false;
	}

	public static void DestroyMapLoading()
	{
		if (mMapLoading != null)
		{
			Destroy(mMapLoading);
			mMapLoading = null;
		}
	}
}
