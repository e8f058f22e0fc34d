using System.Collections.Generic;

/// <summary>
/// A layer of the map: the display objects on it.
/// </summary>
public class DisplayLayer
{
	public List<DisplayPixesObject> mObjects = new List<DisplayPixesObject>();

	/// <summary>
	/// The live object with that id, or null.
	/// </summary>
	public DisplayPixesObject find_object(uint id)
	{
		for (int i = 0; i < mObjects.Count; i++)
		{
			if (mObjects[i] != null && mObjects[i].mParam == id)
			{
				return mObjects[i];
			}
		}
		return null;
	}
}
