using UnityEngine;

/// <summary>
/// The game camera's effects: the global camera taken out of or back into the map, the shake, and the
/// cover shown while a map loads. The component is enabled while the revival screen is up.
/// </summary>
public class GameCameraEffect : MonoBehaviour
{
	public static bool Out, ShakeOpen;
	public static GameObject mMapLoading;

	// The camera is back on the map, and the login screen's music stops.
	public static void InMap()
	{
		Out = false;
		Global.uiMsgReceive._LoginController.GetComponent<AudioSource>().Stop();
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
