/*
 * Small checks of single components working together. AudioController methods each play exactly
 * one source. A sled ride moves the camera and parents Lenzo to the sled. The side-scroller
 * minigame shows and hides its UI prompt.
 */
using UnityEngine;
using Xunit;

public class SmallJoinTests : GameTest
{
	[Theory]
	[InlineData ("Music_PlayMainMenuMusictheme", "mainMenuthemeAudiosource")]
	[InlineData ("Music_PlayLevel1Musictheme", "level1MusicAudiosource")]
	[InlineData ("Music_PlayLevel2Musictheme", "level2MusicAudiosource")]
	[InlineData ("Music_PlayLevel3Musictheme", "level3MusicAudiosource")]
	[InlineData ("SFX_PlayLenzoHitsEnemy", "attackAudioSource")]
	[InlineData ("SFX_PlayEnemyHitsLenzo", "lenzoHurtAudioSource")]
	[InlineData ("SFX_PlayLenzoCollectedCandy", "SFX_EatingCandy")]
	public void TheAudioControllerPlaysTheSourceAskedFor (string method, string source)
	{
		Game ();
		// Calls the method by name, then walks every public field so that only the named source
		// may be playing.
		typeof(AudioController).GetMethod (method).Invoke (game.audioController, null);
		foreach (System.Reflection.FieldInfo field in typeof(AudioController).GetFields ()) {
			Assert.Equal (field.Name == source, ((AudioSource)field.GetValue (game.audioController)).isPlaying);
		}
	}

	[Fact]
	public void ASledRide ()
	{
		Game ();
		Transform view = game.GameCamera.transform;
		view.localPosition = new Vector3 (0f, 5f, -10f);
		// The game camera starts at y = 5. Boarding moves it to the sled view y = 2, and leaving
		// moves it back to 5.
		view.gameObject.AddComponent<LenzoCameraGO> ().sledViewPosition = new Vector3 (0f, 2f, -4f);
		lenzo.AddComponent<Rigidbody> ();
		Sled sled = Add<Sled> ("Sled");
		sled.sledObject = new GameObject ("SledModel");
		sled.movementSpeed = 4f;
		// The sled starts at z = 10 and should move forward past that within one second.
		sled.z = 10f;
		Frames (0.1f);
		Enter (sled, lenzo);
		Assert.Equal (2f, view.localPosition.y);
		Frames (1f);
		Assert.True (sled.transform.position.z > 10f);
		Assert.Equal (sled.transform, lenzo.transform.parent);
		Input.SetKey (KeyCode.LeftArrow, true);
		Frames (1f);
		// At movementSpeed 4, one second of left arrow moves the sled to about x = -4.
		Assert.InRange (sled.transform.position.x, -4.1f, -3.9f);
		Input.SetKey (KeyCode.LeftArrow, false);
		Input.SetAxis ("PC360_LeftStick_Horizontal", 1f);
		Frames (1f);
		// A stick axis of 1 for one second brings it back near x = 0.
		Assert.InRange (sled.transform.position.x, -0.1f, 0.1f);
		// A trigger from Cube_bottom ends the ride, unparents Lenzo and restores the camera.
		Enter (sled, new GameObject ("Cube_bottom"));
		Assert.Null (lenzo.transform.parent);
		Assert.Equal (5f, view.localPosition.y);
		Enter (sled, lenzo);
		Vector3 stopped = sled.transform.position;
		Frames (1f);
		// Entering the sled again after the ride leaves it standing still.
		Assert.Equal (stopped, sled.transform.position);
	}

	[Fact]
	public void TheSideScrollerShowsAndHidesItsPrompt ()
	{
		UIController ui = Add<UIController> ("UIRoot");
		ui.minigamePrompts = new GameObject[] { new GameObject ("Prompt0"), new GameObject ("Prompt1") };
		MinigameManager_2DSideScroller minigame = Add<MinigameManager_2DSideScroller> ("SideScroller");
		// Only prompt index 1 may be shown by InitMinigame, and CloseMinigame hides it again.
		minigame.promptToShow = 1;
		Frames (0.1f);
		minigame.InitMinigame ();
		Assert.False (ui.minigamePrompts [0].activeSelf);
		Assert.True (ui.minigamePrompts [1].activeSelf);
		minigame.CloseMinigame ();
		Assert.False (ui.minigamePrompts [1].activeSelf);
	}
}
