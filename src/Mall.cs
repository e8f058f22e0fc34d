using UnityEngine;

/// <summary>
/// The exchange shop screen's controller (Interface_OpenMall). On its guild page
/// (DisplayMap.mMallState 2) it keeps the guild shop's goods that message 2051 brings.
/// </summary>
public class Mall : MonoBehaviour
{
	public object mGuildData;

	public void UpdateGuildData(object data)
	{
		mGuildData = data;
	}
}
