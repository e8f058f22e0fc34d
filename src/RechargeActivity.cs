using UnityEngine;

/// <summary>
/// The recharge activity screen's controller.
/// </summary>
public class RechargeActivity : MonoBehaviour
{
}
