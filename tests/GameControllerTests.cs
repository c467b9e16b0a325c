/*
 * Tests GameController features in a level built from code: the one-time costume unlock panel, the
 * countdown clock and pause toggling.
 */
using UnityEngine;
using Xunit;

public class GameControllerTests : GameTest
{
	[Fact]
	public void AFirstVisitOfLevelTwoShowsTheAstronautCostumeOnce ()
	{
		// Stores a builder under the name Level2, which Application.LoadLevel runs, so `game`
		// refers to the newly loaded controller.
		Engine.scenes ["Level2"] = () => {
			Game ();
			game.level2 = true;
			game.unlokableCharsForThisLevel = new int[] { 3 };
			game.timeToDisplayUnlockPanel = 2f;
			game.startingX = -10f;
			game.timeToMove = 5f;
			new GameObject ("CharacterUnLockPanel").transform.localPosition = new Vector3 (-10f, 0f, 0f);
			Add<UISprite> ("CharacterUnLock_LenzoImageSprite");
			Add<UILabel> ("CharacterUnLock_textLabel");
		};
		// The panel starts at x = -10 with timeToMove 5. By 1.5 seconds it must be near 0, and
		// after 2.5 more seconds it must be back near -10.
		Application.LoadLevel ("Level2");
		Frames (1.5f);
		Assert.Equal ("Unlocked \n Astronaut Lenzo", game.unlockedCharacterLabeltext.text);
		Assert.Equal ("LenzoAstronaut", game.unlockedCharacterFaceUISprite.spriteName);
		// The unlock is saved under the key UnlockedLenzoCostume followed by the character index
		// (3 here). That saved value is what stops the panel on the second load.
		Assert.Equal ("CostumeCollected", PlayerPrefs.GetString ("UnlockedLenzoCostume3"));
		Assert.True (game.audioController.SFX_UnlockNotification.isPlaying);
		Assert.InRange (game.unlockPanel.transform.localPosition.x, -0.1f, 0f);
		Frames (2.5f);
		Assert.InRange (game.unlockPanel.transform.localPosition.x, -10f, -9.9f);
		Application.LoadLevel ("Level2");
		Frames (1.5f);
		Assert.Equal (string.Empty, game.unlockedCharacterLabeltext.text);
		Assert.False (game.audioController.SFX_UnlockNotification.isPlaying);
	}

	[Fact]
	public void TheClockCountsDownToZero ()
	{
		Game ();
		game.timerTextLabel = Add<UILabel> ("TimerLabel");
		game.minutes = 1;
		game.StartClock ();
		// A little over one second in, a one-minute clock shows 0:59. Seventy more seconds take it
		// to 0:00 and leave minutes at 0.
		Frames (1.01f);
		Assert.Equal ("0:59", game.timerTextLabel.text);
		Frames (70f);
		Assert.Equal ("0:00", game.timerTextLabel.text);
		Assert.Equal (0, game.minutes);
		game.UpdateClock (2, 5);
		Assert.Equal ("2:05", game.timerTextLabel.text);
	}

	[Fact]
	public void PauseAndResume ()
	{
		Game ();
		GameObject label = game.pauseTitleLabel = new GameObject ("PauseTitleLabel");
		GameObject head = new GameObject ("LenzoFaceSprite");
		Frames (0.1f);
		// PauseGame toggles. The first call sets timeScale to 0.01 and shows both objects, and the
		// second hides them and restores timeScale 1 and fixedDeltaTime 0.02.
		game.PauseGame ();
		Assert.True (label.activeSelf && head.activeSelf);
		Assert.Equal (0.01f, Time.timeScale);
		game.PauseGame ();
		Assert.False (label.activeSelf || head.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0.02f, Time.fixedDeltaTime);
	}
}
