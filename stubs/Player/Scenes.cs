// Stand-in for the Unity player: the scene table (the scenes and prefabs are not in the repository).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
	public static class Scenes
	{
		/// <summary>The behaviours that live for the whole run (DontDestroyOnLoad); made in any scene that lacks them. LevelManager rides on DataSave's object.</summary>
		static readonly string[] Persistent = { "DataSave+LevelManager", "VersionCheck", "GoogleAnalytics", "AdmobManager", "EXITScript", "GoogleIABEventListener", "Waiting" };

		/// <summary>The root behaviours of each scene, built in this order ("Root/child": a plain object found by that path).</summary>
		static readonly Dictionary<string, string[]> Roots = new Dictionary<string, string[]>
		{
			{ "Title", new[] { "TitleManager" } },
			{ "Store", new[] { "MoneyInfo", "GoldPinInfo", "RankGame", "StoreManager+FacebookScript", "KakaoLinkManager", "GlobalLinkManager", "EventOffManager", "StarEventScript", "StarEventResultScript", "BoxGame", "SwimGame", "RoulletBtn", "OneAdayManager", "RankModeScript",
				"RubyInfo", "CurrentITEM", "Option", "ShopScript", "AttendScript", "InventoryScript", "RookieScript", "ProfileScript", "DailyRubyScript", "LEFT_UI/ROOKIE" } },
			{ "RankGame", new[] { "Option", "MoneyInfo", "RubyInfo", "CurrentITEM", "GameManager1", "DDungAnim", "ShopScript" } },
			{ "GameScene", new[] { "GameManager1", "DDungAnim", "GameRoleTuto", "MoneyInfo", "RubyInfo", "CurrentITEM", "ShopScript", "ADVIEWITEM" } },   // its Option is GameManager1's GameOption
			{ "GameScene2", new[] { "GameManager1", "DDungAnim", "MoneyInfo", "RubyInfo", "CurrentITEM", "ShopScript", "ADVIEWITEM" } },
			{ "TimeGame", new[] { "Option", "MoneyInfo", "RubyInfo", "CurrentITEM", "TimeGameManager", "ShopScript" } },
			{ "BoxGameScene", new[] { "Option", "MoneyInfo", "RubyInfo", "BoxGameManager", "ShopScript" } },
			{ "CardScene", new[] { "Option", "MoneyInfo", "CardManager", "ShopScript" } },
			{ "PoolGameScene", new[] { "Option", "PoolGameManager", "ShopScript" } },
			{ "RunwayScene", new[] { "Option", "MoneyInfo", "RubyInfo", "CurrentITEM", "ModelWalking", "ShopScript" } },
			{ "Roulette", new[] { "Option", "MoneyInfo", "RubyInfo", "RouletteManager" } },
			{ "SpecialRoulette", new[] { "Option", "MoneyInfo", "RubyInfo", "SpecialRouletteManager" } },
			{ "LevelRoulette", new[] { "Option", "MoneyInfo", "RubyInfo", "LevelRoulette" } },
			{ "BonusRoullete", new[] { "Option", "MoneyInfo", "RubyInfo", "BounsRouletteManager" } },
		};

		/// <summary>The behaviours of the prefabs the game loads with Resources.Load, by prefab name, or held by a scene's field ("Type.field", or a child of it: "Type.field/child/path").</summary>
		static readonly Dictionary<string, string[]> Prefabs = new Dictionary<string, string[]>
		{
			{ "TitleManager.BanPopup", new[] { "BanPopupScript" } },
			{ "StoreManager.DollEventObject", new[] { "DollEventScript" } },
			{ "StoreManager.MoreApps", new[] { "MoreApps" } },
			{ "StoreManager.MissionBoard", new[] { "MissionBoardManager" } },
			{ "StoreManager.MissionBoard/MAP/BG/FriendStageInfo", new[] { "FBFriendStageInfoScript" } },
			{ "StoreManager.MissionBoard/MAP/BG/GoldPin0", new[] { "GoldPinUnlock" } },
			{ "StoreManager.MissionBoard/MAP/BG/GoldPin1", new[] { "GoldPinUnlock" } },
			{ "StoreManager.MissionBoard/MAP/BG/GoldPin2", new[] { "GoldPinUnlock" } },
			{ "StoreManager.MissionBoard/MAP/BG/GoldPin3", new[] { "GoldPinUnlock" } },
			{ "StoreManager.MissionBoard/MAP/BG/GoldPin4", new[] { "GoldPinUnlock" } },
			{ "DataSave.StoreSelling", new[] { "StoreSellingBoard" } },
			{ "DataSave.GoldPinBoard", new[] { "GoldPinBoard" } },
			{ "Tutorial", new[] { "tutoManager" } },
			{ "TutoItem", new[] { "TutoItemmanager" } },
			{ "StarBoard", new[] { "StarManager" } },
			{ "HELP", new[] { "HelpLanguage" } },
			{ "GoogleRankManager", new[] { "GoogleRank" } },
			{ "Review", new[] { "reviewManager" } },
			{ "ReviewRuby", new[] { "reviewManager2" } },
			{ "TutoBoardSpeed", new[] { "SpeedScript" } },
			{ "TutoBoardMem", new[] { "MemScript" } },
			{ "RunwayMap", new[] { "RunwayMapManager" } },
			{ "BoxGameManager.pf_Box", new[] { "BoxEvent btn_Box=@" } },
			{ "BoxGameManager.pf_Ice", new[] { "IceEvent btn_Box=@" } },
			{ "StoreManager.CouponPopup", new[] { "CouponScript" } },
			{ "TimeGameManager.RewardBoard", new[] { "RankingBonus" } },
			{ "GameManager1.TimeObject", new[] { "TimeGameTimer wc=@/gm" } },
		};

		/// <summary>Values a scene would have set in the inspector: "Type.field" -> value.</summary>
		static readonly Dictionary<string, object> Values = new Dictionary<string, object>
		{
			{ "VersionCheck.ThisVersion", 100 },
			{ "GoldPinUnlock.UnLockPrice", 1 },
			{ "StoreManager.RankGameScript", (Func<object>)(() => Engine.All.Select(go => go.GetComponent(typeof(RankGame))).FirstOrDefault(c => c != null)) },   // the hub's one rank button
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
			{ "MissionBoardManager.StageAlbum", 34 },
			{ "MissionBoardManager.OpenRubySprite", 2 },
			{ "MissionBoardManager.KeyOpenIcons", 3 },
			{ "MissionBoardManager.KeyCloseIcons", 3 },
			{ "MiniStageManager.Level", 10 },
			{ "GoldPinBoard.GoldBtn", 5 },
			{ "tutoManager.fixaudioclip", 2 },
			{ "CurrentITEM.m_CurrentItemText", 8 },
			{ "CurrentITEM.Select_Item", 8 },
			{ "CurrentITEM.Help_ITEM", 8 },
			{ "SellMoney.Money", 6 },
			{ "GameManager1.level", 3 },
			{ "GameManager1.LevelText", 3 },
			{ "GameManager1.DesNum", 2 },
			{ "GameManager1.MissionObject", 4 },
			{ "GameManager1.DesMissionCount01", 2 },
			{ "GameManager1.DesMissionCount02", 2 },
			{ "GameManager1.DesMissionCount03", 2 },
			{ "GameManager1.DesMissionCount04", 2 },
			{ "GameManager1.MissionCheck", 4 },
			{ "GameManager1.MissionNumScaleObject", 4 },
			{ "GameManager1.Ghost", 5 },
			{ "GameManager1.hammer", 5 },
			{ "ItemBoardManager.m_CurrentItemText", 8 },
			{ "ItemBoardManager.m_ItemInfoText", 8 },
			{ "BuyPackageITEM.RubyCountText", 2 },
			{ "tk2dUIToggleButtonGroup.toggleBtns", 8 },
			{ "BoxGameManager.CountDownAudio", 3 },
			{ "RankGameManager.CountDownAudio", 3 },
			{ "TimeGameManager.CountDownAudio", 3 },
			{ "TimeGameManager.bgm", 2 },
			{ "TimeGameManager.ScoreSprite", 5 },
			{ "TimeGameManager.Point", 5 },
			{ "TimeGameManager.Ghost", 5 },
			{ "TimeGameManager.hammer", 5 },
			{ "TimeGameTimer.Timer", 3 },
			{ "TimeGameScore.ScoreSprite", 5 },
			{ "TImeGameSpriteTime.Timer", 6 },
			{ "RankingBonus.GoldCount", 5 },
			{ "RankingBonus.GoldPinCount", 2 },
			{ "RankingBonus.rubyCount", 3 },
			{ "RankingBonus.RankingNum", 2 },
			{ "RankingBonus.ScoreGold", 5 },
			{ "BoxGameTime.Timer", 2 },
			{ "CardManager.CardObject", 16 },
			{ "CardManager.SuccessClip", 4 },
			{ "CardTime.Timer", 2 },
			{ "RouletteManager.RCount", 2 },
			{ "RouletteManager.BonusPanel", 8 },
			{ "SpecialRouletteManager.RCount", 2 },
			{ "SpecialRouletteManager.BonusPanel", 8 },
			{ "LevelRoulette.RCount", 2 },
			{ "LevelRoulette.BonusPanel", 8 },
			{ "BounsRouletteManager.RCount", 2 },
			{ "BounsRouletteManager.BonusPanel", 8 },
			{ "BounsRouletteManager.BonusPanel2", 8 },
			{ "OneAdayManager.BonusPanel", 8 },
			{ "RunwayMapManager.MapBtn", 34 },
			{ "ModelWalking.ModelObject", 10 },
			{ "ModelWalking.RouletteCount", 2 },
			{ "ModelWalking.BGM", 1 },
			{ "ModelWalking.Ghost", 5 },
			{ "ModelWalking.hammer", 5 },
			{ "Model.MissionNumSprite", 2 },
		};

		/// <summary>Fields the scene leaves empty: the boards that register themselves with DataSave when they wake, objects made at run time.</summary>
		static readonly string[] Unset =
		{
			"DataSave.AttendBoard", "DataSave.EventOFFBoard", "DataSave.GlobalLinkBoard", "DataSave.InventoryBoard", "DataSave.KakaoLinkBoard",
			"DataSave.ProfileBoard", "DataSave.RankModeBoard", "DataSave.RookieBoard", "DataSave.ShopBoard", "DataSave.cStarEventBoard_", "MissionBoardManager.StageObject",
			"CardManager.SpriteNum_A", "CardManager.SpriteNum_B", "GameManager1.TutoManager",
			"GameScene:GameManager1.RankGameManager", "GameScene2:GameManager1.RankGameManager",   // "Scene:Type.field": in that scene only
		};

		/// <summary>Arrays whose parts the scene names by their index ("0", "1", ...), as the game reads them back.</summary>
		static readonly string[] Indexed = { "StoreManager.Shop", "MissionBoardManager.StageAlbum", "CardManager.CardObject", "CurrentITEM.Select_Item" };

		/// <summary>Objects a scene or prefab shows from the start, by path from its root (its GameObject parts start hidden).</summary>
		static readonly string[] Shown = { "TitleManager/Title", "TitleManager/TitleObject", "StoreManager/DollEventObject", "RouletteManager/Roullette1", "SpecialRouletteManager/Roullette1", "RunwayMap/AirPlane",
			"StoreManager/CouponPopup", "StoreManager/TitleCloud", "StoreManager/LEFT_UI/ROOKIE", "Waiting/MainObject/Dots/0", "Waiting/MainObject/Dots/1", "Waiting/MainObject/Dots/2", "RookieScript/_Block0", "RookieScript/_Block1", "RookieScript/_Block2", "TimeGameManager/StartPopUp", "TimeGameManager/RewardBoard/RankNum", "TimeGameManager/RewardBoard/BtnBonus",
			"GameManager1/MissionObjects", "GameManager1/MissionObject0", "GameManager1/MoveCountObject" };

		/// <summary>Objects a scene or prefab holds hidden from the start, by path from its root (a part found by name starts shown).</summary>
		static readonly string[] Hidden =
		{
			"AttendScript/MainObject", "AttendScript/MainObject/Template", "AttendScript/RewardPopup", "AttendScript/DailyRewardPopup", "AttendScript/BlackBack",
			"ShopScript/MainObject/Content/Item_New/BuyPopup", "ShopScript/MainObject/Content/Set/Btn", "ShopScript/MainObject/Content/Set/SetTemplate",
			"ProfileScript/MainObject", "ProfileScript/Popup", "ProfileScript/FaceSelectPopup", "ProfileScript/PopupBlack",
			"DataSave/ItemBoard/ItemBtn", "DataSave/ItemBoard/Package/Btn", "DataSave/GPShopBoard/MainObject", "DataSave/GPShopNotifyBoard/MainObject",
			"StoreManager/MissionBoard/MAP/BG/FriendStageInfo/FriendStageButtonTemplate", "StoreManager/MissionBoard/MAP/BG/FriendStageInfo/FriendStagePopup",
			"StoreManager/MoreApps/BoardTemplate", "StarEventScript/TicketPopup", "StoreManager/DollEventObject/SendMode", "StoreManager/DollEventObject/ConfirmMode",
			"StoreManager/DollEventObject/ResultMode", "StoreManager/DollEventObject/AppliedMode", "StoreManager/DollEventObject/CloseMode", "StoreManager/DollEventObject/EventMode/PlusPoint",
			"GameManager1/ContinuePopup/Back", "GameManager1/ContinuePopup/MainObject",
		};

		/// <summary>Objects whose children the game makes at run time, by path from its root: a name not among them is not found.</summary>
		static readonly string[] Made = { "StoreManager/MissionBoard/MAP/BG/FriendStageInfo/FriendStageButtons",
			"StoreManager/MissionBoard/MAP/BG/FriendStageInfo/FriendStagePopup/MainObject/ScrollArea/Container", "StoreManager/MoreApps/ScrollArea/Contents" };

		// Numbered parts: the inventory's icons and the shop's item categories (0-7); the legacy item board (DataSave.ItemBoard):
		// its buy popups, its buttons "{item}ITEM/{n}" priced as ShopScript.InitItemPrice prices them, and its packages as
		// ShopScript's sets (the board halves a package's price in the Store).
		static Scenes()
		{
			List<string> shown = new List<string>(Shown);
			int[] counts = { 1, 5, 15, 30, 50, 99 }, offsets = { 10, 30, 30, 20, 20, 20, 20, 30 };
			string[] icons = { "bbb0001", "bbb0004", "bbb0005", "bbb0002", "bbb0003", "bbb0006", "bbb0007", "bbb0008" };
			Prefabs["DataSave.ItemBoard"] = new[] { "ItemBoardManager m_ItemBuyBoard=@ItemBtn", "ItemBoardBtnText ItemBtn=@ItemBtn PackageBtn=@Package/Btn" };
			Prefabs["DataSave.ItemBoard/Package/Btn"] = new[] { "ItemPackBuyBoard" };
			for (int i = 0; i < 8; i++)
			{
				shown.AddRange(new[] { "InventoryScript/MainObject/Inven/Icons/" + i, "InventoryScript/MainObject/Inven/Desc/" + i, "ShopScript/MainObject/Content/Item_New/Category/" + i });
				for (int j = 0; j < 6; j++)
					Prefabs[string.Format("DataSave.ItemBoard/{0}ITEM/{1}", i, j + 1)] = new[] { string.Format("BuyITEM SelectItem={0} ItemCount={1} ItemPrice={2}", i, counts[j], counts[j] * offsets[i]) };
			}
			int[,] sets = { { 30, 0, 3, 4 }, { 45, 1, 5, 6 }, { 35, 2, 3, 4 }, { 45, 2, 5, 6 }, { 35, 0, 1, 7 } };
			for (int k = 0; k < 5; k++)
				Prefabs["DataSave.ItemBoard/Package/" + k] = new[] { string.Format("BuyPackageITEM FirstItem={0} FirstItemCount=5 SecondItem={1} SecondItemCount=5 ThirdItem={2} ThirdItemCount=5 RubyCount={3}",
					icons[sets[k, 1]], icons[sets[k, 2]], icons[sets[k, 3]], sets[k, 0] * 2) };
			Shown = shown.ToArray();
		}

		/// <summary>Parts of a component (at any depth) that a scene or prefab starts shown (true) or hidden (false): "Type.field".</summary>
		static readonly Dictionary<string, bool> Starts = new Dictionary<string, bool>
		{
			{ "ShopManager.Coin", false }, { "ShopManager.SellCloth", false }, { "StoreManager.StoreFastBoard", false },
			{ "ContentsScipts.GrayCoin", true }, { "tutoManager.TextBoard", true }, { "GameRoleTuto.TextBoard", true }, { "TutoItemmanager.TextBoard", true },
			{ "GameManager1.ContinuePopup", true },
			// digits the game shows one by one for the number's length
			{ "MoneyInfo.MoneySprite", false }, { "RubyInfo.RubySprite", false }, { "GoldPinInfo.GoldPinSprite", false }, { "StoreFastSell.SellMoney", false },
			{ "TimeGameManager.ScoreSprite", false }, { "TimeGameManager.Point", false },
		};

		/// <summary>Components that live on another part of their owner ("Type.field" -> the field naming that part, then any "field=value"), not on a child of their own.</summary>
		static readonly Dictionary<string, string> On = new Dictionary<string, string>
		{
			{ "ShopManager.StoreSellTime", "Timer" },
			{ "TimeGameManager.wc", "gm isTimerGame=true" },
			{ "TimeGameManager.StartTimer", "StartPopUp/REPLAYBoard/StartTimer" },
			{ "TimeGameManager.EndTimer", "EndPopUp/EndTimer" },
		};

		/// <summary>A child each part of an array holds first ("Type.field" -> child name), as the game reads it with GetChild(0).</summary>
		static readonly Dictionary<string, string> Kids = new Dictionary<string, string>
		{
			{ "MissionBoardManager.StageAlbum", "Lock" },
		};

		/// <summary>Root objects named otherwise than their behaviour, as the game finds them by name.</summary>
		static readonly Dictionary<string, string> Named = new Dictionary<string, string>
		{
			{ "EXITScript", "Exit" },
			{ "ADVIEWITEM", "ADVIEWITEM(Clone)" },
		};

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
				if (UnityEngine.Object.FindObjectOfType(Type(name.Split('+')[0])) == null)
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
			else if (asset.name.StartsWith("MissionStage") && int.TryParse(asset.name.Substring("MissionStage".Length), out int n))
				Album(asset, n);
		}

		/// <summary>The album of chapter n ("MissionStage" + n): its ten stage tiles named as the stage records ("A-B").</summary>
		static void Album(GameObject asset, int n)
		{
			Setup(asset, "MiniStageManager RunwayBtn=003sean-play");   // the runway button starts as a play button
			MiniStageManager album = asset.GetComponent<MiniStageManager>();
			album.m_LevelManager = n;
			for (int i = 0; i < album.Level.Length; i++)
			{
				album.Level[i].gameObject.name = MonoSingleton<LevelManager>.inst.GetStageName(n * 10 + i + 1).Substring("stage".Length);
				Setup(album.Level[i].BuyBtn, "buyevent");   // the tile's buy button
			}
		}

		/// <summary>Wires a component just filled (at any depth) as its scene or prefab would: the Starts, On and Kids tables.</summary>
		public static void Wire(Component c)
		{
			for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					string key = t.Name + "." + f.Name;
					object value = f.GetValue(c);
					if (value == null)
						continue;
					if (Starts.TryGetValue(key, out bool shown))
						foreach (object each in value as Array ?? new[] { value })
							(each as GameObject ?? ((Component)each).gameObject).SetActive(shown);
					if (On.TryGetValue(key, out string host) && value is Component part)
					{
						string[] words = host.Split(' ');
						GameObject to = Part(c, words[0]);
						if (part.gameObject == to)
							continue;
						Component moved = to.GetComponent(f.FieldType) ?? to.AddComponent(f.FieldType);
						for (int i = 1; i < words.Length; i++)
							Set(moved, words[i]);
						Engine.Fill(moved);
						f.SetValue(c, moved);
						UnityEngine.Object.DestroyImmediate(part.gameObject);
					}
					if (Kids.TryGetValue(key, out string kid))
						foreach (Component each in (Array)value)
							each.transform.Find(kid);
				}
			}
		}

		/// <summary>The object a field of c names ("field" or "field/child/path"; a missing child is made blank).</summary>
		static GameObject Part(Component c, string path)
		{
			int slash = path.IndexOf('/');
			object value = c.GetType().GetField(slash < 0 ? path : path.Substring(0, slash)).GetValue(c);
			GameObject go = value as GameObject ?? ((Component)value).gameObject;
			return slash < 0 ? go : go.transform.Find(path.Substring(slash + 1)).gameObject;
		}

		static Type Type(string name)
		{
			return typeof(TitleManager).Assembly.GetType(name) ?? throw new ArgumentException("no type " + name);
		}

		/// <summary>A root object holding the behaviour ("A+B": several), its inspector fields filled, then woken as a scene wakes it.</summary>
		static void Make(string name)
		{
			if (name.Contains('/'))   // "Root/child": plain objects the game finds by that path
			{
				new GameObject(name.Substring(0, name.IndexOf('/'))).transform.Find(name.Substring(name.IndexOf('/') + 1));
				return;
			}
			string[] names = name.Split('+');
			GameObject go = new GameObject(Named.TryGetValue(names[0], out string named) ? named : names[0]);
			go.SetActive(false);
			foreach (string n in names)
				Setup(go, n);
			go.SetActive(true);
		}

		/// <summary>A behaviour ("Type" or "Type field=value ...", values as the inspector sets them) on go, its fields filled.</summary>
		static void Setup(GameObject go, string name)
		{
			string[] words = name.Split(' ');
			name = words[0];
			Component c = go.AddComponent(Type(name));
			for (int i = 1; i < words.Length; i++)
				Set(c, words[i]);
			foreach (KeyValuePair<string, object> pair in Values)
				if (pair.Key.StartsWith(name + "."))
					c.GetType().GetField(pair.Key.Substring(name.Length + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, pair.Value is Func<object> make ? make() : pair.Value);
			Engine.Fill(c);
			foreach (string entry in Unset)
			{
				string field = entry.Substring(entry.IndexOf(':') + 1);
				if (field.StartsWith(name + ".") && (field == entry || entry.StartsWith(Application.loadedLevelName + ":")))
				{
					FieldInfo f = c.GetType().GetField(field.Substring(name.Length + 1));
					object part = f.GetValue(c);
					UnityEngine.Object.DestroyImmediate(part as GameObject ?? ((Component)part).gameObject);
					f.SetValue(c, null);
				}
			}
			foreach (string field in Indexed)
				if (field.StartsWith(name + "."))
				{
					Array parts = (Array)c.GetType().GetField(field.Substring(name.Length + 1)).GetValue(c);
					for (int i = 0; i < parts.Length; i++)
						((Component)parts.GetValue(i)).gameObject.name = i.ToString();
				}
			foreach (KeyValuePair<string, string[]> pair in Prefabs)
				if (pair.Key.StartsWith(name + "."))
					foreach (string behaviour in pair.Value)
						Setup(Part(c, pair.Key.Substring(name.Length + 1)), behaviour);
			foreach (string path in Shown)
				if (path.StartsWith(go.name + "/"))
					go.transform.Find(path.Substring(go.name.Length + 1)).gameObject.SetActive(true);
			foreach (string path in Hidden)
				if (path.StartsWith(go.name + "/"))
					go.transform.Find(path.Substring(go.name.Length + 1)).gameObject.SetActive(false);
			foreach (string path in Made)
				if (path.StartsWith(go.name + "/"))
					Engine.MadeAtRunTime(go.transform.Find(path.Substring(go.name.Length + 1)).gameObject);
		}

		/// <summary>"field=value": "@path" is the part at that path from c's object ("@/path": from its root) (its behaviour of the field's type, made and
		/// filled if missing); a sprite field's value is its sprite's name, on a child named after the field.</summary>
		static void Set(Component c, string word)
		{
			string key = word.Substring(0, word.IndexOf('=')), value = word.Substring(key.Length + 1);
			FieldInfo f = c.GetType().GetField(key);
			object v = value;
			if (value.StartsWith("@") || typeof(tk2dBaseSprite).IsAssignableFrom(f.FieldType))
			{
				GameObject part = (value.StartsWith("@/") ? c.transform.root : c.transform).Find(value.StartsWith("@") ? value.TrimStart('@', '/') : key).gameObject;
				Component got = f.FieldType == typeof(GameObject) ? null : part.GetComponent(f.FieldType);
				if (got == null && f.FieldType != typeof(GameObject))
					Engine.Fill(got = part.AddComponent(f.FieldType));
				if (got is tk2dBaseSprite sprite && !value.StartsWith("@"))
					sprite.spriteId = sprite.GetSpriteIdByName(value);
				v = (object)got ?? part;
			}
			else if (f.FieldType != typeof(string))
				v = Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture);
			f.SetValue(c, v);
		}
	}
}
