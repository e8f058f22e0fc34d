/*
 * Defines message type codes in blocks of 256: entering the game at 0, actions from 256, eight
 * directions from 512, appearance changes from 768 and effect playback at 1024. Integer division
 * by 256 gives the block, e.g. 515 / 256 = 2, the direction block.
 */
using UnityEngine;

public class GameMsgType
{
	public const int ENTERGAME = 0;                // 进入游戏消息
	public const int ATTACK = 256;                  //攻击
	public const int DIE = 257;                    //死亡
	public const int IDLE = 258;                   //Idle
	public const int MAGIC = 259;                      //魔法
	public const int RUN = 260;                     //跑步
	public const int WALK = 261;                     //走
	/// <summary>
	/// Directions run clockwise from up (512) to top-left (519).
	/// </summary>
	public const int PLAYER_UP = 512;                     //上
	public const int PLAYER_TOP_RIGHT = 513;                    //右上
	public const int PLAYER_RIGHT = 514;                  //右
	public const int PLAYER_RIGHT_DOWN = 515;                  //右下
	public const int PLAYER_DOWN = 516;                     //下
	public const int PLAYER_LIFT_DOWN = 517;                    //左下
	public const int PLAYER_LIFT = 518;                  //左
	public const int PLAYER_TOP_LIFT = 519;                   //左上
	public const int CHANGE_CLOTHING = 768;            //换衣
	public const int CHANGE_WEAPON = 769;            //换武器
	public const int PLAY_EFFECT = 1024;               //播放特效
}
