using UnityEngine;

public class KeyCollectible : MonoBehaviour
{
	
	public enum candytype
	{
		None,
		GummiBears,
		Peppermints,
		CandyCorn
	}
	
	public int IDNum;
	
	public GameObject yellowPlaceHolderSphere;
	
	public GameObject candyCollectedParticle;
	
	public candytype currentCandyType;
	
	public bool collected;
	
	public Vector3 translationTargetPosition;
	
	public GameObject[] candyGameObjects = new GameObject[0];
	
	// Use this for initialization
	void Start ()
	{
		
		if (GameController.instance != null) {
			// Counts every key in the level, collected or not, so the level total includes already
			// saved keys.
			GameController.instance.IncrementLevelCandyCount ();
		}
		
		//check saved data to see if this key element has been collected
		//if true, deactivate this gameobject, if false, randomly instantiate a gameobject from a list
		if (IDNum != 0 && PlayerPrefs.HasKey ("keyID" + IDNum)) {
			gameObject.SetActive (false);
		} else {
			if (IDNum == 0) {
				Debug.LogWarning ("Candy ID = 0 , CHANGE!!!!!!!!!!");
			}
			
			if (yellowPlaceHolderSphere != null) {
				yellowPlaceHolderSphere.gameObject.SetActive (false);
			}
			// Throws when candyGameObjects is empty.
			int i = Random.Range (0, candyGameObjects.Length);
			
			GameObject go = Instantiate (candyGameObjects [i], gameObject.transform.position, Quaternion.identity) as GameObject;
			
			go.transform.parent = this.gameObject.transform;
			go.transform.localScale = new Vector3 (1f, 1f, 1f);
		}
		
		
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (collected) {
			Debug.Log ("Vector distance = " + Vector3.Distance (transform.position, translationTargetPosition));
			// The 2-unit radius finishes collection before the eased move, which slows as it
			// nears, would reach the target.
			if (Vector3.Distance (transform.position, translationTargetPosition) <= 2f) {
				
				
				GameController.instance.audioController.SFX_PlayKeyCollectionSound ();
				GameController.instance.IncrementKeyCount ();
				
				GameController.instance.sparkParticle.Emit (30);
				
				//perform this check to see if level unlocks exist (only in Christmas scene first demo version)
				if (Application.loadedLevelName == "ChristmasScene") {
					GameController.instance.levelUnlockManager.CheckForUnlockedMinigames ();
				}
				
				Destroy (gameObject);
				
			} else {
				
				
				// Moves about twice deltaTime of the remaining distance per frame, e.g. at 60 fps
				// roughly 3% of the gap.
				float x = Mathf.Lerp (transform.position.x, translationTargetPosition.x, 2 * Time.deltaTime);
				float y = Mathf.Lerp (transform.position.y, translationTargetPosition.y, 2 * Time.deltaTime);
				float z = Mathf.Lerp (transform.position.z, translationTargetPosition.z, 2 * Time.deltaTime);
				
				transform.position = new Vector3 (x, y, z);
				
			}
			
			
		
		}
	}
	

	
	void OnCollisionEnter (Collision other)
	{
		//check for player only collisions
		
		Debug.Log ("other gameobject name = " + other.gameObject.name);
		if (other.gameObject.name == "Lenzo_GO" || other.gameObject.name == "Lenzo_GO_SideScrolling" || other.gameObject.name == "CC_frameFloor") {
			
			if (GameController.instance != null) {
				//save collectible data 
				PlayerPrefs.SetString ("keyID" + IDNum.ToString (), "collected");
				
				
			}
			PlayerPrefs.Save ();
			
			
			CalculateCameraPosition ();
			
		}
	}
	
	void CalculateCameraPosition ()
	{
		//set key position to target icon position
		translationTargetPosition = GameController.instance.keyIconPosition.position;
		
		collected = true;
		
		
	}
	
	void OnDestroy ()
	{
		
	}
}
