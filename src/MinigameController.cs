using UnityEngine;

/// <summary>
/// Base for minigames; the two delegates route intro and exit calls to UIController's static
/// methods.
/// </summary>
public class minigameBase : MonoBehaviour {

public enum minigameState{
introducingMinigame,
playingminiGame,
exitingMinigame
	}
	public int promptToShow;
public minigameState currentminigameState;
	public delegate void CloseUI();
public delegate void UIInitialize(int promptNumber);
UIInitialize initalPromptCall;
CloseUI MinigameEnd;
	
	
	// Use this for initialization
	void Start () {
	SetDelegates();
	}
	
	// Update is called once per frame
	void Update () {
		}
	
	public virtual void InitMinigame() {
	
	// Throws if SetDelegates has not run yet; a subclass with its own Start must call it.
	initalPromptCall(promptToShow);
	}
	
	 public virtual void CloseMinigame() {
	MinigameEnd();
	}
	
	public void SetDelegates(){
		initalPromptCall = UIController.ShowMinigamePrompt;
		MinigameEnd = UIController.ExitMinigame;
			
		
	}
}
