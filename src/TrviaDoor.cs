/*
 * A door that slides up once opened. Start records the closed position and sets the target as y
 * plus doorOpenIncrement. After openDoor, Update eases y toward that target while x and z stay at
 * their closed values.
 */
using UnityEngine;

public class TrviaDoor : MonoBehaviour {
	
	bool unlockedDoor;
	
	public float doorOpenIncrement;
	Vector3 closedDoorPosition;
	public float doorOpenSpeed;
	
	float openDoorYposition;
	
	// Use this for initialization
	void Start () {
		closedDoorPosition = gameObject.transform.localPosition;
		openDoorYposition = closedDoorPosition.y + doorOpenIncrement;
	}
	
	// Update is called once per frame
	void Update () {
	if (unlockedDoor) {
		// Example: with doorOpenSpeed 2 at dt 0.02, each frame covers 4% of the remaining
		// distance, so the door slows as it nears the top.
		float newy = Mathf.Lerp(gameObject.transform.localPosition.y, openDoorYposition, doorOpenSpeed * Time.deltaTime);
		gameObject.transform.localPosition = new Vector3(closedDoorPosition.x, newy, closedDoorPosition.z) ;
		}
	}
	
	public void openDoor() {
	unlockedDoor = true;
	
	}
}
