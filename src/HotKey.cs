using UnityEngine;

/// <summary>
/// The hot keys: whether they are open (a guild tip turns them off while it is up).
/// </summary>
public class HotKey : MonoBehaviour
{
	public bool OpenHotkey = true;
}
