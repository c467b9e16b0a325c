/*
 * A trivia answer pad. When "Lenzo_GO" enters it, the pad turns green and starts a timer; when he
 * leaves, it turns red and the press is cancelled. After more than three seconds held, it sends
 * its answer upward to CheckIfAnswerIsCorrect.
 */
using UnityEngine;

public class TriviaButton : MonoBehaviour {
	public UILabel buttonLabel;
	public string buttonanswer = string.Empty;
	
	public float timeButtonPressed;
	public bool buttonpresed;
	
	public Material buttonSelectedGreen;
	public Material buttonDeselectedRed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Example: entered at 5.0, the message goes on every frame after 8.0 until exit.
	// QuestionanswerManager's answered flag makes repeats after a correct answer do nothing.
	if (buttonpresed && Time.time - timeButtonPressed > 3 ) {
		gameObject.SendMessageUpwards("CheckIfAnswerIsCorrect", buttonanswer);
	
	} 
	} 
	
	public void SetButtonAnswer(string answerText){
	 buttonanswer = answerText;
	buttonLabel.text = answerText;
	}
	
	void OnTriggerEnter(Collider other) {
	
	if(other.gameObject.name =="Lenzo_GO"){
		buttonpresed = true;
		timeButtonPressed = Time.time;
		gameObject.renderer.material.color = buttonSelectedGreen.color;
		}
		
	}
	void OnTriggerExit(Collider other) {
	
	
	if(other.gameObject.name =="Lenzo_GO"){
		buttonpresed = false;
		gameObject.renderer.material.color = buttonDeselectedRed.color;
		}
		
	}
	
}
