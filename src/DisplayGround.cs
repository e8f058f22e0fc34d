using UnityEngine;

/// <summary>
/// The in-game ground layer of the UI: whether the player is in the game, the target range, the EXP
/// bar and the top-left role panel (its own children).
/// </summary>
public class DisplayGround : MonoBehaviour
{
	public bool isingame;
	public int mRange;
	public LeftTopController _LeftTopController;
	public ExpBar EXP;

	void Awake()
	{
		GameObject go = new GameObject("LeftTop");
		go.transform.parent = transform;
		_LeftTopController = go.AddComponent<LeftTopController>();
		go = new GameObject("EXP");
		go.transform.parent = transform;
		EXP = go.AddComponent<ExpBar>();
	}

	public void ChangeRangeTarget(int range)
	{
		mRange = range;
	}
}
