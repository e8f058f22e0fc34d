using UnityEngine;

/// <summary>
/// The wing screen's controller. mLoader loads the character animations it shows.
/// </summary>
public class Wing : MonoBehaviour
{
	public InterSource.NetLoaderAnimation mLoader;
}
