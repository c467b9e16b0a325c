using UnityEngine;

/// <summary>
/// The hub's UI: shows the prompt panel of a minigame and hides them all when it ends.
/// </summary>
public class UIController : MonoBehaviour
{
	//static variable for access
	public static UIController instance = null;
	
	public GameObject[] minigamePrompts = new GameObject[0];
	
	void Awake ()
	{
		if (instance == null) {
			instance = this;
		}
	}
	
	public static void ShowMinigamePrompt (int promptNumber)
	{
		for (int i = 0; i < instance.minigamePrompts.Length; i++) {
			instance.minigamePrompts [i].SetActive (i == promptNumber);
		}
	}
	
	public static void ExitMinigame ()
	{
		for (int i = 0; i < instance.minigamePrompts.Length; i++) {
			instance.minigamePrompts [i].SetActive (false);
		}
	}
}
