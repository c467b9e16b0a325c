/*
 * Covers the hub level: saved key totals and portal opening, save wiping, minigame unlocks from
 * key thresholds, respawn selection, and the three ways a scene change is triggered.
 */
using UnityEngine;
using Xunit;

public class HubTests : GameTest
{
	[Fact]
	public void CollectingEveryKeyOpensTheNextLevelPortal ()
	{
		// Key 2 is already saved as collected with a total of 1, so only keys 1 and 3 still need
		// collecting.
		PlayerPrefs.SetString ("keyID2", "collected");
		PlayerPrefs.SetInt ("keyTotal", 1);
		Game ();
		GameObject portal = new GameObject ("NextLevelPortal"), label = new GameObject ("CollectedAllCandyLabel");
		KeyCollectible[] keys = { Key (1), Key (2), Key (3) };
		Frames (0.3f);
		// A key that was already collected is hidden after the first frames.
		Assert.False (keys [1].gameObject.activeSelf);
		Assert.False (portal.activeSelf || label.activeSelf);
		Hit (keys [0], lenzo);
		Hit (keys [2], lenzo);
		// Five seconds give both collected keys time to finish, after which the total is 3 and the
		// portal and label show.
		Frames (5f);
		Assert.Equal (3, PlayerPrefs.GetInt ("keyTotal"));
		Assert.True (portal.activeSelf && label.activeSelf);
	}

	[Fact]
	public void DeleteSaveDataWipesTheKeyTotal ()
	{
		PlayerPrefs.SetInt ("keyTotal", 2);
		Game ();
		// Setting deleteSaveData before the first frames turns the stored total of 2 into a label
		// of 0.
		game.deleteSaveData = true;
		Frames (0.3f);
		Assert.Equal ("0", game.keyCountLabel.text);
	}

	[Fact]
	public void OneKeyUnlocksTheFirstMinigameWithOneChime ()
	{
		PlayerPrefs.SetInt ("keyTotal", 1);
		Game ();
		MinigameUnlockmanager unlocks = Add<MinigameUnlockmanager> ("MinigameUnlockmanager");
		// With one key, only the first threshold of 1 is met, and the second needs 3.
		unlocks.unlockThresholds = new int[] { 1, 3 };
		unlocks.minigameTriggers = new GameObject[] { new GameObject ("SledTrigger"), new GameObject ("TriviaTrigger") };
		unlocks.playerLocks = new UISprite[] { Add<UISprite> ("Lock0"), Add<UISprite> ("Lock1") };
		unlocks.minimapLock = new UISprite[] { Add<UISprite> ("MapLock0"), Add<UISprite> ("MapLock1") };
		UITexture celebration = unlocks.celebrationTexttexture = Add<UITexture> ("Celebration");
		celebration.alpha = 0f;
		unlocks.scaleTweenerScript = celebration.gameObject.AddComponent<TweenScale> ();
		AudioSource music = unlocks.loopedMusicPrefab = Add<AudioSource> ("Music");
		unlocks.textDisplayTime = 2f;
		unlocks.alphaTransitionTime = 5f;
		Frames (1f);
		Assert.True (unlocks.minigameTriggers [0].activeSelf);
		Assert.False (unlocks.minigameTriggers [1].activeSelf);
		Assert.Equal ("Lock_icon_Unlocked", unlocks.playerLocks [0].spriteName);
		Assert.Equal ("Lock_icon_Unlocked", unlocks.minimapLock [0].spriteName);
		// The lock that is still closed keeps its empty sprite name.
		Assert.Equal (string.Empty, unlocks.playerLocks [1].spriteName);
		Assert.True (game.audioController.SFX_UnlockChime.isPlaying);
		// One second in, the celebration text is near full alpha and the looped music is muted.
		Assert.True (celebration.alpha > 0.9f && music.volume == 0f);
		Frames (3f);
		// Three seconds later the text has faded and the music is back at volume 1.
		Assert.True (celebration.alpha < 0.1f && music.volume == 1f);
		// Stops the chime by hand so that a second CheckForUnlockedMinigames can show it does not
		// sound again for an unlock already made.
		game.audioController.SFX_UnlockChime.isPlaying = false;
		unlocks.CheckForUnlockedMinigames ();
		Assert.False (game.audioController.SFX_UnlockChime.isPlaying);
	}

	[Fact]
	public void TheLastRespawnPointReachedIsTheFoundOne ()
	{
		Game ();
		RespawnCylinder first = Add<RespawnCylinder> ("RespawnCylinder"), second = Add<RespawnCylinder> ("RespawnCylinder");
		first.gameObject.tag = second.gameObject.tag = "Respawns";
		Frames (0.1f);
		// Both cylinders share a name and the Respawns tag. Only the one entered last ends up
		// named FoundRespawnCylinder.
		Enter (first, lenzo);
		Enter (second, lenzo);
		Assert.Equal ("RespawnCylinder", first.gameObject.name);
		Assert.Equal ("FoundRespawnCylinder", second.gameObject.name);
	}

	[Fact]
	public void ScenesChangeOnReleaseKeyPressAndTreeCollision ()
	{
		ChangeScenebutton button = Add<ChangeScenebutton> ("PlayButton");
		button.LevelName = "Level1";
		// Pressing down does not load. Only the release with false loads LevelName.
		button.gameObject.SendMessage ("OnPress", true);
		Assert.Equal (string.Empty, Application.loadedLevelName);
		button.gameObject.SendMessage ("OnPress", false);
		Assert.Equal ("Level1", Application.loadedLevelName);
		Add<scenechangeKeyPress> ("AnyKey").sceneName = "Level2";
		Frames (0.1f);
		Assert.Equal ("Level1", Application.loadedLevelName);
		// Setting any key held for one frame loads sceneName.
		Input.SetKey (KeyCode.A, true);
		Engine.Frame (0.02f);
		Assert.Equal ("Level2", Application.loadedLevelName);
		// A collision from an object named Lenzo_GO loads ChristmasScene.
		Hit (Add<Tree> ("Tree"), new GameObject ("Lenzo_GO"));
		Assert.Equal ("ChristmasScene", Application.loadedLevelName);
	}
}
