using UnityEngine;

/// <summary>
/// The daily sign-in screen's controller.
/// </summary>
public class SignIn : MonoBehaviour
{
	// Who opened the screen (the open message's msgDirection); the close message branches on it.
	public int mFromID;
}
