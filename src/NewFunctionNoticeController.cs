using UnityEngine;

/// <summary>
/// The notice of the next function to open; hidden while a guild tip is up.
/// </summary>
public class NewFunctionNoticeController : MonoBehaviour
{
	public static NewFunctionNoticeController Instance;

	void Awake()
	{
		Instance = this;
	}

	public void Show()
	{
		gameObject.SetActive(true);
	}
}
