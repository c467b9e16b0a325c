using UnityEngine;

public class scenechangeKeyPress : MonoBehaviour {
	public string sceneName = string.Empty;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any key or button loads the scene named in sceneName, on the first frame it is pressed.
		if (Input.anyKeyDown) {
            Application.LoadLevel(sceneName);
        }
	}
}
