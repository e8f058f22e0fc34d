using UnityEngine;

/// <summary>
/// The offline reward screen's controller.
/// </summary>
public class OffLine : MonoBehaviour
{
}
