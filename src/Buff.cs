using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buff bar: the ids of the buffs it shows.
/// </summary>
public class Buff : MonoBehaviour
{
	// The world EXP buff (DisplayMap.mWorldExp percent more EXP).
	public const int WORLD_EXP = 1;

	public List<int> mItems = new List<int>();

	/// <summary>
	/// Shows the world EXP buff while DisplayMap.mWorldExp is above 0, and takes it off otherwise.
	/// </summary>
	public void CheckWorldExpBuff()
	{
		mItems.Remove(WORLD_EXP);
		if (DisplayMap.mWorldExp > 0)
		{
			mItems.Add(WORLD_EXP);
		}
	}

	public void RemoveAllBuffItem()
	{
		mItems.Clear();
	}
}
