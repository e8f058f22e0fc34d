using UnityEngine;

/// <summary>
/// The main screen's EXP bar: the main character's EXP.
/// </summary>
public class ExpBar : MonoBehaviour
{
	public int mExp;

	public void ExpUpdate()
	{
		mExp = Global.mInterClient.mMainCharacter.mExp;
	}
}
