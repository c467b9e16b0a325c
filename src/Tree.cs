/*
 * Reloads ChristmasScene on any collision with the tree; the colliding object is not checked.
 */
using UnityEngine;

public class Tree : MonoBehaviour {
	string sceneName = "ChristmasScene";
	void OnCollisionEnter(Collision other) {

    Application.LoadLevel(sceneName);
			
			
	}
}
