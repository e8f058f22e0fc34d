/// <summary>
/// The auto-fight (hook): whether its next step is to summon.
/// </summary>
public class HookController
{
	public bool mUseZhaoHuan;

	/// <summary>
	/// On the summon notice: a soulman (the summoning class) on auto-fight summons again.
	/// </summary>
	public void CheckToUesZhaoHuan()
	{
		mUseZhaoHuan = DisplayMap.mAutoFightState != 0 && Global.mInterClient.mMainCharacter.mJob == (int)JobType.JOB_KIND_SOULMAN;
	}
}
