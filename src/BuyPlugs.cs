using UnityEngine;

/// <summary>
/// The quick purchase window.
/// </summary>
public class BuyPlugs : MonoBehaviour
{
	public void Close_Click()
	{
		Destroy(gameObject);
	}
}
