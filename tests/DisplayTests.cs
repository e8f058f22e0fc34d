using Const_pb;
using InterSource;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs the classes of one collection one after another; that matters here because Time,
/// DisplayMap and Global are static and every test changes them.
/// </summary>
[Collection("engine")]
public class DisplayTests
{
	// The scene started as the game starts it, the map cleared; the main character's id is 1.
	static GameMsgReceive Begin()
	{
		GameMsgReceive r = Drive.Start()._gameMsgReceive;
		// Set before InitObjBegin so that the player later entering with id 1 is the main
		// character: the tests expect it as DisplayMap.mTarget and keep it out of MeetList.
		Global.mInterClient.mMainCharacter.mID = 1;
		r.SendMessage("InitObjBegin");
		return r;
	}

	// The server stand-in pushes a game message, which the client hands to the game receiver.
	static void Send(int type, object param, int dir = 0)
	{
		// dir carries the message's extra value: CHANGE_WEAPON sent with 30 is expected to dress
		// weapon 30 on that player.
		GameServer.Instance.Push(type, param, dir, true);
	}

	// A player enters through the queue; it draws from the next frame on.
	static DisplayObjectPlayer Enter(int id, int cloth, int weapon)
	{
		InterGhost g = new InterGhost();
		g.mID = id;
		g.mName = "p" + id;
		g.mCloth = cloth;
		g.mWeapon = weapon;
		Send(GameMsgType.ENTERGAME, g);
		Host.Frame();
		// The cast throws if the object of that id is not a player, and find_object takes the id
		// as uint.
		return (DisplayObjectPlayer)DisplayMap.mLayerMid.find_object((uint)id);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Host.Frame();
		}
	}

	[Fact]
	public void LayeredCharacterIsAdvancedAndDrawnEachFrame()
	{
		Begin();
		DisplayObjectPlayer p = Enter(2, 10, 20);
		// The entry frame creates the player and this frame draws it first, at sprite 1; the next
		// frame moves on to sprite 2.
		Host.Frame();
		Assert.Equal("p2", p.mNameLabel.text);
		Assert.True(p.mCloth.gameObject.activeSelf);
		// Art names read "anim <layer letter>/<dress id>/<number>": h for cloth, w for weapon and
		// m for mount in these tests.
		Assert.Equal("anim h/10/0", p.mCloth.Collection.name);
		Assert.Equal("anim w/20/0", p.mWeapon.Collection.name);
		Assert.Equal(1, p.mCloth.spriteId);
		Assert.Equal(64f, p.mCloth.transform.localPosition.y);
		Assert.False(p.mWing.gameObject.activeSelf);
		Host.Frame();
		Assert.Equal(2, p.mCloth.spriteId);
		Assert.Equal(80, p.mPlayer.GetHeight());
		// With a height of 80, (24, 0) is expected to hit the drawn figure and (24, 40) to miss
		// it.
		Assert.True(p.mPlayer.MyHitTest(24, 0));
		Assert.False(p.mPlayer.MyHitTest(24, 40));
	}

	[Fact]
	public void GameMessagesReachThePlayersAndStartEffects()
	{
		GameMsgReceive r = Begin();
		DisplayObjectPlayer me = Enter(1, 10, 20);
		DisplayObjectPlayer other = Enter(2, 11, 0);
		Assert.Same(me, DisplayMap.mTarget);
		// Only the other player is met; the main character that entered first is not in the list.
		Assert.Single(r.MeetList);
		Send(GameMsgType.MAGIC, 2);
		Send(GameMsgType.PLAYER_LIFT, 2);
		Send(GameMsgType.CHANGE_WEAPON, 2, 30);
		Send(GameMsgType.CHANGE_CLOTHING, 1, 12);
		// All four queued messages are handled in this one frame before the asserts.
		Host.Frame();
		Assert.Equal(DisplayGameObject.PLAYER_ACTION_MAGIC, other.mPlayer.Action);
		Assert.Equal(6, other.mPlayer.Direction);
		Assert.Equal(30, other.mPlayer.isDress(DisplayGameObject.PLAYER_TYPE_WEAPON));
		Assert.Equal(12, me.mPlayer.isDress(DisplayGameObject.PLAYER_TYPE_CLOTH));

		Eff eff = new Eff();
		eff.skill_type = 7;
		eff.resID = 7;
		eff.paramX = 3;
		eff.paramY = 2;
		Send(GameMsgType.PLAY_EFFECT, eff);
		Host.Frame();
		DisplayEffectMC e = DisplayMap.mLayerEffect[0];
		Assert.Same(eff, e.mParam);
		Assert.Equal(-64f, e.transform.localPosition.y);
		// The effect starts at y -64; after 15 more frames it shows the sprite named "15", and the
		// frame after that removes it from the layer and destroys it.
		Frames(15);
		Assert.Equal("15", e.mSprite.Collection.spriteNames[e.mSprite.spriteId]);
		Host.Frame();
		Assert.Empty(DisplayMap.mLayerEffect);
		// The reference is still held, so Assert.Null would fail; the test relies on Object's ==
		// reporting a destroyed object as null.
		Assert.True(e == null);
	}

	[Fact]
	public void ChargeWalksItsOwnerAndAttacksAtFrameTen()
	{
		Begin();
		DisplayObjectPlayer p = Enter(1, 10, 20);
		Eff eff = new Eff();
		eff.ownerID = 1;
		eff.skill_type = GameMsgReceive.SKILL_CHARGE;
		eff.resID = 50;
		eff.paramX = 3;
		eff.turnDir = 2;
		eff.skill_type2 = 9;
		Send(GameMsgType.PLAY_EFFECT, eff);
		Send(GameMsgType.PLAYER_UP, 1);
		Host.Frame();
		// The charge effect is expected as the first effect and as a child of its owner, so it
		// moves with the player.
		DisplayEffectYeManChongZhuang c = (DisplayEffectYeManChongZhuang)DisplayMap.mLayerEffect[0];
		Assert.Same(p.transform, c.transform.parent);
		Assert.Equal(DisplayGameObject.PLAYER_ACTION_WALK, p.mPlayer.Action);
		Assert.Equal(0, p.mPlayer.Direction);
		// A pause holds the charge where it stands; it goes on when the game does.
		int held = c.mCurrentFrame;
		// With timeScale 0 each frame's deltaTime is 0, so the charge's frame must not move;
		// timeScale is restored to 1 before the loop, which relies on time passing.
		Time.timeScale = 0;
		Frames(5);
		Assert.Equal(held, c.mCurrentFrame);
		Time.timeScale = 1;
		int n = 0;
		// The cap of 40 frames ends the loop if the walk never turns into an attack.
		while (p.mPlayer.Action == DisplayGameObject.PLAYER_ACTION_WALK && n < 40)
		{
			Host.Frame();
			n++;
		}
		// One frame every 0.04 s of 0.02 s frames: frame 10 comes at the 19th.
		Assert.InRange(n, 18, 21);
		Assert.Equal(10, c.mCurrentFrame);
		Assert.Equal(DisplayGameObject.PLAYER_ACTION_ATTACK, p.mPlayer.Action);
		Assert.Equal(2, p.mPlayer.Direction);
		// skill_type2 9 is expected to start a second effect, at index 1, once the attack begins.
		Assert.Equal(9, DisplayMap.mLayerEffect[1].mParam.skill_type);
		Assert.True(p.transform.localPosition.x > 0f && p.transform.localPosition.x < 144f);
		Frames(40);
		// Forty more frames let the walk finish: for paramX 3 the player ends at x 144 and is
		// still attacking.
		Assert.Equal(144f, p.transform.localPosition.x);
		Assert.Equal(DisplayGameObject.PLAYER_ACTION_ATTACK, p.mPlayer.Action);
	}

	[Fact]
	public void TipBobsRestartsAndClosesOnClick()
	{
		Host.Reset();
		GameObject tip = new GameObject("tip");
		GameObject close = new GameObject("close");
		tip.AddComponent<FlyShowTipAnim>().close = close;
		Frames(10);
		// Ten frames in, the tip is expected at 78, three units above the 75 it starts from.
		Assert.InRange(tip.transform.localPosition.y, 77.99f, 78.01f);
		float min = 100f, max = 0f;
		for (int i = 0; i < 200; i++)
		{
			Host.Frame();
			min = System.Math.Min(min, tip.transform.localPosition.y);
			max = System.Math.Max(max, tip.transform.localPosition.y);
		}
		// About 10 units up from 75 and back, a step past each end.
		Assert.InRange(max, 84.5f, 85.5f);
		Assert.InRange(min, 74f, 75f);
		tip.SetActive(false);
		tip.SetActive(true);
		// Deactivating and activating again puts the tip back at its start height.
		Assert.Equal(75f, tip.transform.localPosition.y);
		UIEventListener.Click(close);
		Assert.False(tip.activeSelf);
	}

	[Fact]
	public void MapNamesHidesAndClearsItsPlayers()
	{
		Begin();
		DisplayObjectPlayer me = Enter(1, 10, 0);
		DisplayObjectPlayer other = Enter(2, 10, 0);
		Host.Frame();
		Assert.Same(other, DisplayMap.mLayerMid.find_object(2u));
		InterGhost g = new InterGhost();
		g.mName = "x";
		g.mNameColor = 0xff0000;
		DisplayMap.SetGhostName(g, other);
		// A name color of 0xff0000 is expected as the "[ff0000]" prefix with a "[-]" closer around
		// the name.
		Assert.Equal("[ff0000]x[-]", other.mNameLabel.text);
		DisplayMap.HidePlayer(true);
		Host.Frame();
		// Hiding players is expected to put out the other player's layers but leave the main
		// character's.
		Assert.False(other.mCloth.gameObject.activeSelf);
		Assert.True(me.mCloth.gameObject.activeSelf);
		DisplayMap.HidePlayer(false);
		Host.Frame();
		Assert.True(other.mCloth.gameObject.activeSelf);
		DisplayAnim art = other.mPlayer.mDressCache[0][0];
		// CleanData(true) is expected to destroy the other player and unload its cached art while
		// the main character stays on the map; DestroyTheEnd(false) then destroys the main
		// character and clears the target and the preloader.
		DisplayMap.CleanData(true);
		Assert.True(other == null);
		Assert.False(art.isLoaded());
		Assert.Same(me, DisplayMap.mLayerMid.find_object(1u));
		DisplayMap.DestroyTheEnd(false);
		Assert.True(me == null);
		Assert.Null(DisplayMap.mTarget);
		Assert.Null(DisplayMap.mVDDPreLoader);
	}

	[Fact]
	public void ASecondEntryPlacesThePlayerOfThatId()
	{
		GameMsgReceive r = Begin();
		DisplayObjectPlayer me = Enter(1, 10, 0);
		DisplayObjectPlayer other = Enter(7, 10, 0);
		InterGhost again = new InterGhost();
		again.mID = 7;
		again.mX = 5;
		again.mY = 5;
		again.mCloth = 12;
		again.mDir = 2;
		// A second ENTERGAME for id 7 is expected to update the existing player rather than add
		// one: its tile, cloth and direction change, and MeetList then holds only the newer ghost.
		Send(GameMsgType.ENTERGAME, again);
		Send(GameMsgType.ATTACK, 7);
		Host.Frame();
		Assert.Same(other, DisplayMap.mLayerMid.find_object(7u));
		Assert.Equal(DisplayMap.TilePos(5, 5), other.transform.localPosition);
		Assert.Equal(12, other.mPlayer.isDress(DisplayGameObject.PLAYER_TYPE_CLOTH));
		Assert.Equal(2, other.mPlayer.Direction);
		Assert.Equal(DisplayGameObject.PLAYER_ACTION_ATTACK, other.mPlayer.Action);
		Assert.Same(again, Assert.Single(r.MeetList));
		// Entering id 1 again returns the same player, keeps it as target and leaves the layer at
		// two objects.
		Assert.Same(me, Enter(1, 11, 0));
		Assert.Same(me, DisplayMap.mTarget);
		Assert.Equal(2, DisplayMap.mLayerMid.mObjects.Count);
	}

	[Fact]
	public void DressChangeDropsEveryLayersCache()
	{
		Begin();
		DisplayObjectPlayer p = Enter(2, 10, 20);
		Host.Frame();
		DisplayAnim weapon = p.mPlayer.mDressCache[1][0];
		p.mPlayer.dress(DisplayGameObject.PLAYER_TYPE_CLOTH, 11);
		// Changing cloth is expected to clear the action-0 entries of both the cloth and the
		// weapon layer's caches at once.
		Assert.Null(p.mPlayer.mDressCache[0][0]);
		Assert.Null(p.mPlayer.mDressCache[1][0]);
		Host.Frame();
		Assert.Equal("anim h/11/0", p.mCloth.Collection.name);
		// After the next frame the weapon entry is expected to hold the same DisplayAnim as before
		// the change, while the cloth shows the new dress 11.
		Assert.Same(weapon, p.mPlayer.mDressCache[1][0]);
	}

	[Fact]
	public void RunKeepsItsFrameAndOutOfRangeBecomesZero()
	{
		Begin();
		DisplayObjectPlayer p = Enter(2, 10, 20);
		p.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_RUN;
		Frames(3);
		// Setting the same action again keeps the current frame at 3; setting a different action
		// resets it to 0.
		p.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_RUN;
		Assert.Equal(3, p.mPlayer.mCurrentFrame);
		p.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_ATTACK;
		Assert.Equal(0, p.mPlayer.mCurrentFrame);
		p.mPlayer.Action = 10;
		// Action 10 and directions 8 and -1 are expected to fall back to 0, so only directions 0
		// to 7 are kept.
		Assert.Equal(0, p.mPlayer.Action);
		p.mPlayer.Direction = 8;
		Assert.Equal(0, p.mPlayer.Direction);
		p.mPlayer.Direction = -1;
		Assert.Equal(0, p.mPlayer.Direction);
	}

	[Fact]
	public void DirectionsFiveToSevenMirrorTheArtOfThreeToOne()
	{
		Begin();
		DisplayObjectPlayer p = Enter(2, 10, 20);
		p.mPlayer.Direction = 5;
		Host.Frame();
		// Direction 5 is expected to draw direction 3's sprite row, turned 180 degrees about y and
		// shifted 48 to the right; here sprite 3 * FRAMES + 1 is frame 1 of row 3.
		Assert.Equal(180f, p.mCloth.transform.localEulerAngles.y);
		Assert.Equal(48f, p.mCloth.transform.localPosition.x);
		Assert.Equal(3 * DisplayAnim.FRAMES + 1, p.mCloth.spriteId);
		Assert.True(p.mPlayer.MyHitTest(48, 0));
		p.mPlayer.Direction = 3;
		// reset restarts the animation so that the next frame shows frame 1 of row 3 again, now
		// unmirrored, and the point (48, 0) no longer hits.
		p.mPlayer.reset();
		Host.Frame();
		Assert.Equal(0f, p.mCloth.transform.localEulerAngles.y);
		Assert.Equal(0f, p.mCloth.transform.localPosition.x);
		Assert.Equal(3 * DisplayAnim.FRAMES + 1, p.mCloth.spriteId);
		Assert.False(p.mPlayer.MyHitTest(48, 0));
	}

	[Fact]
	public void ALayerWithNoArtForTheActionIsPutOut()
	{
		Begin();
		DisplayObjectPlayer p = Enter(2, 10, 20);
		Host.Frame();
		Assert.True(p.mWeapon.gameObject.activeSelf);
		p.mPlayer.dress(DisplayGameObject.PLAYER_TYPE_MOUNT, 5);
		p.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_MOUNT_IDLE;
		Host.Frame();
		Assert.True(p.mMount.gameObject.activeSelf);
		Assert.Equal("anim m/5/8", p.mMount.Collection.name);
		Assert.False(p.mWeapon.gameObject.activeSelf);
		// The weapon layer has no art for this action, so it is put out and its cache entry at
		// index 8, the number in the mount's art name, stays empty.
		Assert.Null(p.mPlayer.mDressCache[1][8]);
		// Dismounted, the mount goes and the weapon is back; dying, the weapon goes.
		p.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_IDLE;
		Host.Frame();
		Assert.False(p.mMount.gameObject.activeSelf);
		Assert.True(p.mWeapon.gameObject.activeSelf);
		p.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_DIE;
		Host.Frame();
		Assert.False(p.mWeapon.gameObject.activeSelf);
		// A layer whose dress becomes 0 goes.
		p.mPlayer.Action = DisplayGameObject.PLAYER_ACTION_IDLE;
		p.mPlayer.dress(DisplayGameObject.PLAYER_TYPE_CLOTH, 0);
		Host.Frame();
		Assert.False(p.mCloth.gameObject.activeSelf);
	}

	[Fact]
	public void DeathImageDependsOnTheObjectType()
	{
		Begin();
		int[] types = { 0, 501, 999, 502, 507 };
		string[] images = { "anim h/4000/0", "anim e/10002/0", "anim e/10002/0", "GameItem", "GameItem" };
		for (int i = 0; i < types.Length; i++)
		{
			// The object type is set before this player's DIE message is handled; each later Enter
			// runs a frame that delivers the previous DIE.
			Enter(2 + i, 10, 0).mObjectType = types[i];
			Send(GameMsgType.DIE, 2 + i);
		}
		// Two frames deliver the last DIE and draw it; the earlier deaths have run more frames yet
		// are all expected to stay at sprite 0.
		Frames(2);
		for (int i = 0; i < types.Length; i++)
		{
			DisplayObjectPlayer p = (DisplayObjectPlayer)DisplayMap.mLayerMid.find_object((uint)(2 + i));
			Assert.Equal(images[i], p.mCloth.Collection.name);
			Assert.Equal(0, p.mCloth.spriteId);
		}
	}
}
