using UnityEngine;

/// <summary>
/// The friends screen (Interface_ShowPage2). Message 512 reaches it without data: the screen drops
/// what it shows and sets itself up again.
/// </summary>
public class Friends : MonoBehaviour
{
	public bool mInit;

	public void clearData()
	{
		mInit = false;
	}

	public void setInitData()
	{
		mInit = true;
	}
}
