// Stand-in for the AppJump Android plugin (com.appjump.AppJumpActivity): which apps the phone has (those whose store page the game opened) and opening one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

static class AppJumpActivity
{
	const string ClassName = "com.appjump.AppJumpActivity";

	// the apps on this phone, one package a line in its data folder; the player installs each app whose store page the game opens
	static string InstalledFile
	{
		get { return Path.Combine(Engine.DataPath, "installed_apps"); }
	}

	[ModuleInitializer]
	internal static void Register()
	{
		AndroidJavaObject.Plugins[ClassName] = Call;
		Engine.UrlOpened += OnUrlOpened;
	}

	static object Call(string method, object[] args)
	{
		switch (method)
		{
		case "instance":
			return new AndroidJavaObject(ClassName);
		case "isInstalledApplication":
			return Installed().Contains((string)args[0]);
		}
		return null;   // anotherAppJump: the other app opens (the call is logged)
	}

	// a store page names its app: ".../details?id=PACKAGE"
	static void OnUrlOpened(string url)
	{
		int at = url.IndexOf("details?id=", StringComparison.Ordinal);
		if (at >= 0)
			Install(url.Substring(at + 11).Split('&')[0]);
	}

	static HashSet<string> Installed()
	{
		return new HashSet<string>(File.Exists(InstalledFile) ? File.ReadAllLines(InstalledFile) : new string[0]);
	}

	static void Install(string package)
	{
		if (Installed().Contains(package))
			return;
		Directory.CreateDirectory(Engine.DataPath);
		File.AppendAllText(InstalledFile, package + "\n");
		Debug.Log("[AppJump] " + package + " installed from its store page");
	}
}
