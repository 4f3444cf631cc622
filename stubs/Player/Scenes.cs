// Stand-in for the Unity player: the scene table (the scenes and prefabs are not in the repository).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Player
{
	public static class Scenes
	{
		/// <summary>The behaviours that live for the whole run (DontDestroyOnLoad); made in any scene that lacks them.</summary>
		static readonly string[] Persistent = { "DataSave", "VersionCheck", "GoogleAnalytics", "AdmobManager", "EXITScript" };

		/// <summary>The root behaviours of each scene, built in this order.</summary>
		static readonly Dictionary<string, string[]> Roots = new Dictionary<string, string[]>
		{
			{ "Title", new[] { "TitleManager" } },
			{ "Store", new[] { "StoreManager" } },
		};

		/// <summary>The behaviours of the prefabs the game loads with Resources.Load, by prefab name.</summary>
		static readonly Dictionary<string, string[]> Prefabs = new Dictionary<string, string[]>
		{
		};

		/// <summary>Values a scene would have set in the inspector: "Type.field" -> value.</summary>
		static readonly Dictionary<string, object> Values = new Dictionary<string, object>
		{
			{ "VersionCheck.ThisVersion", 100 },
		};

		/// <summary>Lengths of the arrays a scene would have filled: "Type.field" -> length.</summary>
		static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
		{
			{ "TitleManager.Story1Text", 4 },
			{ "TitleManager.Story2Text", 2 },
			{ "StoreManager.Shop", 6 },
			{ "StoreManager.BGM", 3 },
			{ "StoreManager.PlayMoney", 6 },
			{ "ShopManager.Customer", 3 },
			{ "ShopManager.fixaudioclip", 2 },
			{ "ShopBoardManager.fixaudioclip", 2 },
			{ "MoneyInfo.MoneySprite", 8 },
			{ "RubyInfo.RubySprite", 5 },
			{ "GoldPinInfo.GoldPinSprite", 5 },
			{ "StoreFastSell.SellMoney", 6 },
			{ "StoreSellingBoard.UpgradeRubySprite", 2 },
		};

		/// <summary>Fields the scene leaves empty: the boards that register themselves with DataSave when they wake.</summary>
		static readonly string[] Unset =
		{
			"DataSave.AttendBoard", "DataSave.EventOFFBoard", "DataSave.GlobalLinkBoard", "DataSave.InventoryBoard", "DataSave.KakaoLinkBoard",
			"DataSave.ProfileBoard", "DataSave.RankModeBoard", "DataSave.RookieBoard", "DataSave.ShopBoard", "DataSave.cStarEventBoard_",
		};

		/// <summary>Arrays whose parts the scene names by their index ("0", "1", ...), as the game reads them back.</summary>
		static readonly string[] Indexed = { "StoreManager.Shop" };

		/// <summary>Objects a scene or prefab shows from the start, by path from its root (its GameObject parts start hidden).</summary>
		static readonly string[] Shown = { };

		public static int ArrayLength(Type type, string field)
		{
			for (Type t = type; t != null; t = t.BaseType)
				if (Lengths.TryGetValue(t.Name + "." + field, out int n))
					return n;
			return 0;
		}

		public static void Build(string scene)
		{
			foreach (string name in Persistent)
				if (UnityEngine.Object.FindObjectOfType(Type(name)) == null)
					Make(name);
			if (Roots.TryGetValue(scene, out string[] roots))
				foreach (string name in roots)
					Make(name);
		}

		/// <summary>What a prefab loaded by Resources.Load holds: its behaviours, set up as the root of a scene is.</summary>
		public static void BuildPrefab(GameObject asset)
		{
			if (Prefabs.TryGetValue(asset.name, out string[] behaviours))
				foreach (string name in behaviours)
					Setup(asset, name);
		}

		static Type Type(string name)
		{
			return typeof(TitleManager).Assembly.GetType(name) ?? throw new ArgumentException("no type " + name);
		}

		/// <summary>A root object holding the behaviour, its inspector fields filled, then woken as a scene wakes it.</summary>
		static void Make(string name)
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			Setup(go, name);
			go.SetActive(true);
		}

		static void Setup(GameObject go, string name)
		{
			Component c = go.AddComponent(Type(name));
			Engine.Fill(c);
			foreach (KeyValuePair<string, object> pair in Values)
				if (pair.Key.StartsWith(name + "."))
					c.GetType().GetField(pair.Key.Substring(name.Length + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, pair.Value);
			foreach (string field in Unset)
				if (field.StartsWith(name + "."))
				{
					FieldInfo f = c.GetType().GetField(field.Substring(name.Length + 1));
					UnityEngine.Object.DestroyImmediate((GameObject)f.GetValue(c));
					f.SetValue(c, null);
				}
			foreach (string field in Indexed)
				if (field.StartsWith(name + "."))
				{
					Array parts = (Array)c.GetType().GetField(field.Substring(name.Length + 1)).GetValue(c);
					for (int i = 0; i < parts.Length; i++)
						((Component)parts.GetValue(i)).gameObject.name = i.ToString();
				}
			foreach (string path in Shown)
				if (path.StartsWith(go.name + "/"))
					go.transform.Find(path.Substring(go.name.Length + 1)).gameObject.SetActive(true);
		}
	}
}
