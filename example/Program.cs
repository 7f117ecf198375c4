// The start. The game's scripts are hosted code: this program does the engine's part and no more.
// It lays out the scene that the scripts look up, then reads lines "<object>.<method> [arguments]"
// and calls that method on the named object's component, as Unity's messages and the game's other scripts do.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	static void Main()
	{
		LayOutScene();
		Run(Console.In);
	}

	public static void LayOutScene()
	{
		new GameObject("Popup");
		new GameObject("Button (Share)");
		new GameObject("BGM").AddComponent<AudioSource>();
		new GameObject("Effect").AddComponent<AudioSource>();
		foreach (Type type in new[] { typeof(ItemMgr), typeof(ItemMgrKor), typeof(ItemMgrEng), typeof(ItemMgrJP),
			typeof(PetNameKor), typeof(PetNameEng), typeof(PetNameCH), typeof(PetNameJP), typeof(GamePlay) })
			new GameObject(type.Name).AddComponent(type);
		MyInfo myInfo = MyInfo.Instance;
		WechatManager wechatManager = WechatManager.getInstance;
	}

	/* A method of one parameter takes the rest of the line; one of several takes the words in turn. */
	public static void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null) {
			Match match = Regex.Match(line, @"^(.+?)\.(\w+)(?: (.*))?$");
			if (!match.Success)
				continue;
			try {
				GameObject go = GameObject.Find(match.Groups[1].Value);
				Component component = null;
				MethodInfo method = null;
				foreach (Component c in Resources.FindObjectsOfTypeAll(typeof(Component)).Cast<Component>().Where(c => c.gameObject == go)) {
					component = c;
					method = c.GetType().GetMethod(match.Groups[2].Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (method != null)
						break;
				}
				if (method == null)
					throw new MissingMethodException(match.Groups[1].Value, match.Groups[2].Value);
				ParameterInfo[] parameters = method.GetParameters();
				string rest = match.Groups[3].Value;
				string[] words = parameters.Length == 1 ? new[] { rest } : rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				object[] args = parameters.Select((p, i) => Convert.ChangeType(words[i], p.ParameterType)).ToArray();
				object result = method.Invoke(component, args);
				if (method.ReturnType != typeof(void))
					Console.WriteLine(result);
			} catch (Exception e) {
				Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
			}
		}
		foreach (GameObject go in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
			go.SendMessage("OnApplicationQuit");
	}
}
