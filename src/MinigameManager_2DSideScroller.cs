using UnityEngine;

/// <summary>
/// Inherits the prompt and exit delegates from minigameBase. Its own Start hides the base Start, so
/// it sets the delegates itself.
/// </summary>
public class MinigameManager_2DSideScroller : minigameBase {

	// Use this for initialization
	void Start () {
	SetDelegates();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
