// Stand-in for the NGUI plug-in: UILabel, UISprite, UIPanel, UIEventListener and UICamera as plain components holding their values.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public class UIPanel : MonoBehaviour
{
	public enum RenderQueue
	{
		Automatic,
		StartAt,
		Explicit,
	}

	public int depth;
	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;
	public string sortingLayerName;
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
		{
			listener = go.AddComponent<UIEventListener>();
		}
		return listener;
	}

	// The host clicks go: fires its listener's onClick(go) if set.
	public static void Click(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener != null && listener.onClick != null)
		{
			listener.onClick(go);
		}
	}
}

// mainCamera is the Camera beside the first live UICamera.
public class UICamera : MonoBehaviour
{
	static List<UICamera> list = new List<UICamera>();
	public int eventReceiverMask = -1;

	public static Camera mainCamera
	{
		get
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i] != null)
				{
					Camera c = list[i].GetComponent<Camera>();
					if (c != null)
					{
						return c;
					}
				}
			}
			return null;
		}
	}

	// The engine adds the Camera that a UICamera requires.
	void Awake()
	{
		if (GetComponent<Camera>() == null)
		{
			gameObject.AddComponent<Camera>();
		}
		list.Add(this);
	}

	void OnDestroy()
	{
		list.Remove(this);
	}
}
