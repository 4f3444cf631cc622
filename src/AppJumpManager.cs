/*
 * Fetches a Java-side object once, when the class is first used, and forwards each call to it by
 * method name only on Android; on other platforms the check returns false and the other calls do
 * nothing.
 */
using UnityEngine;

public class AppJumpManager
{
	/// <summary>
	/// Stays null off Android; each method checks the platform before touching it.
	/// </summary>
	private static AndroidJavaObject _plugin;

	static AppJumpManager()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.appjump.AppJumpActivity"))
			{
				// The using block disposes only the class handle, while the returned object is
				// kept for later calls.
				AppJumpManager._plugin = androidJavaClass.CallStatic<AndroidJavaObject>("instance", new object[0]);
			}
		}
	}

	public static bool isInstalledApplication(string packageName)
	{
		return Application.platform == RuntimePlatform.Android && AppJumpManager._plugin.Call<bool>("isInstalledApplication", new object[]
		{
			packageName
		});
	}

	public static void anotherAppJump(string packageName)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AppJumpManager._plugin.Call("anotherAppJump", new object[]
			{
				packageName
			});
		}
	}

	public static void goDownloadLink(string packageName)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AppJumpManager._plugin.Call("goDownloadLink", new object[]
			{
				packageName
			});
		}
	}
}
