using UnityEngine;

/// <summary>
/// The public guide's tip.
/// </summary>
public class PubGuideTip : MonoBehaviour
{
	// Destroys the tip, or only hides it.
	public void On_Destroy(bool destroy)
	{
		if (destroy)
			Destroy(gameObject);
		else
			gameObject.SetActive(false);
	}
}
