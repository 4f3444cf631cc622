// Stand-in for the Unity player: the commands a person (or a test) gives the running game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Player
{
	public static class Host
	{
		/// <summary>Starts a fresh world on the current settings and opens the first scene, as the player does.</summary>
		public static void Start(string scene)
		{
			Engine.SceneBuilder = name => { Engine.Log("[scene] " + name); Scenes.Build(name); };
			Engine.ArrayLength = Scenes.ArrayLength;
			Engine.PrefabBuilder = Scenes.BuildPrefab;
			Engine.Filled = Scenes.Wire;
			Engine.Reset();
			DirectTapPluginAndroid.FinishScreen.Showing = false;
			Engine.LoadScene(scene);
			Engine.Frame();
		}

		/// <summary>Runs one command line and returns what it prints.</summary>
		public static string Run(string line)
		{
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				return string.Empty;
			string rest = line.Trim().Substring(words[0].Length).Trim();
			switch (words[0])
			{
			case "wait":
				float seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
				if (Engine.Paused)
					Engine.Advance(seconds);
				else
					Engine.Run(seconds);
				return string.Empty;
			case "click":
				tk2dUIItem item = Find(rest).GetComponents<tk2dUIItem>().FirstOrDefault();
				if (item == null)
					throw new ArgumentException("no button at " + rest);
				item.SimulateClick();
				Engine.Frame();
				return string.Empty;
			case "send":
				Send(words[1], words.Length > 2 ? words[2] : null);
				Engine.Frame();
				return string.Empty;
			case "swap":
				BoardCommands.Swap(int.Parse(words[1]), int.Parse(words[2]), int.Parse(words[3]), int.Parse(words[4]));
				return string.Empty;
			case "touch":
				BoardCommands.Touch(int.Parse(words[1]), int.Parse(words[2]));
				return string.Empty;
			case "board":
				return BoardCommands.Show();
			case "type":
				Engine.TypeText(rest.Split('|').Select(t => t.Trim()).ToArray());
				Engine.Frame();
				return string.Empty;
			case "back":
				Engine.PressKey(KeyCode.Escape);
				Engine.Frame();
				return string.Empty;
			case "pause":
				Engine.Pause(true);
				return string.Empty;
			case "resume":
				Engine.Pause(false);
				Engine.Frame();
				return string.Empty;
			case "quit":
				Engine.Pause(true);
				Application.Quit();
				return string.Empty;
			case "alert":
				if (DirectTapPluginAndroid.FinishScreen.Showing)
					DirectTapPluginAndroid.FinishScreen.Answer(rest);
				else
					EtceteraAndroid.AnswerAlert(rest);
				Engine.Frame();
				return string.Empty;
			case "show":
				return Show(rest.Length == 0 ? null : Find(rest));
			case "prefs":
				return Prefs(rest);
			case "load":
				Engine.LoadScene(rest);
				Engine.Frame();
				return string.Empty;
			default:
				throw new ArgumentException("unknown command: " + words[0]);
			}
		}

		/// <summary>The live object at a path from a root ("Store/Shop0/Coin"), inactive ones included.</summary>
		public static GameObject Find(string path)
		{
			GameObject go = Engine.FindPath(path);
			if (go == null)
				throw new ArgumentException("nothing at " + path);
			return go;
		}

		/// <summary>What a button wired in a scene does: SendMessage to the object holding that behaviour.</summary>
		static void Send(string target, string arg)
		{
			int dot = target.LastIndexOf('.');
			string typeName = target.Substring(0, dot), method = target.Substring(dot + 1);
			Type type = typeof(TitleManager).Assembly.GetType(typeName) ?? throw new ArgumentException("no type " + typeName);
			Component holder = Engine.All.Select(go => go.GetComponents<Component>().FirstOrDefault(c => type.IsInstanceOfType(c)))
				.Where(c => c != null).OrderBy(c => c.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault();
			if (holder == null)
				throw new ArgumentException("no live " + typeName);
			MethodInfo info = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == method) ?? throw new ArgumentException("no " + target);
			ParameterInfo[] parameters = info.GetParameters();
			if (arg == null || parameters.Length == 0)
			{
				holder.SendMessage(method);
				return;
			}
			Type p = parameters[0].ParameterType;
			object value;
			if (p == typeof(tk2dUIItem))
			{
				GameObject child = holder.transform.Find(arg) != null ? holder.transform.Find(arg).gameObject : Find(arg);
				value = child.GetComponent<tk2dUIItem>();
			}
			else
				value = Convert.ChangeType(arg, p, CultureInfo.InvariantCulture);
			holder.SendMessage(method, value);
		}

		static string Show(GameObject go)
		{
			StringBuilder sb = new StringBuilder();
			if (go == null)
			{
				sb.AppendLine("scene " + Application.loadedLevelName);
				foreach (GameObject root in Engine.Roots)
					Show(root, 0, sb);
			}
			else
				Show(go, 0, sb);
			return sb.ToString().TrimEnd();
		}

		static void Show(GameObject go, int depth, StringBuilder sb)
		{
			sb.Append(' ', depth * 2).Append(go.name).Append(go.activeSelf ? "" : " (off)");
			foreach (Component c in go.GetComponents<Component>())
			{
				if (c is tk2dTextMesh text)
					sb.Append(" text=\"").Append(text.text).Append('"');
				else if (c is SysFontText sys)
					sb.Append(" text=\"").Append(sys.Text).Append('"');
				else if (c is tk2dBaseSprite sprite && sprite.Collection != null && sprite.spriteId >= 0 && sprite.spriteId < sprite.Collection.spriteNames.Count)
					sb.Append(" sprite=").Append(sprite.Collection.spriteNames[sprite.spriteId]);
				else if (c is tk2dBaseSprite atlasSprite && atlasSprite.Collection != null)
					sb.Append(" sprite=").Append(atlasSprite.Collection.name).Append('#').Append(atlasSprite.spriteId);   // an atlas loaded by name, its sprites by number
				else if (c is MonoBehaviour && !(c is tk2dUIItem))
					sb.Append(" [").Append(c.GetType().Name).Append(']');
			}
			sb.AppendLine();
			foreach (Transform child in go.transform)
				Show(child.gameObject, depth + 1, sb);
		}

		static string Prefs(string key)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in Engine.Prefs)
				if (key.Length == 0 || pair.Key == key)
					sb.Append(pair.Key).Append('=').Append(pair.Value).AppendLine();
			return sb.ToString().TrimEnd();
		}
	}
}
