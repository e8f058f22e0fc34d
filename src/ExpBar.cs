using UnityEngine;

/// <summary>
/// The main screen's EXP bar.
/// </summary>
public class ExpBar : MonoBehaviour
{
	public int mUpdates;

	public void ExpUpdate()
	{
		mUpdates++;
	}
}
