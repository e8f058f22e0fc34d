using UnityEngine;

/// <summary>
/// The treasure dig (bonus) screen's controller. BonusPanel is its main view; while another view
/// shows, BonusPanel is inactive and the close message comes back to it.
/// </summary>
public class TreasureDig : MonoBehaviour
{
	public GameObject BonusPanel;

	void Awake()
	{
		if (BonusPanel == null)
		{
			BonusPanel = new GameObject("BonusPanel");
			BonusPanel.transform.parent = transform;
		}
	}

	public void BackToBonusPanel()
	{
		BonusPanel.SetActive(true);
	}
}
