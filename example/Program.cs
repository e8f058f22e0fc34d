/*
 * Builds a scene of named objects under Root, wires them into UIMsgReceive's public fields by
 * reflection, then drives it from standard input. Each known line sends a ui message through
 * SendMessage("uiToui"), pushes a numbered server message, clicks an active object by name, or
 * sets a frame count. After a known line, Host.Frame runs that many times (one by default) and the
 * active tree is printed. Print and Find both stop at inactive objects, so hidden panels are
 * neither listed nor clickable. BuildScene sets Root and GameServer.Instance, so it runs before
 * any input is read.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene that UIMsgReceive's public fields refer to, starts it, then
/// reads `ui …`, `net …`, `click …` and `frames n` lines and prints the screen after each line.
/// </summary>
public class Example
{
	// The scene objects the receiver's fields refer to: plain objects, then controllers.
	static readonly string[] SceneObjects = { "JiaZai", "DieExp", "Windows", "Windows_BG", "leftAnchor", "rightAnchor", "mTaskTips", "FCM", "_smelterTipsSound", "_tenLoopSound" };
	/// <summary>
	/// Each name here must be a public UIMsgReceive field of a component type; the field gets that
	/// component, added to a new child of Root with the same name.
	/// </summary>
	static readonly string[] SceneControllers = { "_BGController", "_LoginController", "littleMap", "_ChatMessage", "_DisplayGround", "_GamePanelController", "_GamePanelOut", "_xmlDataParse", "_dialogController", "_dialogControllerSpecial", "_gameMsgReceive", "itemTipPanel", "loadController", "mShortcutBar", "mChinaLimitTipsLab", "_Camera", "_UICamera", "_GameCameraEffect", "mHotKey", "m_Recieve", "GameItem" };

	public static GameObject Root;

	public static UIMsgReceive BuildScene()
	{
		GameServer.Instance = new GameServer();
		Root = new GameObject("UI Root");
		GameObject receiver = new GameObject("UIMsgReceive");
		receiver.transform.parent = Root.transform;
		UIMsgReceive ui = receiver.AddComponent<UIMsgReceive>();
		for (int i = 0; i < SceneObjects.Length; i++)
		{
			// A plain field gets the bare child object, named as the field.
			typeof(UIMsgReceive).GetField(SceneObjects[i]).SetValue(ui, Child(SceneObjects[i], Root));
		}
		for (int i = 0; i < SceneControllers.Length; i++)
		{
			FieldInfo field = typeof(UIMsgReceive).GetField(SceneControllers[i]);
			field.SetValue(ui, Child(SceneControllers[i], Root).AddComponent(field.FieldType));
		}
		// The left task panel sits beside its escort-time twin.
		ui.LeftTaskPanel = Child("LeftTaskPanel", Root);
		Child("2_ShouFang_DrawCall1", Root);
		ui._LoginController.GameCon = ui._GamePanelController.gameObject;
		ui._LoginController.LittleMap = ui.littleMap.gameObject;
		ui._tenLoopSound.AddComponent<AudioSource>();
		ui._smelterTipsSound.AddComponent<AudioSource>();
		receiver.AddComponent<AudioSource>();
		ui.GameItem.spriteNames.Add("default");
		// The panels that set their depth.
		ui.JiaZai.AddComponent<UIPanel>();
		ui.FCM.AddComponent<UIPanel>();
		ui.loadController.gameObject.AddComponent<UIPanel>();
		// These start hidden, so they stay out of the printed screen and out of Find until a
		// message shows them.
		ui.JiaZai.SetActive(false);
		ui.DieExp.SetActive(false);
		ui.FCM.SetActive(false);
		ui.mTaskTips.SetActive(false);
		ui._dialogController.gameObject.SetActive(false);
		ui._dialogControllerSpecial.gameObject.SetActive(false);
		// One frame runs before the first screen is printed.
		Host.Frame();
		return ui;
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		return obj;
	}

	/// <summary>
	/// Parses an int first, then a trailing-u uint, then a bool, else keeps the text: "12" gives
	/// int 12, "7u" gives uint 7, "-3u" stays the string "-3u", and "True" gives true.
	/// </summary>
	static object Value(string text)
	{
		int number;
		uint unsignedNumber;
		bool flag;
		if (int.TryParse(text, out number))
			return number;
		if (text.EndsWith("u") && uint.TryParse(text.Substring(0, text.Length - 1), out unsignedNumber))
			return unsignedNumber;
		if (bool.TryParse(text, out flag))
			return flag;
		return text;
	}

	static void Print(Transform node, string path)
	{
		// An inactive object hides its whole subtree from the listing.
		if (!node.gameObject.activeSelf)
			return;
		path = path + "/" + node.gameObject.name;
		Console.WriteLine(path);
		UILabel label = node.gameObject.GetComponent<UILabel>();
		if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
			Console.WriteLine("  label: " + label.text);
		for (int i = 0; i < node.childCount; i++)
			Print(node.GetChild(i), path);
	}

	// The active object of that name under node, or null.
	static GameObject Find(Transform node, string name)
	{
		if (!node.gameObject.activeSelf)
			return null;
		if (node.gameObject.name == name)
			return node.gameObject;
		for (int i = 0; i < node.childCount; i++)
		{
			GameObject found = Find(node.GetChild(i), name);
			if (found != null)
				return found;
		}
		return null;
	}

	public static void Main()
	{
		UIMsgReceive ui = BuildScene();
		Print(Root.transform, string.Empty);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// At most three parts, so the value keeps its inner spaces: "net 4096 a b" gives the
			// value "a b".
			string[] words = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			object value = words.Length > 2 ? Value(words[2]) : null;
			int frames = 1;
			if (words[0] == "ui" && words.Length > 1)
			{
				InterSource.Msgparam param = new InterSource.Msgparam();
				MsgType type;
				int number;
				// A number is taken as the message type before member names are tried.
				if (int.TryParse(words[1], out number))
					param.msgType = number;
				else if (Enum.TryParse(words[1], out type))
					param.msgType = (int)type;
				else
				{
					Console.WriteLine("unknown message: " + words[1]);
					continue;
				}
				param.param = value;
				ui.gameObject.SendMessage("uiToui", param);
			}
			else if (words[0] == "net" && words.Length > 1)
				GameServer.Instance.Push(int.Parse(words[1]), value);
			else if (words[0] == "frames" && words.Length > 1)
				frames = int.Parse(words[1]);
			else if (words[0] == "click" && words.Length > 1)
			{
				// The name comes from the trimmed line past "click ", not from words[1], so it may
				// hold spaces.
				string name = line.Trim().Substring(6).Trim();
				GameObject target = Find(Root.transform, name);
				if (target == null)
				{
					Console.WriteLine("no active object named " + name);
					continue;
				}
				UIEventListener.Click(target);
			}
			else
			{
				Console.WriteLine("usage: ui <MsgType member or number> [value] | net <number> [value] | click <object name> | frames <n>");
				continue;
			}
			// "frames n" only steps the frames and prints; "frames 0" prints without stepping.
			for (int i = 0; i < frames; i++)
				Host.Frame();
			Console.WriteLine("--- screen ---");
			Print(Root.transform, string.Empty);
		}
	}
}
