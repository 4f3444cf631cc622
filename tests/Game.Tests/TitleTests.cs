/*
 * Checks that a new player sees the title story once, then skips it after a relaunch.
 */
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class TitleTests
	{
		[Fact]
		public void NewPlayerPlaysTheStoryOnceAndReachesTheHub()
		{
			using (World world = new World())
			{
				world.Start();
				world.Run("wait 4");
				Assert.True(Host.Find("TitleManager/Story").activeSelf);
				world.PlayStory();
				Assert.Equal(1, PlayerPrefs.GetInt("opening", 0));

				// The story flag "opening" set to 1 should hide the story after a restart.
				world.Run("quit");
				world.Start();
				world.Run("wait 1");
				Assert.False(Host.Find("TitleManager/Story").activeSelf);
				world.Run("wait 3");
				Assert.Equal("Store", Application.loadedLevelName);
			}
		}

	}
}
