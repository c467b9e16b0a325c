using UnityEngine;
#region ButtonVariables
public class ChangeScenebutton : MonoBehaviour {
	public string LevelName = string.Empty; // This holds the name of the level to load if pressed...
	// Use this for initialization
	void Start () {
	
	}
	
	/////////These methods will allow this button to work on mobile devices/////////
	void OnPress(bool pressed) // Call onPress function
	{
		// The level loads on release, not on press.
		if(pressed) {} // Do Nothing if the button is just pressed
		else
		{
			// What : Load a Level
			Application.LoadLevel(LevelName);
		}
	}
	/////////end of mobile specific methods/////////////////////
	
}
#endregion
