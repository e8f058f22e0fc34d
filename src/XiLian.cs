using UnityEngine;

/// <summary>
/// The equipment wash panel's controller (the smelter's ZBXLPanel): it keeps the wash result (34054).
/// </summary>
public class XiLian : MonoBehaviour
{
	public object mResult;

	public void WashResule(object result)
	{
		mResult = result;
	}
}
