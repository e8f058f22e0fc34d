using UnityEngine;

/// <summary>
/// The medal screen's controller (Interface_ShowPage27); the receiver keeps it as mMedal.
/// </summary>
public class Medal : MonoBehaviour
{
}
