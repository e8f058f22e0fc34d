using UnityEngine;

/// <summary>
/// The XiDian screen; the power display waits while it is showing.
/// </summary>
public class XiDian : MonoBehaviour
{
	public static XiDian Instance;

	void Awake()
	{
		Instance = this;
	}

	public bool IsShowing()
	{
		return gameObject.activeInHierarchy;
	}
}
