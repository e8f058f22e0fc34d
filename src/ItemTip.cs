using UnityEngine;

/// <summary>
/// The item tip shown over the screens.
/// </summary>
public class ItemTip : MonoBehaviour
{
	public void CloseTip()
	{
		gameObject.SetActive(false);
	}
}
