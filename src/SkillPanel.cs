using UnityEngine;

/// <summary>
/// The skill screen's controller.
/// </summary>
public class SkillPanel : MonoBehaviour
{
	// Whether the screen is back in skill selection (PanelOut puts it there before it closes).
	public bool mSkillSelect;

	public void enterSkillSelect()
	{
		mSkillSelect = true;
	}
}
