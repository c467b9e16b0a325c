/*
 * Fills one trivia station from TriviaManager.triviaData at questionAnswerIndex: the label gets
 * the question and up to four buttons get the answers. TriviaButton sends CheckIfAnswerIsCorrect
 * upward after a held press. A right answer opens sectionDoor once; a wrong answer reloads
 * ChristmasScene.
 */
using UnityEngine;

public class QuestionanswerManager : MonoBehaviour {
	public bool answered;
	public TriviaManager triviaMinigameManager;
	public int questionAnswerIndex;
	public TriviaButton[] triviaButtons = new TriviaButton[0];
	public UILabel questionLabel; 
	
	public TrviaDoor sectionDoor;
	
	// Use this for initialization
	void Start () {
	settriviaButtons(questionAnswerIndex);}
	 
	// Update is called once per frame
	void Update () {
	}
	
	void settriviaButtons(int dataSetIndex){
	
	if (questionLabel != null) {
	questionLabel.text = triviaMinigameManager.triviaData[questionAnswerIndex].Questions;
	}
	
	
	// Only indices 0 to 3 receive text, so any fifth or later button keeps its existing label.
	for(int i = 0; i < triviaButtons.Length; i++){
		if (i == 0){
			triviaButtons[i].SetButtonAnswer(triviaMinigameManager.triviaData[questionAnswerIndex].Answer1);
		}
		else if (i == 1){
			triviaButtons[i].SetButtonAnswer(triviaMinigameManager.triviaData[questionAnswerIndex].Answer2);
		}
		else if (i == 2){
			triviaButtons[i].SetButtonAnswer(triviaMinigameManager.triviaData[questionAnswerIndex].Answer3);
		}
		else if (i == 3){
			triviaButtons[i].SetButtonAnswer(triviaMinigameManager.triviaData[questionAnswerIndex].Answer4);
		}
			
		
	}
	
	
	}
	public void CheckIfAnswerIsCorrect(string buttonAnswer){
	if (!answered) {
		// This is plain string equality, which is case-sensitive, so correctAnswer must equal one
		// answer's text character for character.
		if (buttonAnswer == triviaMinigameManager.triviaData[questionAnswerIndex].correctAnswer) {
			Debug.Log("answer  is correct");
			sectionDoor.openDoor();
			answered = true;
		} else {
			
			Application.LoadLevel("ChristmasScene");
			
			Debug.Log("answer  is incorrect");
			}
		}
	}
}
