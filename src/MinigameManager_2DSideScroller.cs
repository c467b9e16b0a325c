using UnityEngine;

/// <summary>
/// Inherits the prompt and exit delegates from minigameBase. Its own empty Start hides the base
/// Start, so SetDelegates does not run for this class.
/// </summary>
public class MinigameManager_2DSideScroller : minigameBase {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
