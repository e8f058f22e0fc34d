// Stand-in for the 2D Toolkit plug-in: tk2dSprite and tk2dSpriteCollectionData as plain components (no art is shipped).
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
	// The sprite names; a sprite's id is its index.
	public List<string> spriteNames = new List<string>();

	public bool IsValidSpriteId(int id)
	{
		return id >= 0 && id < spriteNames.Count;
	}

	public int GetSpriteIdByName(string name)
	{
		return spriteNames.IndexOf(name);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public Color color = Color.white;

	public void SetSprite(tk2dSpriteCollectionData collection, string spriteName)
	{
		int id = collection.GetSpriteIdByName(spriteName);
		if (id < 0)
		{
			Debug.LogError("SetSprite - Sprite not found in collection: " + spriteName);
			return;
		}
		Collection = collection;
		spriteId = id;
	}
}
