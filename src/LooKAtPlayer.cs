using UnityEngine;

public class LooKAtPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns this object to face the game camera every frame, so it always shows its front to
		// the view.
		gameObject.transform.LookAt(GameController.instance.GameCamera.gameObject.transform.position);
	
	}
}
