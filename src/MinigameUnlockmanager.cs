/*
 * Unlocks minigames from the saved key total. Start caches the celebration tween's starting scale,
 * then compares PlayerPrefs "keyTotal" with each threshold. It turns the matching trigger and lock
 * icons on or off. A level unlocked for the first time plays a chime, shows a celebration and
 * saves a flag so it happens only once. Update then fades the celebration texture in while muting
 * the looped music, and after textDisplayTime fades it out and restores the volume.
 */
using UnityEngine;

public class MinigameUnlockmanager : MonoBehaviour {

	public GameObject[] minigameTriggers = new GameObject[5];
	public int[] unlockThresholds = new int[5];
	
	public UISprite[] playerLocks = new UISprite[5];
	public UISprite[] minimapLock  = new UISprite[5];
	
	
	public GameObject levelObjectiveTextGO;
	
	public float textDisplayTime; 
	public float alphaTransitionTime;
	private float startTime;
	
	public UITexture celebrationTexttexture;	
	
	
	public TweenScale scaleTweenerScript;

 public Vector3 startingScale = new Vector3(0,0,0);
	
	
	string levelUnlockKey = "levelKey";
	public bool ShowUnlockPrompt = false;
	public AudioSource loopedMusicPrefab;
	
	// Use this for initialization
	void Start () {
		GetScale();
		// On a first run there is no saved total, so it is created as 0 and the check is skipped.
		// Triggers keep whatever active state the scene gave them.
		if(PlayerPrefs.HasKey("keyTotal")){
			CheckForUnlockedMinigames();
		}
		else{
		PlayerPrefs.SetInt("keyTotal",0);}
	
	
	}
	
	// Update is called once per frame
	void Update () {
	// Example: with textDisplayTime 3 and the unlock at time 10, alpha eases toward 1 from 10 to
	// 13. Lerp with alphaTransitionTime*deltaTime moves a fraction of the remaining gap each
	// frame, so alpha approaches 1 without a fixed finish time.
	if (ShowUnlockPrompt && Time.time -  startTime < textDisplayTime ) {
			celebrationTexttexture.alpha = Mathf.Lerp( celebrationTexttexture.alpha, 1, alphaTransitionTime * Time.deltaTime);
			loopedMusicPrefab.volume = 0;
		} 
		else {
			if (ShowUnlockPrompt) { ShowUnlockPrompt = false; }
			// This runs on every frame outside the celebration, so the music volume is forced back
			// to 1 each frame.
			loopedMusicPrefab.volume = 1;
			celebrationTexttexture.alpha = Mathf.Lerp( celebrationTexttexture.alpha, 0, alphaTransitionTime * Time.deltaTime);
			
		}
	
	}
	public void CheckForUnlockedMinigames() {
	int playerKeyAmount = PlayerPrefs.GetInt("keyTotal",0);
		
			
		// The four arrays are read with the same index, so minigameTriggers, playerLocks and
		// minimapLock need at least as many entries as unlockThresholds.
		for(int i = 0; i < unlockThresholds.Length; i++) {
			if (playerKeyAmount >= unlockThresholds[i] ) {
			
				// The saved "levelKey"+i flag is what stops the jingle from replaying on later
				// loads. The icons are still set to unlocked every time.
				if (!PlayerPrefs.HasKey(levelUnlockKey + i.ToString())) {
					PlayLevelUnlockJingle(i);
				}
				else {
				Debug.Log("alsready has key" + i.ToString());}
				
				minigameTriggers[i].SetActive(true);
				minimapLock[i].spriteName = "Lock_icon_Unlocked";
				playerLocks[i].spriteName = "Lock_icon_Unlocked";
			} else {
				minigameTriggers[i].SetActive(false);
			}
		}
	
	}
	
	void PlayLevelUnlockJingle(int unlockedLevelnum) {
	if (levelObjectiveTextGO != null) {
      levelObjectiveTextGO.gameObject.SetActive(false);
       }
		GameController.instance.audioController.SFX_PlayLevelUnlockChime();
		//SFX jingle
	scaleTweenerScript.gameObject.transform.localScale = new Vector3(startingScale.x,startingScale.y,startingScale.z);
		startTime = Time.time;
		ShowUnlockPrompt = true;
		
		PlayerPrefs.SetString(levelUnlockKey + unlockedLevelnum.ToString(), "Unlocked");
		
	}
	void GetScale() {
	startingScale.x = scaleTweenerScript.from.x;
	startingScale.y = scaleTweenerScript.from.y;
	startingScale.z = scaleTweenerScript.from.z;
	}
}
