using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class GameController : MonoBehaviour
{
	//static variable for access
	[HideInInspector]
	public static GameController instance = null;
	
	public bool deleteSaveData;
	
	[HideInInspector]
	public GameObject ArenaExitTrigger;
	
	[HideInInspector]
	public Camera UICamera;
	[HideInInspector]
	public Camera GameCamera;
	
	public Transform keyIconPosition;
	
	//	candy
	[HideInInspector]
	public int numberOfCandiesTotal;
	[HideInInspector]
	public UILabel keyCountLabel;
	[HideInInspector]
	public int PlayerKeyCount;
	[HideInInspector]
	public GameObject keyCountLabelGO;
	
	
	
	//timmer
	[HideInInspector]
	public GameObject timergameObject;
	[HideInInspector]
	public UILabel timerTextLabel;
	[HideInInspector]
	public int minutes;
	[HideInInspector]
	public int seconds;
	
	[HideInInspector]
	public bool showCandyCount;
	[HideInInspector]
	public bool showHealthCount;
	
	
	
	//PauseGame
	[HideInInspector]
	public bool GamePaused;
	[HideInInspector]
	public GameObject pauseTitleLabel;
	
	[HideInInspector]
	public GameObject LenzoCostumeHeadIcon;
	
	public bool pauseDelay;
	
	public AudioController audioController;
	
	public float timeSincepauseStarted;
	
	//level management
	public GameObject nextLevelPortal;
	
	public GameObject endOfLevelLabel;
	
	//new Props
	public GameObject LenzoGameObject;
	
	
	//secret secondary level
	public GameObject SecretAreaTrigger;
	
	//for special character unlocking
	
	public GameObject unlockPanel;
	
	
	public GameObject UnlockedCharacterFaceSpriteGO;
	public UISprite
		unlockedCharacterFaceUISprite;
	
	public GameObject unlockedCharacterLabeltextGO;
	public UILabel
		unlockedCharacterLabeltext;
	
	public string NotFoundRespawnsName = "RespawnCylinder";
	
	public string FoundRespawnsName = "FoundRespawnCylinder";
	
	public GameObject[] respawnObjectCollection  = new GameObject[0];
	
	public RespawnCylinder[] respawnClassCollection = new RespawnCylinder[0];
	
	//all enemies in the current scene
	[HideInInspector]
	public List<EnemyAI> snowBallerList = new List<EnemyAI> ();
	
	[HideInInspector]
	public string[] LenzoPicNames = new string[0];
	
	public bool ShowUnlockPanel;
	
	public float timeToDisplayUnlockPanel;
	
	public float startingX;
	public float endingX;
	
	public float timeToMove;
	
	public bool load;
	
	public bool level1;
	public bool level2;
	
	public bool level3;
	
	public bool sideScrollingLevel;
	
	[HideInInspector]
	public string nameOfLastLevelLoaded = string.Empty;
	public int[] unlokableCharsForThisLevel = new int[2];
	
	public ParticleEmitter sparkParticle;
	
	
	public MinigameUnlockmanager levelUnlockManager;
	
	//In-Game UI for Enemies in Side Scroller
	public UILabel enemyCountLabel;
	
	void Awake ()
	{
		// The first controller to wake becomes the shared instance; later ones leave it as is.
		if (instance == null) {
			instance = this;
		} 
		
	}
	
	void Start ()
	{
		if (deleteSaveData) {
			// Wipes every saved key, costume and count before anything below reads them.
			PlayerPrefs.DeleteAll ();
		}
		
		//temporary for continuation of level test
		if (ArenaExitTrigger != null) {
			ArenaExitTrigger.SetActive (false);
		}
		
		
		//get saved count data
		if (Application.loadedLevelName == "Level1" && PlayerPrefs.HasKey ("Level1CandyCount")) {
			PlayerKeyCount = PlayerPrefs.GetInt ("Level1CandyCount");
		} else if (Application.loadedLevelName == "Level2" && PlayerPrefs.HasKey ("Level2CandyCount")) {
			PlayerKeyCount = PlayerPrefs.GetInt ("Level2CandyCount");
		} else if (Application.loadedLevelName == "Level3" && PlayerPrefs.HasKey ("Level3CandyCount")) {
			PlayerKeyCount = PlayerPrefs.GetInt ("Level3CandyCount");
		}
		
		endOfLevelLabel = GameObject.Find ("CollectedAllCandyLabel");
		if (endOfLevelLabel != null) {
			endOfLevelLabel.SetActive (false);
		}
		
		keyCountLabelGO = GameObject.Find ("KeyCountLabel");
		if (keyCountLabelGO != null) {
			keyCountLabel = keyCountLabelGO.GetComponent ("UILabel")as UILabel;
		}
		
		// The label is refreshed after 0.2 s as well as at the end of Start.
		StartCoroutine (wait ());
		
		
		SetUpSpawnPoints ();
		
		LenzoCostumeHeadIcon = GameObject.Find ("LenzoFaceSprite");
		if (LenzoCostumeHeadIcon != null) {
			LenzoCostumeHeadIcon.SetActive (false);
		}
		
		ShowPauseLabel (false);
		nextLevelPortal = GameObject.Find ("NextLevelPortal");
		if (nextLevelPortal != null) {
			nextLevelPortal.SetActive (false);
		}
		
		if (load) {
		}
		
		if (level2) {
			CheckIfVisitedLevelTwo ();
		}
		if (level3) {
			CheckIfVisitedLevelThree ();
			
		}
		if (level2 || level3) {
			GetUnlockPanelObjects ();
			EvaluateUnlockedCharacters ();
		}
		if (!sideScrollingLevel) {
		}
		
		// Throws if no object named KeyTransform is in the scene, which skips SetInitialKeyCount.
		keyIconPosition = GameObject.Find ("KeyTransform").transform;
		
		SetInitialKeyCount ();
	}
	
	IEnumerator DelayAssignCandycount ()
	{
		yield return new WaitForSeconds (0.2f);
	}
	
	void SetUpSpawnPoints ()
	{
		respawnObjectCollection = GameObject.FindGameObjectsWithTag ("Respawns");
		respawnClassCollection = new RespawnCylinder[respawnObjectCollection.Length];
		
		for (int i = 0; i < respawnObjectCollection.Length; i++) {
			respawnClassCollection [i] = respawnObjectCollection [i].GetComponent ("RespawnCylinder") as RespawnCylinder;
		}
	}
	
	public void ResetSpawnpoints ()
	{
		for (int i = 0; i < respawnClassCollection.Length; i++) {
			// Every entry must be a found RespawnCylinder; a tagged object without that component
			// gives a null here.
			respawnClassCollection [i].SetSpawnAsIncactive ();
		}
	}
	
	void Update ()
	{
		
		//check for collected candies 
		if (numberOfCandiesTotal - (PlayerKeyCount) <= 0) {
			if (nextLevelPortal != null) {
				nextLevelPortal.SetActive (true);
				// Needs endOfLevelLabel whenever the portal exists; the label being shown is what
				// stops this repeating each frame.
				if (!endOfLevelLabel.activeSelf) {
					UpdatePlayerNextLevelIsAvailable ();
				}
			}
		}
		
		//slide the costume unlock panel in while it shows, and back out after
		if (unlockPanel != null) {
			float panelTargetX = ShowUnlockPanel ? endingX : startingX;
			unlockPanel.transform.localPosition = new Vector3 (Mathf.Lerp (unlockPanel.transform.localPosition.x, panelTargetX, timeToMove * Time.deltaTime), unlockPanel.transform.localPosition.y, unlockPanel.transform.localPosition.z);
		}
		
	}
	
	void UpdateScoreLabel ()
	{
		if (keyCountLabel != null) {
			keyCountLabel.text = PlayerKeyCount.ToString ();
		}
	} 
	
	IEnumerator wait ()
	{
		yield return new WaitForSeconds (0.2f);
		UpdateScoreLabel ();
	}
	
	public void StartClock ()
	{
		StartCoroutine (RunClock ());
	}
	
	/// <summary>
	/// Counts down one second per run and restarts itself until the clock reaches 0:00, e.g. 1:00
	/// goes to 0:59.
	/// </summary>
	IEnumerator RunClock ()
	{
		yield return new WaitForSeconds (1);
		seconds = seconds - 1;
		if (seconds < 0) {
			seconds = (59);
			minutes = (minutes - 1);
			UpdateClock (minutes, seconds);
		} else {
			UpdateClock (minutes, seconds);
		}
		
		if (minutes < 1 && seconds <= 0) {
			//times up do something
			Debug.Log ("Time Is Up");
		} else {
			StartCoroutine ("RunClock");
		}
		
	}
	
	public void UpdateClock (int Minutes, int Seconds)
	{
		
		if (Seconds < 10) {
			// Seconds under ten get a leading zero, so 2 and 5 show as 2:05.
			timerTextLabel.text = Minutes.ToString () + ":0" + Seconds.ToString ();
		} else {
			timerTextLabel.text = Minutes.ToString () + ":" + Seconds.ToString ();
		}
		
	}
	
	public void PauseGame ()
	{
		if (GamePaused) {
			//hide pause menu
			GamePaused = false;
			ShowPauseLabel (GamePaused);
			
			if (LenzoCostumeHeadIcon != null) {
				LenzoCostumeHeadIcon.SetActive (GamePaused);
			}
			
			// Resume returns time to full speed and physics to its default step.
			Time.fixedDeltaTime = 0.02f;
			Time.timeScale = 1f;
			
			
		} else {
			//show pause menu
			GamePaused = true;
			ShowPauseLabel (GamePaused);
			if (LenzoCostumeHeadIcon != null) {
				LenzoCostumeHeadIcon.SetActive (GamePaused);
			}
			
			// Pause slows time to a hundredth instead of stopping it, so coroutines and physics
			// still advance slowly.
			Time.fixedDeltaTime = 0.01f;
			Time.timeScale = 0.01f;
			
			
		}
	}
	
	void ShowPauseLabel (bool isPaused)
	{
		if (pauseTitleLabel != null) {
			pauseTitleLabel.SetActive (isPaused);
		}
	}
	
	IEnumerator DelayPause ()
	{
		pauseDelay = true;
		yield return new WaitForSeconds (0.3f);
		pauseDelay = false;
	}
	
	public void IncrementLevelCandyCount ()
	{
		numberOfCandiesTotal = numberOfCandiesTotal + 1;
		UpdateScoreLabel ();
	}
	
	public void UpdatePlayerNextLevelIsAvailable ()
	{
		Debug.Log ("NextLevelIsAvailable");
		
		if (endOfLevelLabel != null) {
			endOfLevelLabel.SetActive (true);
		}
	}
	//this method is specifically created to pull game objects from the scene and set their values IF THEY ARE IN a level 
	//then set up their default values based on which scene is loaded
	public void GetUnlockPanelObjects ()
	{
		//unlockPanel, UnlockedCharacterFaceSpriteGO, UnlockedCharacterFaceSprite, unlockedCharacterLabeltextGO, unlockedCharacterLabeltext
		unlockPanel = GameObject.Find ("CharacterUnLockPanel");
		UnlockedCharacterFaceSpriteGO = GameObject.Find ("CharacterUnLock_LenzoImageSprite");
		unlockedCharacterLabeltextGO = GameObject.Find ("CharacterUnLock_textLabel");
		
		// Throws if either named object is missing from the scene.
		unlockedCharacterFaceUISprite = UnlockedCharacterFaceSpriteGO.GetComponent ("UISprite") as UISprite;
		unlockedCharacterLabeltext = unlockedCharacterLabeltextGO.GetComponent ("UILabel")as UILabel;
	}
	
	public void DisplayCharacterUnlockPanel (string DataKey)
	{
		//check name to find the data key to find the character's name
		switch (DataKey) {
		case "UnlockedLenzoCostume1":
			//save the saved data for quick load
			PlayerPrefs.SetString (DataKey, "CostumeCollected");
			
			//sprite
			unlockedCharacterFaceUISprite.spriteName = "LenzoExplorer";
			//label
			unlockedCharacterLabeltext.text = "Unlocked \n Explorer Lenzo";
			break;
		case "UnlockedLenzoCostume2":
			//save the saved data for quick load
			PlayerPrefs.SetString (DataKey, "CostumeCollected");
			
			//sprite
			unlockedCharacterFaceUISprite.spriteName = "LenzoLuchador";
			//label
			unlockedCharacterLabeltext.text = "Unlocked \n Luchador Lenzo";
			break;
		case "UnlockedLenzoCostume3":
			//save the saved data for quick load
			PlayerPrefs.SetString (DataKey, "CostumeCollected");
			
			//sprite
			unlockedCharacterFaceUISprite.spriteName = "LenzoAstronaut";
			//label
			unlockedCharacterLabeltext.text = "Unlocked \n Astronaut Lenzo";
			break;
		case "UnlockedLenzoCostume4":
			//save the saved data for quick load
			PlayerPrefs.SetString (DataKey, "CostumeCollected");
			
			//sprite
			unlockedCharacterFaceUISprite.spriteName = "LenzoZombie";
			//label
			unlockedCharacterLabeltext.text = "Unlocked \n Zombie Lenzo";
			break;
		case "UnlockedLenzoCostume5":
			//save the saved data for quick load
			PlayerPrefs.SetString (DataKey, "CostumeCollected");
			
			//sprite
			unlockedCharacterFaceUISprite.spriteName = "LenzoCop";
			//label
			unlockedCharacterLabeltext.text = "Unlocked \n Officer Lenzo";
			break;
		case "UnlockedLenzoCostume6":
			//save the saved data for quick load
			PlayerPrefs.SetString (DataKey, "CostumeCollected");
			
			//sprite
			unlockedCharacterFaceUISprite.spriteName = "LenzoNinja";
			//label
			unlockedCharacterLabeltext.text = "Unlocked \n Ninja Lenzo";
			break;
		default:
			break;
		}
		
		//animate the whole panel
		RevealPanel ();
		
	}
	
	public void EvaluateUnlockedCharacters ()
	{
		Debug.Log ("evaluating unlocked characters");
		for (int i = 0; i < unlokableCharsForThisLevel.Length; i++) {
			//check to see if there is anything in the string result
			
			if (PlayerPrefs.HasKey ("UnlockedLenzoCostume" + unlokableCharsForThisLevel [i].ToString ())) {
				Debug.Log ("evaluating unlocked characters element" + i.ToString ());
				string resultToCheck = PlayerPrefs.GetString ("UnlockedLenzoCostume" + unlokableCharsForThisLevel [i].ToString ()); 
				
				//check to see if there is no string value for this key
				if (resultToCheck == string.Empty) {
					DisplayCharacterUnlockPanel ("UnlockedLenzoCostume" + unlokableCharsForThisLevel [i].ToString ());
				} 
			}
		}
	}
	
	void RevealPanel ()
	{
		Debug.Log ("Revealing Unlock Panel");
		StartCoroutine ("RevealUnlockPanel");
	}

	
	IEnumerator RevealUnlockPanel ()
	{
		Debug.Log ("Showing Reveal Panel");
		ShowUnlockPanel = true;
		audioController.SFX_PlayLenzoUnlockedCostume ();
		yield return new WaitForSeconds (timeToDisplayUnlockPanel);
		ShowUnlockPanel = false;
		
		
	}

	
	void CheckIfVisitedLevelOne ()
	{

	}
	
	void CheckIfVisitedLevelTwo ()
	{
		Debug.Log ("Checking if visited Level 2");
		//if there is data saved, do nothing
		//if not, set a blank string saved for this character and trigger level 2 unlock 
		if (PlayerPrefs.HasKey ("UnlockedLenzoCostume3")) {
			Debug.Log ("visited Level 2 already");
		} else {
			Debug.Log ("didn't visit level 2");
			// An empty value makes costume 3 waiting to be shown by EvaluateUnlockedCharacters.
			PlayerPrefs.SetString ("UnlockedLenzoCostume3", string.Empty);
			PlayerPrefs.Save ();
		}
	}
	
	void CheckIfVisitedLevelThree ()
	{
		Debug.Log ("Checking if visited Level 3");
		//if there is data saved, do nothing
		//if not, set a blank string saved for this character and trigger level 3 unlock 
		if (PlayerPrefs.HasKey ("UnlockedLenzoCostume6")) {
			Debug.Log (" visited Level 3 already");
		} else {
			Debug.Log ("didn't visit level 3");
			// An empty value makes costume 6 waiting to be shown by EvaluateUnlockedCharacters.
			PlayerPrefs.SetString ("UnlockedLenzoCostume6", string.Empty);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// The argument is ignored; the result is the key icon's viewport position on the game camera
	/// turned into a UI camera world point.
	/// </summary>
	public Vector3 TranslateKeyTowardsIcon (Vector3 KeyPosition)
	{	
		//World Camera Translate
		KeyPosition = GameCamera.WorldToViewportPoint (keyIconPosition.transform.position);

		//UI Camera Translate
		KeyPosition = this.UICamera.ViewportToWorldPoint (KeyPosition);
	return KeyPosition;
	}
	
	
	public void SetInitialKeyCount ()
	{
		PlayerKeyCount = PlayerPrefs.GetInt ("keyTotal");
		UpdateScoreLabel ();
	}
	
	public void IncrementKeyCount ()
	{
		// The running total is stored straight away, so keys collected persist across levels and
		// restarts.
		int keyCount = PlayerPrefs.GetInt ("keyTotal");
		keyCount++;
		PlayerPrefs.SetInt ("keyTotal", keyCount);
		
		PlayerKeyCount = PlayerPrefs.GetInt ("keyTotal");
		UpdateScoreLabel ();
	}
	
	public void EvaluateEnemyCount ()
	{
		// The exit opens when the list is empty; a negative count cannot happen with a List.
		if (snowBallerList.Count <= 0) {
			if (ArenaExitTrigger != null) {
				//all enemies killed, open exit
				ArenaExitTrigger.SetActive (true);
			}
		}
		
		RenderEnemyCount ();
	}
	
	public void RenderEnemyCount ()
	{
		enemyCountLabel.text = "Enemies: " + snowBallerList.Count.ToString ();
	}
	
	
	
}
