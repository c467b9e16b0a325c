/*
 * Checks that a key hit by Lenzo adds to the saved total and label, plays its sound, emits 30
 * sparks and is gone after flying for five seconds.
 */
using UnityEngine;
using Xunit;

public class KeyTests : GameTest
{
	[Fact]
	public void LenzoCollectsAKeyThatFliesToTheIcon ()
	{
		Game ();
		KeyCollectible key = Key (1);
		Frames (0.3f);
		Hit (key, lenzo);
		Frames (5f);
		Assert.Equal (1, PlayerPrefs.GetInt ("keyTotal"));
		Assert.Equal ("1", GameObject.Find ("KeyCountLabel").GetComponent<UILabel> ().text);
		Assert.True (game.audioController.SFX_KeyCollectionSound.isPlaying);
		Assert.Equal (30, game.sparkParticle.particleCount);
		Assert.True (key == null);
	}
}
