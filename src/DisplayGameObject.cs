using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
public class DisplayGameObject
	{
		public const int PLAYER_TYPE_CLOTH = 0;
		public const int PLAYER_TYPE_WEAPON = 1;
		public const int PLAYER_TYPE_WING = 2;
		public const int PLAYER_TYPE_MOUNT = 3;
		public const int PLAYER_TYPE_NUMBER = 4;
		public const int PLAYER_DIR_COUNT = 8;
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

		public List<InterSource.DisplayAnim[]> mDressCache;

		public List<InterSource.DisplayAnim[]> mDressDefaultCache;

		public int[] mDress = new int[4];

		public InterSource.NetLoaderAnimation mLoader;

		public delegate bool GetPetrifaction();

		public GetPetrifaction Petrifaction;

		public bool mNeedLoadDie = true;

		public bool mAutoAddToPreload;

		public bool mForceLoad;

		public bool mNeedDefault = true;

		public int mCurrentFrame;

		public int mCurrentDir;

		public int mCurrentAction;

		public bool mEnd;

		public bool mHarf;

		private int mSize = 1;

		public delegate bool GetPlayerHide();

		public GetPlayerHide PlayerHide;

		public UISprite HpSprite;

		public int VddHeight;

		public int VddWidth;

		public int VddPx;

		public int VddPy;

		public tk2dSprite VipSprite;

		/// <summary>
		/// Fallback frame count per action, indexed 0 to 9, such as 12 for attack.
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

		private int dress_id;

		public DisplayGameObject()
		{
			mCurrentAction = 0;
		}

		public void set_loader(InterSource.NetLoaderAnimation loader)
		{
			mLoader = loader;

			mDressCache = new List<InterSource.DisplayAnim[]>();
			mDressDefaultCache = new List<InterSource.DisplayAnim[]>();
			// Five lists of ten slots: the index is dress type, then action. The default cache
			// uses [0][0] for the default body and [0][7] for the death image.
			for (int i = 0; i < 5; i++)
			{
				mDressCache.Add(new InterSource.DisplayAnim[10]);
			    mDressDefaultCache.Add(new InterSource.DisplayAnim[10]);
			}
		}

		/// <summary>
		/// After this, draw and next return early. GetHeight, MyHitTest and dress must not be
		/// called, because they index the nulled fields directly.
		/// </summary>
		public void DestroyTheEnd()
		{
			mLoader = null;
			mDress = null;
			if (mDressCache != null)
			{
				for (int i = 0; i < 5; i++)
				{
					for (int j = 0; j < 10; j++)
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
					for (int j = 0; j < 10; j++)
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
		/// Returns -1 until the body animation for the current action exists and is loaded.
		/// </summary>
		public int GetHeight()
		{
			InterSource.DisplayAnim displayAnim = null;
			if (mDressCache[0][mCurrentAction] != null)
			{
				displayAnim = mDressCache[0][mCurrentAction];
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

		public bool MyHitTest(int x, int y)
		{
			InterSource.DisplayAnim displayAnim = null;
			int num = mCurrentDir;
			if (mDressCache[0][mCurrentAction] != null)
			{
				displayAnim = mDressCache[0][mCurrentAction];
				if (!displayAnim.isLoaded())
				{
					displayAnim = null;
				}
			}

			// Falls back to the default body with direction 0, still using mCurrentFrame.
			if (displayAnim == null && mDressDefaultCache[0][0] != null)
			{
				displayAnim = mDressDefaultCache[0][0];
				num = 0;
			}

			if (displayAnim != null && displayAnim.MyHitTest(num, mCurrentFrame, x, y))
			{
				return true;
			}

			return false;
		}

		public void draw(tk2dSprite Clothing_sprite, tk2dSprite Weapon_sprite, tk2dSprite Wing_sprite, tk2dSprite Mount_sprite, int mObjectType)
		{
			if (mDressCache == null)
			{
				return;
			}

			string text = string.Empty;
			InterSource.DisplayAnim displayAnim = null;

			// Petrifaction must be assigned. While it returns true, the sprites keep their last
			// image.
			if (Petrifaction())
			{
				return;
			}

			for (int i = 0; i < 4; i++)
			{
				// ZORDER_TABLE gives, per action and direction, which dress type is handled at
				// each of the four steps. This order decides which layer ends up drawing the
				// default body, since that fallback runs inside the type 0 step.
				int num2 = DisplayGameObject.ZORDER_TABLE[mCurrentAction, mCurrentDir, i];
				dress_id = mDress[num2];
				// A type with dress id 0 or below is skipped entirely. With no body id, not even
				// the default body is drawn.
				if (dress_id > 0)
				{
					// An animation is requested only once per type and action. While dying (action
					// 7) nothing new is requested, so death uses whatever is cached or the
					// fallbacks below.
					if (mDressCache[num2][mCurrentAction] == null && Action != 7)
					{
						switch (num2)
						{
						case 0:
							text = "h/" + dress_id + "/" + mCurrentAction;
							break;
						case 1:
							if (mCurrentAction == 8 || mCurrentAction == 9)
							{
								text = string.Empty;
							}
							else
							{
								text = "w/" + dress_id + "/" + mCurrentAction;
							}

							break;
						case 2:
							text = "wing/" + dress_id + "/" + mCurrentAction;
							break;
						case 3:
							if (mCurrentAction == 8 || mCurrentAction == 9)
							{
								text = "m/" + dress_id + "/" + mCurrentAction;
							}
							else
							{
								text = string.Empty;
							}

							break;
						}

						// An empty path means the layer has no art for this action: no weapon when
						// mounted (8, 9), no mount otherwise. The slot stays null and this check
						// repeats every draw.
						if (text != string.Empty)
						{
							// Body ids 4 and 1004 outside the mounted actions are the only loads
							// made with the second argument set to true.
							if (num2 == 0 && (dress_id == 4 || dress_id == 1004) && (Action != 8 && Action != 9))
							{
								displayAnim = (mDressCache[num2][mCurrentAction] = mLoader.LoadAnim(text, true));
							}
							else
							{
								displayAnim = (mDressCache[num2][mCurrentAction] = mLoader.LoadAnim(text, false));
							}
						}
						if (displayAnim != null)
						{
							displayAnim.mForceLoad = mForceLoad;
						}
					}

					bool flag = false;
					if (mDressCache[num2][mCurrentAction] != null)
					{
						displayAnim = mDressCache[num2][mCurrentAction];
						if (displayAnim != null)
						{
							int num3 = mCurrentDir;

							int index;
							// When GetIndex returns a negative index or the atlas is not ready,
							// the layer keeps its previous sprite and position. For the body, that
							// also leaves flag false so the fallbacks below can draw.
							if ((index = displayAnim.GetIndex(num3, mCurrentFrame)) >= 0 && displayAnim.GetGameObject() != null)
							{
								int num4 = displayAnim.mVDD.getPX(index);
								int num5 = displayAnim.mVDD.getPy(index);
								if (num3 <= 4)
								{
									// The sprite is anchored at (24,16) and offsets are scaled
									// about that point. Example: px=10, mSize=2 gives 24-(14*2) =
									// -4; with mSize=1 the offset is unchanged.
									num4 = 24 - (24 - num4) * mSize;
									num5 = 16 - (16 - num5) * mSize;
									switch (num2)
									{
										case 0:
											Clothing_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
											// The z offsets order the four sprites against each
											// other. The mount is always at -0.001, the body at
											// -0.003, and weapon and wing move to either side of
											// the body depending on direction.
											Clothing_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.003f);
											VddPx = num4;
											VddPy = num5;
											// The Vdd* fields are taken only from the body layer
											// and are scaled by mSize.
											VddHeight = displayAnim.mVDD.getmaxHeight() * mSize;
											VddWidth = displayAnim.mVDD.getmaxWidth() * mSize;
											break;
										case 1:
											Weapon_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
											if (num3 == 0)
											{
												Weapon_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.002f);
											}
											else
											{
												Weapon_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.004f);
											}

											break;
										case 2:
											Wing_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
											if (num3 == 3 || num3 == 5)
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.002f);
											}
											else if (num3 == 4)
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, 0f);
											}
											else
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.005f);
											}

											break;
										case 3:
											Mount_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
											Mount_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.001f);
											break;
									}
								}
								else
								{
									// Directions 5 to 7 reuse the art of the opposite side: the
									// sprite is turned 180° about Y and x is reflected about 24.
									// Example: px=10, mSize=1 gives 24+14 = 38.
									num4 = 24 + (24 - num4) * mSize;
									num5 = 16 - (16 - num5) * mSize;
									switch (num2)
									{
										case 0:
											Clothing_sprite.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
											Clothing_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.003f);
											VddPx = num4;
											VddPy = num5;
											VddHeight = displayAnim.mVDD.getmaxHeight() * mSize;
											VddWidth = displayAnim.mVDD.getmaxWidth() * mSize;
											break;
										case 1:
											Weapon_sprite.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
											Weapon_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.004f);
											break;
										case 2:
											Wing_sprite.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
											if (num3 == 3 || num3 == 4 || num3 == 5)
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.002f);
											}
											else
											{
												Wing_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.005f);
											}

											break;
										case 3:
											Mount_sprite.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
											Mount_sprite.gameObject.transform.localPosition = new Vector3(num4, -num5, -0.001f);
											break;
									}
								}

								ChangeIm(num2, displayAnim.GetGameObject(), index, Clothing_sprite, Weapon_sprite, Wing_sprite, Mount_sprite);
								flag = true;
							}
						}
					}

					if (num2 == 0)
					{
						if (Action == 7)
						{
							// Object types 501 and 999 use one fixed death image, frame 0, cached
							// in the default cache at [0][7]. If it is not ready yet, flag stays
							// false and the default body below is drawn instead.
							if (mObjectType == 501 || mObjectType == 999)
							{
								if (mDressDefaultCache[num2][7] == null)
								{
									mDressDefaultCache[num2][7] = mLoader.LoadAnim("e/10002/0", true);
								}
								if (mDressDefaultCache[num2][7] != null)
								{
									displayAnim = mDressDefaultCache[num2][7];
									if (displayAnim != null && displayAnim.GetGameObjectLocal() != null)
									{
										int px2 = displayAnim.mVDD.getPX(0);
										int py2 = displayAnim.mVDD.getPy(0);
										VddHeight = displayAnim.mVDD.getmaxHeight() * mSize;
										VddWidth = displayAnim.mVDD.getmaxWidth() * mSize;
										Clothing_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
										Clothing_sprite.gameObject.transform.localPosition = new Vector3(px2, -py2, -0.002f);
										ChangeIm(num2, displayAnim.GetGameObject(), 0, Clothing_sprite, Weapon_sprite, Wing_sprite, Mount_sprite);
										flag = true;
									}
								}
							}
						}

						if (!flag && mNeedDefault)
						{
							// Type 507 always uses the map's "default" sprite, and type 502 does
							// so only while dying. Every other type uses the default body.
							if (mObjectType == 507 || (Action == 7 && mObjectType == 502))
							{
								if (DisplayMap.GameItem != null && Clothing_sprite != null)
								{
									Clothing_sprite.SetSprite(DisplayMap.GameItem, "default");
								}
							}
							else
							{
								if (mDressDefaultCache[num2][0] == null)
								{
									int num6 = 4;
									// num6*1000 builds "h/4000/0", idle action, cached at [0][0].
									// Here dress_id only changes the text logged by ChangeIm.
									text = "h/" + num6 * 1000 + "/0";
									mDressDefaultCache[num2][0] = mLoader.LoadAnim(text, false);
									dress_id = num6 * 1000;
								}

								if (mDressDefaultCache[num2][0] != null)
								{
									displayAnim = mDressDefaultCache[num2][0];
									if (displayAnim != null && displayAnim.GetGameObject() != null)
									{
										int px3 = displayAnim.mVDD.getPX(0);
										int py3 = displayAnim.mVDD.getPy(0);
										VddPx = px3;
										VddPy = py3;
										// These sizes are not scaled by mSize, unlike the body
										// path above.
										VddHeight = displayAnim.mVDD.getmaxHeight();
										VddWidth = displayAnim.mVDD.getmaxWidth();
										Clothing_sprite.gameObject.transform.localEulerAngles = Vector3.zero;
										Clothing_sprite.gameObject.transform.localPosition = new Vector3(px3, -py3, -0.002f);
										ChangeIm(num2, displayAnim.GetGameObject(), 0, Clothing_sprite, Weapon_sprite, Wing_sprite, Mount_sprite);
									}
								}
							}
						}
					}
				}
			}
		}

		public void dress(int type, int dress_id)
		{
			// type must be 0 to 3, and this must not be called after DestroyTheEnd, when mDress is
			// null.
			mDress[type] = dress_id;

			if (mDressCache != null)
			{
				for (int i = 0; i < 10; i++)
				{
					if (mDressCache[type] != null)
					{
						mDressCache[type][i] = null;
					}
				}

				// Changing any one type discards the cached animations of all types, so every
				// layer is requested again on the next draw. The default cache is kept.
				mDressCache.Clear();
				mDressCache = new List<InterSource.DisplayAnim[]>();

				for (int i = 0; i < 5; i++)
				{
					mDressCache.Add(new InterSource.DisplayAnim[10]);
				}
			}
		}

		/// <summary>
		/// Returns 0 for an out-of-range type and after DestroyTheEnd, since the catch also takes
		/// the null mDress case.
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

			set
			{
				mCurrentDir = value;
				// Values outside 0 to 7 become 0 rather than wrapping, so 8 and -1 both face
				// direction 0.
				if (mCurrentDir >= 8 || mCurrentDir < 0)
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

			set
			{
				// Setting RUN or MOUNT_RUN again keeps the current frame so the loop continues.
				// Any other set, even to the same action, restarts at frame 0.
				if ((mCurrentAction == 2 && value == 2) || (mCurrentAction == 9 && value == 9))
				{
					mEnd = false;
					mHarf = false;
				}
				else
				{
					reset();
				}

				mCurrentAction = value;
				// Values outside 0 to 9 become idle, so Action can always index the caches,
				// framecnt and ZORDER_TABLE.
				if (mCurrentAction < 0 || mCurrentAction >= 10)
				{
					mCurrentAction = 0;
				}
			}
		}

		public void reset()
		{
			mCurrentFrame = 0;
			mEnd = false;
			mHarf = false;
		}

		public void next()
		{
			if (mEnd || mDressCache == null)
			{
				return;
			}

			// The count comes from the body animation once it has been requested. framecnt is used
			// only while none exists for this action. A count of 0 holds the frame still.
			if (mDressCache[0] != null && mDressCache[0][mCurrentAction] != null)
			{
				int mFrameCount;
				if ((mFrameCount = mDressCache[0][mCurrentAction].mFrameCount) > 0)
				{
					mCurrentFrame++;
					if (mCurrentFrame >= mFrameCount)
					{
						// Only RUN and MOUNT_RUN loop. Every other action stops with mEnd set and
						// the frame back at 0.
						mCurrentFrame = 0;
						if (mCurrentAction != 2 && mCurrentAction != 9)
						{
							mEnd = true;
						}
					}
				}
			}
			else
			{
				int num;
				if ((num = framecnt[mCurrentAction]) > 0)
				{
					mCurrentFrame++;
					if (mCurrentFrame >= num)
					{
						mCurrentFrame = 0;
						if (mCurrentAction != 2 && mCurrentAction != 9)
						{
							mEnd = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sprites are set by name, using the frame index as text, after IsValidSpriteId checks the
		/// same index.
		/// </summary>
		public void ChangeIm(int type, tk2dSpriteCollectionData atlasData, int id, tk2dSprite Clothing_sprite, tk2dSprite Weapon_sprite, tk2dSprite Wing_sprite, tk2dSprite Mount_sprite)
		{
			if (atlasData == null)
			{
				return;
			}

			Color color = new Color();
			bool flag = false;
			switch (type)
			{
			case 0:
				if (atlasData.IsValidSpriteId(id))
				{
					// Colour is saved only when the collection changes and put back after
					// SetSprite. Scale and activation are also reset only then, so frame changes
					// within one atlas leave them alone.
					if (Clothing_sprite.Collection != atlasData)
					{
						color = Clothing_sprite.color;
						flag = true;
					}

					try
					{
						Clothing_sprite.SetSprite(atlasData, id.ToString());
					}
					catch (Exception)
					{
						Debug.Log("Cloth ---> " + dress_id);
						// The dress id is logged for the failing load and the exception is
						// rethrown, so draw stops for this call.
						throw;
					}

					if (flag)
					{
						Clothing_sprite.color = color;
						Clothing_sprite.transform.localScale = new Vector3(100f, 100f, 1f);
						// PlayerHide must be assigned. A hidden player's sprites stay inactive.
						if (!Clothing_sprite.gameObject.activeSelf && !PlayerHide())
						{
								Clothing_sprite.gameObject.SetActive(true);
						}
					}
				}
				break;
			case 1:
				if (atlasData.IsValidSpriteId(id))
				{
					if (Weapon_sprite.Collection != atlasData)
					{
						color = Weapon_sprite.color;
						flag = true;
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

					if (flag)
					{
						Weapon_sprite.color = color;
						Weapon_sprite.transform.localScale = new Vector3(100f, 100f, 1f);
						// The weapon stays inactive while mounted or dying. The wing and mount
						// below stay inactive only while dying.
						if (!Weapon_sprite.gameObject.activeSelf && !PlayerHide() && Action != 8 && Action != 9 && mCurrentAction != 7)
						{
							Weapon_sprite.gameObject.SetActive(true);
						}
					}
				}
				break;
			case 2:
				if (atlasData.IsValidSpriteId(id))
				{
					if (Wing_sprite.Collection != atlasData)
					{
						flag = true;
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

					if (flag)
					{
						Wing_sprite.transform.localScale = new Vector3(100f, 100f, 1f);
						if (!Wing_sprite.gameObject.activeSelf && !PlayerHide() && mCurrentAction != 7)
						{
							Wing_sprite.gameObject.SetActive(true);
						}
					}
				}
				break;
			case 3:
				if (atlasData.IsValidSpriteId(id))
				{
					if (Mount_sprite.Collection != atlasData)
					{
						flag = true;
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

					if (flag)
					{
						Mount_sprite.transform.localScale = new Vector3(100f, 100f, 1f);
						if (!Mount_sprite.gameObject.activeSelf && !PlayerHide() && mCurrentAction != 7)
						{
							Mount_sprite.gameObject.SetActive(true);
						}
					}
				}
				break;
			}
		}
	}
