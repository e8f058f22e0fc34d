using UnityEngine;

/// <summary>
/// The smelter screen's controller. ZBXLPanel is its equipment wash panel while that is open.
/// </summary>
public class Smelter : MonoBehaviour
{
	public GameObject ZBXLPanel;

	// The screen is leaving: the wash panel goes with it.
	public void PanelOut()
	{
		if (ZBXLPanel != null)
		{
			Destroy(ZBXLPanel);
			ZBXLPanel = null;
		}
	}
}
