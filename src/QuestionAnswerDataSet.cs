/*
 * One serializable trivia entry: the question, four answer texts, and correctAnswer, which a
 * chosen answer must match exactly.
 */
using UnityEngine;

[System.Serializable]
public class QuestionAnswerDataSet   {
public string Questions="Question?";
public string Answer1 ="Answer1";
public string Answer2 ="Answer2";
public string Answer3 ="Answer3";
public string Answer4 ="Answer4";

public string correctAnswer = "Correct Answer";

	// Use this for initialization
	void Start () {
	
	}
	
	
}
