// Stand-in for the iTween plug-in: a move puts the object at its target at once, without tweening.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutBack,
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[((string)args[i]).ToLower()] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		if (!args.Contains("position"))
		{
			return;
		}
		object p = args["position"];
		Vector3 position = p is Transform ? ((Transform)p).position : (Vector3)p;
		if (args.Contains("islocal") && (bool)args["islocal"])
		{
			target.transform.localPosition = position;
		}
		else
		{
			target.transform.position = position;
		}
	}

	public static void Stop(GameObject target)
	{
	}
}
