using UnityEngine;

/// <summary>
/// The spirit screen's controller: it keeps the last equipment position that changed (1024) and
/// the character whose spirit sense it shows (769).
/// </summary>
public class Spirit : MonoBehaviour
{
	public int mEquipPosition;
	public InterGhost mRole;

	public void UpdateEquipDate(int position)
	{
		mEquipPosition = position;
	}

	public void UpdateShenShi()
	{
		mRole = Global.mInterClient.mMainCharacter;
	}
}
