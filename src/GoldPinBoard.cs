/*
 * Singleton board that sells gold pins and pauses the game while it is open. One purchase path
 * spends 100000 in-game money. The others check connectivity and start a GoogleIAB purchase, and
 * the matching GetGoldPin methods grant the pins. Each grant pulses the pressed button and passes
 * a pin count and two points to GoldPinInfo.GoldPinMove. When the pulse ends, it closes the board
 * through CloseBoard, and it refreshes items in four gameplay scenes.
 */
using UnityEngine;

public class GoldPinBoard : MonoSingleton<GoldPinBoard>
{
	/// <summary>
	/// Buttons are indexed in grant order: 0 is the money pack, and 1 to 4 are the 1, 10, 30 and 50
	/// pin packs.
	/// </summary>
	public GameObject[] GoldBtn;

	private void OnEnable()
	{
		for (int i = 0; i < GoldBtn.Length; i++)
		{
			GoldBtn[i].transform.localScale = Vector3.one;
		}
		// Pauses gameplay while the board is open; OnDisable and CloseBoard restore normal speed.
		Time.timeScale = 0f;
	}

	private void OnDisable()
	{
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Runs as the tween completion callback of every grant and also from InAppExit.
	/// </summary>
	private void CloseBoard()
	{
		Time.timeScale = 1f;
		MonoSingleton<DataSave>.inst.GoldPinPopOff();
	}

	private void MoneyGoldPin1()
	{
		// Needs at least 100000 money; with 99999 the gold board is shown instead and this board
		// is hidden.
		if (MonoSingleton<DataSave>.inst.MoneyNum() >= 100000)
		{
			MonoSingleton<MoneyInfo>.inst.MoneyChange(-100000);
			// Ping-pongs to half scale with two repeats; setUseEstimatedTime lets it play while
			// timeScale is 0, and its completion closes the board.
			LeanTween.scale(GoldBtn[0], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2)
				.setOnComplete(CloseBoard)
				.setUseEstimatedTime(true);
			// FastGoldPinChange changes the stored count; GoldPinMove gets a count, a start point
			// at the board's z minus 10, and the pin counter's position with z set to the board's
			// z minus 5.
			MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(1);
			MonoSingleton<GoldPinInfo>.inst.GoldPinMove(1, new Vector3(0f, 3.2f, base.transform.position.z - 10f), MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(base.transform.position.z - 5f));
			IgaworksUnityPluginAOS.Adbrix.buy("GoldPin1_money");
		}
		else
		{
			MonoSingleton<DataSave>.inst.GoldBoard.SetActive(true);
			MonoSingleton<DataSave>.inst.GoldPinBoard.SetActive(false);
		}
	}

	private void GoldPin1()
	{
		// With no network, an alert with the localized NETWORK_ERROR text is shown and no purchase
		// starts.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		}
		else
		{
			GoogleIAB.purchaseProduct("com.zenlalix.ddunggoldpin1");
		}
	}

	public void GetGoldPin1()
	{
		LeanTween.scale(GoldBtn[1], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2)
			.setOnComplete(CloseBoard)
			.setUseEstimatedTime(true);
		MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(1);
		MonoSingleton<GoldPinInfo>.inst.GoldPinMove(1, new Vector3(0f, -1.4f, base.transform.position.z - 10f), MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(base.transform.position.z - 5f));
		// Item UI is refreshed only when one of these four scenes is loaded.
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2")
		{
			MonoSingleton<ItemManager>.inst.ItemUpdate();
		}
	}

	private void GoldPin10()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		}
		else
		{
			GoogleIAB.purchaseProduct("com.zenlalix.ddunggoldpin10");
		}
	}

	public void GetGoldPin10()
	{
		LeanTween.scale(GoldBtn[2], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2)
			.setOnComplete(CloseBoard)
			.setUseEstimatedTime(true);
		MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(10);
		// Start points step down per pack: y is 3.2, -1.4, -6, -10.6 and -15.2, each 4.6 lower
		// than the last.
		MonoSingleton<GoldPinInfo>.inst.GoldPinMove(10, new Vector3(0f, -6f, base.transform.position.z - 10f), MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(base.transform.position.z - 5f));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2")
		{
			MonoSingleton<ItemManager>.inst.ItemUpdate();
		}
	}

	private void GoldPin30()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		}
		else
		{
			GoogleIAB.purchaseProduct("com.zenlalix.ddunggoldpin30");
		}
	}

	public void GetGoldPin30()
	{
		LeanTween.scale(GoldBtn[3], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2)
			.setOnComplete(CloseBoard)
			.setUseEstimatedTime(true);
		MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(30);
		MonoSingleton<GoldPinInfo>.inst.GoldPinMove(20, new Vector3(0f, -10.6f, base.transform.position.z - 10f), MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(base.transform.position.z - 5f));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2")
		{
			MonoSingleton<ItemManager>.inst.ItemUpdate();
		}
	}

	private void GoldPin50()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		}
		else
		{
			GoogleIAB.purchaseProduct("com.zenlalix.ddunggoldpin50");
		}
	}

	public void GetGoldPin50()
	{
		LeanTween.scale(GoldBtn[4], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2)
			.setOnComplete(CloseBoard)
			.setUseEstimatedTime(true);
		MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(50);
		MonoSingleton<GoldPinInfo>.inst.GoldPinMove(30, new Vector3(0f, -15.2f, base.transform.position.z - 10f), MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(base.transform.position.z - 5f));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2")
		{
			MonoSingleton<ItemManager>.inst.ItemUpdate();
		}
	}

	private void InAppExit()
	{
		// Closing without a purchase takes the same path as closing after a grant, which unpauses
		// the game.
		CloseBoard();
	}
}
