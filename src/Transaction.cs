using UnityEngine;

/// <summary>
/// The trade screen's controller.
/// </summary>
public class Transaction : MonoBehaviour
{
}
