using UnityEngine;

/// <summary>
/// An object on the map's mid layer, found by its id (mParam, the server's id for it).
/// </summary>
public class DisplayPixesObject : MonoBehaviour
{
	public uint mParam;
	// The kind of object; drawing picks the death and default images by it (501, 502, 507, 999).
	public int mObjectType;
}
