/*
 * Holds the list of trivia entries that each QuestionanswerManager indexes into.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TriviaManager : MonoBehaviour {

public List<QuestionAnswerDataSet> triviaData;
	// Use this for initialization
	void Start () {
	}
	
}
