using UnityEngine;

/// <summary>
/// The ranking screen's controller: it keeps the ranking list (2050).
/// </summary>
public class Ranking : MonoBehaviour
{
	public object mData;

	public void setData(object data)
	{
		mData = data;
	}
}
