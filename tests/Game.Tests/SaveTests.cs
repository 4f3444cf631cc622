using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SaveTests
	{
		[Fact]
		public void GoldAndRubiesSurviveARestart()
		{
			using (World world = new World())
			{
				world.Start();
				world.PlayStory();
				DataSave save = MonoSingleton<DataSave>.inst;
				save.GainMoney(1234);
				save.GainRuby(7);
				int gold = save.MoneyNum(), rubies = save.RubyNum();
				world.Run("quit");

				world.Start();
				world.Run("wait 4");
				Assert.Equal(gold, MonoSingleton<DataSave>.inst.MoneyNum());
				Assert.Equal(rubies, MonoSingleton<DataSave>.inst.RubyNum());
				Assert.Equal("Store", Application.loadedLevelName);
			}
		}

		[Fact]
		public void OldPlainCurrencyIsMovedIntoTheSecureBlob()
		{
			using (World world = new World())
			{
				PlayerPrefs.SetInt("Ruby", 9);
				PlayerPrefs.SetInt("Money", 4321);
				PlayerPrefs.Save();
				world.Start();
				Assert.Equal(9, MonoSingleton<DataSave>.inst.RubyNum());
				Assert.Equal(4321, MonoSingleton<DataSave>.inst.MoneyNum());
				Assert.DoesNotContain(Engine.Prefs, p => p.Key == "Money");
				Assert.NotEqual(string.Empty, PlayerPrefs.GetString("sdata", string.Empty));
			}
		}
	}
}
