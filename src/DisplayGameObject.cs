/*
 * Keeps the layered sprite state of one animated character: which cloth, weapon, wing and mount
 * ids are worn, the current action, direction and frame, and caches of animations fetched through
 * a loader. set_loader must run first, because it creates the per-layer caches that draw,
 * GetHeight, MyHitTest and next read. draw loads missing animations layer by layer and positions
 * up to four caller-owned tk2dSprites, mirroring directions above 4. next advances mCurrentFrame
 * and sets mEnd when an action that is not a run finishes. dress swaps an item id and empties the
 * whole dress cache so later draws reload, and DestroyTheEnd drops every reference.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
public class DisplayGameObject
	{
		/// <summary>
		/// Layer indices into mDress, mDressCache and mDressDefaultCache; PLAYER_TYPE_NUMBER is how
		/// many layers draw walks.
		/// </summary>
		public const int PLAYER_TYPE_CLOTH = 0;
		public const int PLAYER_TYPE_WEAPON = 1;
		public const int PLAYER_TYPE_WING = 2;
		public const int PLAYER_TYPE_MOUNT = 3;
		public const int PLAYER_TYPE_NUMBER = 4;
		/// <summary>
		/// Valid directions are 0 to 7. The Direction setter maps anything else to 0, and draw
		/// mirrors directions 5 to 7.
		/// </summary>
		public const int PLAYER_DIR_COUNT = 8;
		/// <summary>
		/// Action indices are the second cache index and the last part of every loaded animation
		/// path; PLAYER_ACTION_COUNT sizes each cache array.
		/// </summary>
		public const int PLAYER_ACTION_IDLE = 0;
		public const int PLAYER_ACTION_WALK = 1;
		public const int PLAYER_ACTION_RUN = 2;
		public const int PLAYER_ACTION_PREPARE = 3;
		public const int PLAYER_ACTION_ATTACK = 4;
		public const int PLAYER_ACTION_MAGIC = 5;
		public const int PLAYER_ACTION_INJURY = 6;
		public const int PLAYER_ACTION_DIE = 7;
		public const int PLAYER_ACTION_MOUNT_IDLE = 8;
		public const int PLAYER_ACTION_MOUNT_RUN = 9;
		public const int PLAYER_ACTION_COUNT = 10;

		public static readonly string[] PLAYER_TYPE_NAME = new string[]
		{
			"cloth",
			"weapon"
		};

		public static readonly string[] PLAYER_TYPE_DIR_NAME = new string[]
		{
			"cloth",
			"weapon"
		};

		/// <summary>
		/// Indexed by action, direction and slot; draw reads [action, dir, i] to pick the layer
		/// that the i-th loop pass handles. Every row shown lists 0,1,2,3, so layers are visited in
		/// the order cloth, weapon, wing, mount.
		/// </summary>
		public static readonly int[,,] ZORDER_TABLE = new int[,,]
		{
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			},
			{
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				},
				{
					0,
					1,
					2,
					3
				}
			}
		};

		/// <summary>
		/// Per-layer arrays of animations indexed by action and filled on demand by draw; a null
		/// slot means nothing has been requested yet, or the path was empty.
		/// </summary>
		public List<InterSource.DisplayAnim[]> mDressCache;

		/// <summary>
		/// Fallback animations, kept apart from mDressCache so that dress() does not discard them.
		/// Slot [0][0] holds the default body and [0][7] the fixed death image.
		/// </summary>
		public List<InterSource.DisplayAnim[]> mDressDefaultCache;

		/// <summary>
		/// Worn item id per layer; draw skips any layer whose id is 0 or below.
		/// </summary>
		public int[] mDress = new int[PLAYER_TYPE_NUMBER];

		public InterSource.NetLoaderAnimation mLoader;

		public delegate bool GetPetrifaction();

		/// <summary>
		/// Invoked without a null check at the start of draw, so it must be assigned before
		/// drawing. Returning true leaves every sprite exactly as it was.
		/// </summary>
		public GetPetrifaction Petrifaction;

		public bool mNeedLoadDie = true;

		public bool mAutoAddToPreload;

		/// <summary>
		/// Copied onto each animation that draw loads for a worn layer.
		/// </summary>
		public bool mForceLoad;

		/// <summary>
		/// When false, draw leaves the body sprite untouched if no cloth frame could be drawn.
		/// </summary>
		public bool mNeedDefault = true;

		/// <summary>
		/// Frame index within the current action, advanced by next and zeroed by reset.
		/// </summary>
		public int mCurrentFrame;

		public int mCurrentDir;

		public int mCurrentAction;

		/// <summary>
		/// Set by next when an action that is not a run wraps; while it is set, next does not
		/// advance.
		/// </summary>
		public bool mEnd;

		public bool mHarf;

		/// <summary>
		/// Scale factor applied by draw to the anchor offsets and to VddHeight/VddWidth.
		/// </summary>
		private int mSize = 1;

		public delegate bool GetPlayerHide();

		/// <summary>
		/// Consulted by ChangeIm whenever a sprite's collection changes; returning true keeps
		/// inactive sprites hidden.
		/// </summary>
		public GetPlayerHide PlayerHide;

		public UISprite HpSprite;

		/// <summary>
		/// The last body bounds and anchor written by draw, taken from the cloth animation or from
		/// one of its fallbacks.
		/// </summary>
		public int VddHeight;

		public int VddWidth;

		public int VddPx;

		public int VddPy;

		public tk2dSprite VipSprite;

		/// <summary>
		/// Fallback frame counts per action. next uses them only while no cloth animation is cached
		/// for the current action.
		/// </summary>
		private int[] framecnt = new int[]
		{
			20,
			18,
			18,
			40,
			12,
			20,
			6,
			8,
			20,
			18
		};

		/// <summary>
		/// Holds the id of the layer that draw handled last; ChangeIm puts it in its log text when
		/// SetSprite throws.
		/// </summary>
		private int dress_id;

		public DisplayGameObject()
		{
			mCurrentAction = PLAYER_ACTION_IDLE;
		}

		/// <summary>
		/// Must be called before draw, GetHeight, MyHitTest or next can do anything useful. It
		/// creates five arrays per cache, one for each layer index plus one spare, each with a slot
		/// per action. Calling it again discards all cached animations.
		/// </summary>
		public void set_loader(InterSource.NetLoaderAnimation loader)
		{
			mLoader = loader;

			mDressCache = new List<InterSource.DisplayAnim[]>();
			mDressDefaultCache = new List<InterSource.DisplayAnim[]>();
			for (int i = 0; i < 5; i++)
			{
				mDressCache.Add(new InterSource.DisplayAnim[PLAYER_ACTION_COUNT]);
			    mDressDefaultCache.Add(new InterSource.DisplayAnim[PLAYER_ACTION_COUNT]);
			}
		}

		/// <summary>
		/// Drops the loader, the dress ids and both caches. Afterwards draw and next return at once
		/// and isDress returns 0, while GetHeight, MyHitTest and dress would hit null references.
		/// </summary>
		public void DestroyTheEnd()
		{
			mLoader = null;
			mDress = null;
			if (mDressCache != null)
			{
				for (int i = 0; i < 5; i++)
				{
					for (int j = 0; j < PLAYER_ACTION_COUNT; j++)
					{
						if (j < mDressCache[i].Length)
						{
							mDressCache[i][j] = null;
						}
					}

					mDressCache[i] = null;
				}
				mDressCache.Clear();
				mDressCache = null;
			}

			if (mDressDefaultCache != null)
			{
				for (int i = 0; i < 5; i++)
				{
					for (int j = 0; j < PLAYER_ACTION_COUNT; j++)
					{
						if (j < mDressDefaultCache[i].Length)
						{
							mDressDefaultCache[i][j] = null;
						}
					}

					mDressDefaultCache[i] = null;
				}
				mDressDefaultCache.Clear();
				mDressDefaultCache = null;
			}
		}

		/// <summary>
		/// Returns the height of the cloth animation for the current action, or -1 when that
		/// animation is not cached or not loaded yet. Unlike MyHitTest, it does not fall back to
		/// the default body.
		/// </summary>
		public int GetHeight()
		{
			InterSource.DisplayAnim displayAnim = null;
			if (mDressCache[PLAYER_TYPE_CLOTH][mCurrentAction] != null)
			{
				displayAnim = mDressCache[PLAYER_TYPE_CLOTH][mCurrentAction];
				if (!displayAnim.isLoaded())
				{
					displayAnim = null;
				}
			}

			if (displayAnim != null)
			{
				return displayAnim.GetHeight();
			}

			return -1;
		}

		/// <summary>
		/// Hit-tests the cloth layer at the current frame. If the cloth for the current action is
		/// missing or unloaded, the default idle body is tested with direction 0, which matches the
		/// unmirrored way draw renders that fallback. With neither animation available the result
		/// is false.
		/// </summary>
		public bool MyHitTest(int x, int y)
		{
			InterSource.DisplayAnim displayAnim = null;
			int dir = mCurrentDir;
			if (mDressCache[PLAYER_TYPE_CLOTH][mCurrentAction] != null)
			{
				displayAnim = mDressCache[PLAYER_TYPE_CLOTH][mCurrentAction];
				if (!displayAnim.isLoaded())
				{
					displayAnim = null;
				}
			}

			if (displayAnim == null && mDressDefaultCache[PLAYER_TYPE_CLOTH][PLAYER_ACTION_IDLE] != null)
			{
				displayAnim = mDressDefaultCache[PLAYER_TYPE_CLOTH][PLAYER_ACTION_IDLE];
				dir = 0;
			}

			if (displayAnim != null && displayAnim.MyHitTest(dir, mCurrentFrame, x, y))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Per-frame update of the four sprites. Each worn layer (id &gt; 0) gets its animation
		/// loaded on first need, then its sprite is placed and retextured through ChangeIm. The
		/// cloth layer has extra fallbacks: a fixed death image for object types 501 and 999, a
		/// "default" sprite for 507 and for a dying 502, and otherwise the default body. draw never
		/// deactivates sprites of layers it does not draw.
		/// </summary>
		public void draw(tk2dSprite Clothing_sprite, tk2dSprite Weapon_sprite, tk2dSprite Wing_sprite, tk2dSprite Mount_sprite, int mObjectType)
		{
			if (mDressCache == null)
			{
				return;
			}

			string path = string.Empty;
			InterSource.DisplayAnim displayAnim = null;

			if (Petrifaction())
			{
				return;
			}

			for (int i = 0; i < PLAYER_TYPE_NUMBER; i++)
			{
				int type = DisplayGameObject.ZORDER_TABLE[mCurrentAction, mCurrentDir, i];
				dress_id = mDress[type];
				// A layer with id 0 or below is skipped entirely, including the cloth fallbacks
				// further down.
				if (dress_id > 0)
				{
					// A slot is only loaded while it is still null. While the action is DIE
					// nothing new is requested, and draw itself never requests die animations for
					// worn layers.
					if (mDressCache[type][mCurrentAction] == null && Action != PLAYER_ACTION_DIE)
					{
						switch (type)
						{
						case PLAYER_TYPE_CLOTH:
							// A path is the layer prefix, the item id and the action; for example,
							// cloth id 12 while running gives "h/12/2".
							path = "h/" + dress_id + "/" + mCurrentAction;
							break;
						case PLAYER_TYPE_WEAPON:
							// Weapons get no path while mounted, and mounts get one only while
							// mounted. An empty path leaves the slot null, so it is checked again
							// on the next draw.
							if (mCurrentAction == PLAYER_ACTION_MOUNT_IDLE || mCurrentAction == PLAYER_ACTION_MOUNT_RUN)
							{
								path = string.Empty;
							}
							else
							{
								path = "w/" + dress_id + "/" + mCurrentAction;
							}

							break;
						case PLAYER_TYPE_WING:
							path = "wing/" + dress_id + "/" + mCurrentAction;
							break;
						case PLAYER_TYPE_MOUNT:
							if (mCurrentAction == PLAYER_ACTION_MOUNT_IDLE || mCurrentAction == PLAYER_ACTION_MOUNT_RUN)
							{
								path = "m/" + dress_id + "/" + mCurrentAction;
							}
							else
							{
								path = string.Empty;
							}

							break;
						}

						if (path != string.Empty)
						{
							// Cloth ids 4 and 1004, when not mounted, are loaded with the loader's
							// second argument true; every other case passes false.
							if (type == PLAYER_TYPE_CLOTH && (dress_id == 4 || dress_id == 1004) && (Action != PLAYER_ACTION_MOUNT_IDLE && Action != PLAYER_ACTION_MOUNT_RUN))
							{
								displayAnim = (mDressCache[type][mCurrentAction] = mLoader.LoadAnim(path, true));
							}
							else
							{
								displayAnim = (mDressCache[type][mCurrentAction] = mLoader.LoadAnim(path, false));
							}
						}
						if (displayAnim != null)
						{
							displayAnim.mForceLoad = mForceLoad;
						}
					}

					bool drawn = false;
					if (mDressCache[type][mCurrentAction] != null)
					{
						displayAnim = mDressCache[type][mCurrentAction];
						if (displayAnim != null)
						{
							int dir = mCurrentDir;

							int index;
							// When GetIndex returns a negative index or the atlas is not ready,
							// the layer keeps its previous sprite and position. For the body, that
							// also leaves drawn false so the fallbacks below can draw.
							if ((index = displayAnim.GetIndex(dir, mCurrentFrame)) >= 0 && displayAnim.GetGameObject() != null)
							{
								int px = displayAnim.mVDD.getPX(index);
								int py = displayAnim.mVDD.getPy(index);
								// Directions 0 to 4 use the frame offsets directly. Directions 5
								// to 7 reuse the same frames, flipped by a 180-degree Y rotation
								// with px mirrored around 24. Worked example: px=10, py=6 and
								// mSize=1 give position (10,-6) for direction 2 and (38,-6) for
								// direction 6; with mSize=2, direction 2 gives (-4,4).
								if (dir <= 4)
								{
									px = 24 - (24 - px) * mSize;
									py = 16 - (16 - py) * mSize;
									switch (type)
									{
										// The z offsets set how the layers overlap. Cloth sits at
										// -0.003, and the weapon moves from -0.004 to -0.002 when
										// facing direction 0. Only the cloth layer updates the Vdd
										// fields.
										case PLAYER_TYPE_CLOTH:
											Clothing_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
											Clothing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.003f);
											VddPx = px;
											VddPy = py;
											VddHeight = displayAnim.mVDD.getmaxHeight() * mSize;
											VddWidth = displayAnim.mVDD.getmaxWidth() * mSize;
											break;
										case PLAYER_TYPE_WEAPON:
											Weapon_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
											if (dir == 0)
											{
												Weapon_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.002f);
											}
											else
											{
												Weapon_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.004f);
											}

											break;
										// Wing depth depends on direction: -0.002 for directions 3
										// and 5, 0 for direction 4, and -0.005 otherwise.
										case PLAYER_TYPE_WING:
											Wing_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
											if (dir == 3 || dir == 5)
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.002f);
											}
											else if (dir == 4)
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, 0f);
											}
											else
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.005f);
											}

											break;
										case PLAYER_TYPE_MOUNT:
											Mount_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
											Mount_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.001f);
											break;
									}
								}
								else
								{
									px = 24 + (24 - px) * mSize;
									py = 16 - (16 - py) * mSize;
									switch (type)
									{
										case PLAYER_TYPE_CLOTH:
											Clothing_sprite.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
											Clothing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.003f);
											VddPx = px;
											VddPy = py;
											VddHeight = displayAnim.mVDD.getmaxHeight() * mSize;
											VddWidth = displayAnim.mVDD.getmaxWidth() * mSize;
											break;
										case PLAYER_TYPE_WEAPON:
											Weapon_sprite.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
											Weapon_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.004f);
											break;
										case PLAYER_TYPE_WING:
											Wing_sprite.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
											if (dir == 3 || dir == 4 || dir == 5)
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.002f);
											}
											else
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.005f);
											}

											break;
										case PLAYER_TYPE_MOUNT:
											Mount_sprite.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
											Mount_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.001f);
											break;
									}
								}

								// drawn becomes true only after a real frame was applied, and that
								// flag gates the cloth fallbacks below.
								ChangeIm(type, displayAnim.GetGameObject(), index, Clothing_sprite, Weapon_sprite, Wing_sprite, Mount_sprite);
								drawn = true;
							}
						}
					}

					if (type == PLAYER_TYPE_CLOTH)
					{
						if (Action == PLAYER_ACTION_DIE)
						{
							// Object types 501 and 999 use one fixed death image, frame 0, cached
							// in the default cache at [0][7]. If it is not ready yet, drawn stays
							// false and the default body below is drawn instead.
							if (mObjectType == 501 || mObjectType == 999)
							{
								if (mDressDefaultCache[type][PLAYER_ACTION_DIE] == null)
								{
									mDressDefaultCache[type][PLAYER_ACTION_DIE] = mLoader.LoadAnim("e/10002/0", true);
								}
								if (mDressDefaultCache[type][PLAYER_ACTION_DIE] != null)
								{
									displayAnim = mDressDefaultCache[type][PLAYER_ACTION_DIE];
									if (displayAnim != null && displayAnim.GetGameObjectLocal() != null)
									{
										int px = displayAnim.mVDD.getPX(0);
										int py = displayAnim.mVDD.getPy(0);
										// This branch updates only the Vdd sizes, so VddPx and
										// VddPy keep their values from an earlier draw.
										VddHeight = displayAnim.mVDD.getmaxHeight() * mSize;
										VddWidth = displayAnim.mVDD.getmaxWidth() * mSize;
										Clothing_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
										Clothing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.002f);
										ChangeIm(type, displayAnim.GetGameObject(), 0, Clothing_sprite, Weapon_sprite, Wing_sprite, Mount_sprite);
										drawn = true;
									}
								}
							}
						}

						// Runs when the cloth animation for this action is missing, unloaded, or
						// has no frame at this index, provided mNeedDefault allows it.
						if (!drawn && mNeedDefault)
						{
							// Object type 507, and type 502 while dying, show the "default" sprite
							// of the shared DisplayMap.GameItem collection instead of an
							// animation.
							if (mObjectType == 507 || (Action == PLAYER_ACTION_DIE && mObjectType == 502))
							{
								if (DisplayMap.GameItem != null && Clothing_sprite != null)
								{
									Clothing_sprite.SetSprite(DisplayMap.GameItem, "default");
								}
							}
							else
							{
								if (mDressDefaultCache[type][PLAYER_ACTION_IDLE] == null)
								{
									// The default body "h/4000/0", idle action, cached at [0][0].
									// Here dress_id only changes the text logged by ChangeIm.
									path = "h/4000/0";
									mDressDefaultCache[type][PLAYER_ACTION_IDLE] = mLoader.LoadAnim(path, false);
									dress_id = 4000;
								}

								if (mDressDefaultCache[type][PLAYER_ACTION_IDLE] != null)
								{
									displayAnim = mDressDefaultCache[type][PLAYER_ACTION_IDLE];
									if (displayAnim != null && displayAnim.GetGameObject() != null)
									{
										// The default body always draws frame 0, unmirrored and
										// not scaled by mSize.
										int px = displayAnim.mVDD.getPX(0);
										int py = displayAnim.mVDD.getPy(0);
										VddPx = px;
										VddPy = py;
										VddHeight = displayAnim.mVDD.getmaxHeight();
										VddWidth = displayAnim.mVDD.getmaxWidth();
										Clothing_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
										Clothing_sprite.gameObject.transform.localPosition = new Vector3(px, -py, -0.002f);
										ChangeIm(type, displayAnim.GetGameObject(), 0, Clothing_sprite, Weapon_sprite, Wing_sprite, Mount_sprite);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the item id for a layer, then throws away the cached animations of every layer,
		/// not only this one, replacing them with five empty arrays; mDressDefaultCache is kept.
		/// Before set_loader only the id is stored. Passing the same id again still forces every
		/// layer to reload.
		/// </summary>
		public void dress(int type, int dress_id)
		{
			mDress[type] = dress_id;

			if (mDressCache != null)
			{
				for (int i = 0; i < PLAYER_ACTION_COUNT; i++)
				{
					if (mDressCache[type] != null)
					{
						mDressCache[type][i] = null;
					}
				}

				mDressCache.Clear();
				mDressCache = new List<InterSource.DisplayAnim[]>();

				for (int i = 0; i < 5; i++)
				{
					mDressCache.Add(new InterSource.DisplayAnim[PLAYER_ACTION_COUNT]);
				}
			}
		}

		/// <summary>
		/// Returns the stored id, or 0 when the lookup throws, for example for a type outside 0 to
		/// 3 or after DestroyTheEnd has cleared mDress.
		/// </summary>
		public int isDress(int type)
		{
			int result;
			try
			{
				result = mDress[type];
			}
			catch
			{
				result = 0;
			}

			return result;
		}

		public int Direction
		{
			get
			{
				return mCurrentDir;
			}

			// Values out of range fall back to 0; both 8 and -1 become direction 0.
			set
			{
				mCurrentDir = value;
				if (mCurrentDir >= PLAYER_DIR_COUNT || mCurrentDir < 0)
				{
					mCurrentDir = 0;
				}
			}
		}

		public int Action
		{
			get
			{
				return mCurrentAction;
			}

			// Setting RUN again while running, or MOUNT_RUN again while mount-running, keeps the
			// frame so the loop continues. Any other assignment, even of the same action, restarts
			// at frame 0. Values outside 0 to 9 become IDLE after the reset.
			set
			{
				if ((mCurrentAction == PLAYER_ACTION_RUN && value == PLAYER_ACTION_RUN) || (mCurrentAction == PLAYER_ACTION_MOUNT_RUN && value == PLAYER_ACTION_MOUNT_RUN))
				{
					mEnd = false;
					mHarf = false;
				}
				else
				{
					reset();
				}

				mCurrentAction = value;
				if (mCurrentAction < 0 || mCurrentAction >= PLAYER_ACTION_COUNT)
				{
					mCurrentAction = PLAYER_ACTION_IDLE;
				}
			}
		}

		public void reset()
		{
			mCurrentFrame = 0;
			mEnd = false;
			mHarf = false;
		}

		/// <summary>
		/// Advances one frame, taking the frame count from the cached cloth animation when there is
		/// one and from framecnt otherwise. Run actions loop; others wrap to frame 0 and set mEnd.
		/// Example: an attack with no cached cloth has 12 frames, so after frame 11 the next call
		/// sets frame 0 and mEnd, and later calls do nothing until reset or a new Action.
		/// </summary>
		public void next()
		{
			if (mEnd || mDressCache == null)
			{
				return;
			}

			if (mDressCache[PLAYER_TYPE_CLOTH] != null && mDressCache[PLAYER_TYPE_CLOTH][mCurrentAction] != null)
			{
				int frameCount;
				// A cached cloth animation whose frame count is 0 holds the frame where it is,
				// with no fallback to framecnt.
				if ((frameCount = mDressCache[PLAYER_TYPE_CLOTH][mCurrentAction].mFrameCount) > 0)
				{
					mCurrentFrame++;
					if (mCurrentFrame >= frameCount)
					{
						mCurrentFrame = 0;
						if (mCurrentAction != PLAYER_ACTION_RUN && mCurrentAction != PLAYER_ACTION_MOUNT_RUN)
						{
							mEnd = true;
						}
					}
				}
			}
			else
			{
				int frameCount;
				if ((frameCount = framecnt[mCurrentAction]) > 0)
				{
					mCurrentFrame++;
					if (mCurrentFrame >= frameCount)
					{
						mCurrentFrame = 0;
						if (mCurrentAction != PLAYER_ACTION_RUN && mCurrentAction != PLAYER_ACTION_MOUNT_RUN)
						{
							mEnd = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies id as a named sprite of atlasData to the layer's sprite and ignores ids that the
		/// atlas rejects. When the collection changes, cloth and weapon keep their earlier color,
		/// the scale is set to (100,100,1), and an inactive sprite is shown unless PlayerHide
		/// returns true or the action rules it out.
		/// </summary>
		public void ChangeIm(int type, tk2dSpriteCollectionData atlasData, int id, tk2dSprite Clothing_sprite, tk2dSprite Weapon_sprite, tk2dSprite Wing_sprite, tk2dSprite Mount_sprite)
		{
			if (atlasData == null)
			{
				return;
			}

			Color color = new Color();
			bool collectionChanged = false;
			switch (type)
			{
			case PLAYER_TYPE_CLOTH:
				if (atlasData.IsValidSpriteId(id))
				{
					if (Clothing_sprite.Collection != atlasData)
					{
						// The color is read before SetSprite and written back after it, but only
						// when the collection changes.
						color = Clothing_sprite.color;
						collectionChanged = true;
					}

					try
					{
						Clothing_sprite.SetSprite(atlasData, id.ToString());
					}
					catch (Exception)
					{
						Debug.Log("Cloth ---> " + dress_id);
						// Rethrows the original exception with its stack intact, after logging the
						// dress_id that draw last set.
						throw;
					}

					if (collectionChanged)
					{
						Clothing_sprite.color = color;
						Clothing_sprite.transform.localScale = new Vector3(100f, 100f, 1f);
						if (!Clothing_sprite.gameObject.activeSelf && !PlayerHide())
						{
								Clothing_sprite.gameObject.SetActive(true);
						}
					}
				}
				break;
			case PLAYER_TYPE_WEAPON:
				if (atlasData.IsValidSpriteId(id))
				{
					if (Weapon_sprite.Collection != atlasData)
					{
						color = Weapon_sprite.color;
						collectionChanged = true;
					}

					try
					{
						Weapon_sprite.SetSprite(atlasData, id.ToString());
					}
					catch (Exception)
					{
						Debug.Log("Weapon ---> " + dress_id);
						throw;
					}

					if (collectionChanged)
					{
						Weapon_sprite.color = color;
						Weapon_sprite.transform.localScale = new Vector3(100f, 100f, 1f);
						// Weapons stay inactive while mounted or dying, whereas wings and mounts
						// stay inactive only while dying.
						if (!Weapon_sprite.gameObject.activeSelf && !PlayerHide() && Action != PLAYER_ACTION_MOUNT_IDLE && Action != PLAYER_ACTION_MOUNT_RUN && mCurrentAction != PLAYER_ACTION_DIE)
						{
							Weapon_sprite.gameObject.SetActive(true);
						}
					}
				}
				break;
			case PLAYER_TYPE_WING:
				if (atlasData.IsValidSpriteId(id))
				{
					if (Wing_sprite.Collection != atlasData)
					{
						collectionChanged = true;
					}

					try
					{
						Wing_sprite.SetSprite(atlasData, id.ToString());
					}
					catch (Exception)
					{
						Debug.Log("Wing ---> " + dress_id);
						throw;
					}

					if (collectionChanged)
					{
						Wing_sprite.transform.localScale = new Vector3(100f, 100f, 1f);
						if (!Wing_sprite.gameObject.activeSelf && !PlayerHide() && mCurrentAction != PLAYER_ACTION_DIE)
						{
							Wing_sprite.gameObject.SetActive(true);
						}
					}
				}
				break;
			case PLAYER_TYPE_MOUNT:
				if (atlasData.IsValidSpriteId(id))
				{
					if (Mount_sprite.Collection != atlasData)
					{
						collectionChanged = true;
					}

					try
					{
						Mount_sprite.SetSprite(atlasData, id.ToString());
					}
					catch (Exception)
					{
						Debug.Log("Mount ---> " + dress_id);
						throw;
					}

					if (collectionChanged)
					{
						Mount_sprite.transform.localScale = new Vector3(100f, 100f, 1f);
						if (!Mount_sprite.gameObject.activeSelf && !PlayerHide() && mCurrentAction != PLAYER_ACTION_DIE)
						{
							Mount_sprite.gameObject.SetActive(true);
						}
					}
				}
				break;
			}
		}
	}
