/*
 * Holds the scene's music and sound-effect AudioSources, which are set in the Inspector, and gives
 * each sound a public method. Other scripts reach these methods through
 * GameController.instance.audioController. Each method only calls Play on its source, and some
 * first check that a clip or the source itself is assigned.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {
	
	public AudioSource mainMenuthemeAudiosource;
	public AudioSource level1MusicAudiosource;
	public AudioSource level2MusicAudiosource;
	public AudioSource level3MusicAudiosource;
	
	public AudioSource attackAudioSource;
	public AudioSource lenzoHurtAudioSource;
	public AudioSource SFX_EatingCandy;
	public AudioSource SFX_LenzoDrop;
	public AudioSource SFX_UnlockNotification;
	public AudioSource SFX_LenzoDiedLaugh;
	public AudioSource SFX_KeyCollectionSound;
	public AudioSource SFX_SnowballHit;
	public AudioSource SFX_UnlockChime;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	public void Music_PlayMainMenuMusictheme(){
	mainMenuthemeAudiosource.Play();
	}
	
	
	public void Music_PlayLevel1Musictheme(){
	level1MusicAudiosource.Play();
	}
	
	public void Music_PlayLevel2Musictheme(){
	level2MusicAudiosource.Play();
	}
	
	public void Music_PlayLevel3Musictheme(){
	level3MusicAudiosource.Play();
	}
	
	
	public void SFX_PlayLenzoHitsEnemy(){
	attackAudioSource.Play();
	}
	
	public void SFX_PlayEnemyHitsLenzo(){
	lenzoHurtAudioSource.Play();
	}
	
	/// <summary>
	/// This forwards to SFX_PlayCandyEaten, so both method names play the same eating sound and
	/// share its clip check.
	/// </summary>
	public void SFX_PlayLenzoCollectedCandy(){
	SFX_PlayCandyEaten();
	}
	public void SFX_PlayLenzoUnlockedCostume() {
		// If the source has no clip, nothing plays and no error is raised. The died-laugh, candy
		// and drop sounds follow the same pattern.
		if (SFX_UnlockNotification.clip != null) {
			SFX_UnlockNotification.Play();
		}
	}	
	public void SFX_PlayLenzoDiedLaugh() {
		if (SFX_LenzoDiedLaugh.clip != null) {
			SFX_LenzoDiedLaugh.Play();
		}
	}
	public void SFX_PlayCandyEaten() {
		if (SFX_EatingCandy.clip != null) {
			SFX_EatingCandy.Play();
		}
	}
	
	public void SFX_PlayLenzoDrop(){
	if (SFX_LenzoDrop.clip != null) {
			SFX_LenzoDrop.Play();
		}
	}
	
	public void SFX_PlayKeyCollectionSound(){
	// This has no clip or source check, so the source must be assigned in the Inspector before
	// this is called.
	SFX_KeyCollectionSound.Play();
	}
	
	public void SFX_PlaySnowballHitSound(){
	SFX_SnowballHit.Play();
	}
	
	public void SFX_PlayLevelUnlockChime() {
		// This tests the AudioSource reference itself, not its clip, so an assigned source with no
		// clip still reaches Play.
		if (SFX_UnlockChime != null) {
			SFX_UnlockChime.Play();
		}
	}
}
