/*
 * Plays a charge effect: on init it attaches to its owning player and walks it toward the target
 * point. Each update then advances the animation in fixed steps of real time, and at frame 10
 * turns the owner and, if a second skill is set, attacks with it at the same point.
 */
using UnityEngine;
using Const_pb;

public class DisplayEffectYeManChongZhuang : DisplayEffectMC
{
	float Sp_time;

	float mTick  = 0;
	/// <summary>
	/// 0.04 seconds per animation step, so 25 steps per real second.
	/// </summary>
	float mGap  = 4 * 0.01f;

	public DisplayEffectYeManChongZhuang()
	{
	}

	public void Display_EffectYeManChongZhuang(Eff param)
	{
		Display_EffectMC(param, 1);
	}

	public void TheInit()
	{
		base.TheInit();

		DisplayObjectPlayer o = DisplayMap.mLayerMid.find_object(mParam.ownerID) as DisplayObjectPlayer;
		if (o != null)
		{
			o.add_effect(this);
			o.walk(mParam.turnDir, mParam.paramX, mParam.paramY);
		}

		mCurrentDir = mParam.turnDir;
		mPlayFlag = true;
	}

	public override void TheUpdate()
	{
		// Dividing by timeScale undoes game-speed scaling; while paused (timeScale 0) no time
		// accrues.
		Sp_time += Time.timeScale > 0 ? Time.deltaTime / Time.timeScale : 0;
		// Catch-up loop: a 0.1-second frame runs about three animation steps.
		while (mTick < Sp_time)
		{
			base.TheUpdate();
			if (mCurrentFrame == 10)
			{
				DisplayObjectPlayer o = DisplayMap.mLayerMid.find_object(mParam.ownerID) as DisplayObjectPlayer;
				if (o != null)
				{
					o.trun(mParam.turnDir);
					o.mPlayer.Direction = mParam.turnDir;
					if(mParam.skill_type2 != 0)
					{
						Eff skill_eff = new Eff();
						skill_eff.skill_type = mParam.skill_type2;
						skill_eff.resID =mParam.skill_type2;
						skill_eff.ownerID = mParam.ownerID;
						skill_eff.paramX = mParam.paramX;
						skill_eff.paramY = mParam.paramY;
						o.attack(skill_eff);
					}
				}
			}
			mTick += mGap;
		}
	}

	public override void DestroyTheEnd()
	{
		Debug.Log("DestroyTheEnd");
	}
}
