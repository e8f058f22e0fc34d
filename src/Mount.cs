using UnityEngine;

/// <summary>
/// The mount screen. mLoader loads its mount animations; PanelOut frees them when it closes.
/// </summary>
public class Mount : MonoBehaviour
{
	public InterSource.NetLoaderAnimation mLoader;

	// 5889: the mount's attributes rose; its data is asked for again.
	public void AttribluteUp()
	{
		Global.uiMsgReceive.GetMountData();
	}
}
