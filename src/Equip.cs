using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The item grid screen: the equipment screen, the depot, the treasure hunt depot, the portable
/// shop and the sell screen, told apart by mMode.
/// </summary>
public class Equip : MonoBehaviour
{
	public enum EquipMode
	{
		Equip,
		SellRep,
		Depot,
		TreasureHuntDeport,
		PortableShop,
		Sell,
	}

	public EquipMode mMode;
	// The portable shop's shop (6144), as the client keeps it.
	public object mShopID;
	// Positions whose item changed (1024, 2052); the screen redraws these slots.
	public List<int> mChangedItems = new List<int>();

	// Interface_OpenEquipPanel while the screen is open: it turns to its sell and repair page.
	public void SellRep()
	{
		mMode = EquipMode.SellRep;
	}

	public void ChangeItem(int position)
	{
		if (!mChangedItems.Contains(position))
		{
			mChangedItems.Add(position);
		}
	}

	public void InitShopID()
	{
		mShopID = Global.mInterClient.mShopID;
	}
}
