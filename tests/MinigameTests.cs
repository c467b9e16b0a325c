/*
 * Covers minigame pieces. Player and enemy snowballs fly and enemy snowballs explode. The candy
 * dispenser drops candies that are caught or lost. Trivia buttons count an answer only after Lenzo
 * stands on them for three seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MinigameTests : GameTest
{
	[Fact]
	public void SnowballsFlyAlongTheirFacingAndTheEnemysExplodesOnAHit ()
	{
		Game ();
		snowball ball = Add<snowball> ("Ball");
		enemySnowball enemyBall = Add<enemySnowball> ("EnemyBall");
		// At speed 25, 0.04 seconds moves each ball 1 unit along its facing. A yaw of 90 degrees
		// points that facing along +x.
		ball.snowballFlightSpeed = enemyBall.snowballFlightSpeed = 25f;
		ball.transform.localEulerAngles = enemyBall.transform.localEulerAngles = new Vector3 (0f, 90f, 0f);
		GameObject puff = new GameObject ("Puff");
		puff.tag = "Puff";
		enemyBall.snowballCollisionParticle = Engine.Prefab (puff);
		Frames (0.04f);
		// Both balls rename themselves during their first frames.
		Assert.Equal ("SnowBall", ball.gameObject.name);
		Assert.Equal ("EnemySnowBall", enemyBall.gameObject.name);
		Assert.InRange (ball.transform.position.x, 0.99f, 1.01f);
		Assert.InRange (enemyBall.transform.position.x, 0.99f, 1.01f);
		// A single 0.04-second frame adds another unit, bringing the ball to x = 2.
		Engine.Frame (0.04f);
		Assert.InRange (ball.transform.position.x, 1.99f, 2.01f);
		GameObject wall = new GameObject ("Wall");
		Hit (enemyBall, wall);
		Engine.Frame (0.02f);
		// The enemy ball destroys itself on any collision but leaves the wall alone.
		Assert.True (enemyBall == null && wall != null);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Puff"));
		// A wall hit leaves one puff and does not play the hit sound.
		Assert.False (game.audioController.SFX_SnowballHit.isPlaying);
		enemyBall = Add<enemySnowball> ("EnemyBall");
		enemyBall.snowballCollisionParticle = puff;
		GameObject player = new GameObject ("Lenzo_GO");
		player.tag = "Lenzo_GO";
		// Hitting an object tagged Lenzo_GO plays the hit sound and makes a second puff at once,
		// with no frame in between.
		Hit (enemyBall, player);
		Assert.True (game.audioController.SFX_SnowballHit.isPlaying);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Puff").Length);
	}

	[Fact]
	public void TheDispenserDropsCandiesThatAreCaughtOrLost ()
	{
		CandyCollecterController collecter = Add<CandyCollecterController> ("CandyCollecter");
		collecter.frownFaces = new GameObject[] { new GameObject ("Frown1"), new GameObject ("Frown2") };
		GameObject candy = new GameObject ("Candy");
		candy.AddComponent<Rigidbody> ();
		CandyDropCandyCollectible models = candy.AddComponent<CandyDropCandyCollectible> ();
		models.candyGameObjects = new GameObject[] { new GameObject ("GummiBears"), new GameObject ("Peppermints"), new GameObject ("CandyCorn") };
		foreach (GameObject model in models.candyGameObjects) {
			model.transform.parent = candy.transform;
		}
		models.particleHappyFace = Engine.Prefab (new GameObject ("HappyFace"));
		models.particleSadFace = Engine.Prefab (new GameObject ("SadFace"));
		Candydispensary dispenser = Add<Candydispensary> ("Dispenser");
		// With candyDropDelay 1, no candy exists at 0.9 seconds and one does by 1.1 seconds.
		dispenser.candyDropDelay = 1f;
		dispenser.distanceThreshold = 0.5f;
		dispenser.fallingCandyObjectPefab = Engine.Prefab (candy);
		Frames (0.9f);
		Assert.Null (dispenser.currentPieceOfFallingCandy);
		Frames (0.2f);
		GameObject first = dispenser.currentPieceOfFallingCandy;
		Frames (6f);
		GameObject second = dispenser.currentPieceOfFallingCandy;
		// Six seconds later the current piece is a different object.
		Assert.NotSame (first, second);
		// Of the three candy models on a piece, exactly one is shown.
		Assert.Single (first.GetComponent<CandyDropCandyCollectible> ().candyGameObjects, model => model.activeSelf);
		// A piece that hits CC_frameFloor makes a sad face and shows the first frown only.
		Hit (first.GetComponent<CandyDropCandyCollectible> (), new GameObject ("CC_frameFloor"));
		Assert.NotNull (GameObject.Find ("SadFace(Clone)"));
		Assert.True (collecter.frownFaces [0].activeSelf);
		Assert.False (collecter.frownFaces [1].activeSelf);
		// A piece that hits Lenzo_GO_CandyDrop makes a happy face.
		Hit (second.GetComponent<CandyDropCandyCollectible> (), new GameObject ("Lenzo_GO_CandyDrop"));
		Assert.NotNull (GameObject.Find ("HappyFace(Clone)"));
	}

	[Theory]
	[InlineData (2)]
	[InlineData (0)]
	public void ATriviaAnswerCountsAfterThreeSecondsOnItsButton (int answer)
	{
		lenzo = new GameObject ("Lenzo_GO");
		TriviaManager trivia = Add<TriviaManager> ("Trivia");
		trivia.triviaData = new List<QuestionAnswerDataSet> { new QuestionAnswerDataSet () };
		// Answer3 is the third label, so button index 2 is the correct one and index 0 is wrong.
		trivia.triviaData [0].correctAnswer = "Answer3";
		QuestionanswerManager section = Add<QuestionanswerManager> ("Section");
		section.triviaMinigameManager = trivia;
		section.questionLabel = Add<UILabel> ("Question");
		TrviaDoor door = section.sectionDoor = Add<TrviaDoor> ("Door");
		door.doorOpenIncrement = 5f;
		door.doorOpenSpeed = 2f;
		section.triviaButtons = new TriviaButton[4];
		for (int i = 0; i < 4; i++) {
			TriviaButton button = section.triviaButtons [i] = Add<TriviaButton> ("Button" + i);
			button.transform.parent = section.transform;
			button.buttonLabel = button.gameObject.AddComponent<UILabel> ();
			button.gameObject.AddComponent<Renderer> ();
			button.buttonSelectedGreen = new Material ();
			button.buttonDeselectedRed = new Material ();
		}
		Frames (0.1f);
		// The question and button texts come from the default QuestionAnswerDataSet.
		Assert.Equal ("Question?", section.questionLabel.text);
		Assert.Equal ("Answer4", section.triviaButtons [3].buttonLabel.text);
		// Standing for 2 seconds and then leaving must not count: the door stays at y = 0 and no
		// scene loads.
		Enter (section.triviaButtons [answer], lenzo);
		Frames (2f);
		Enter (section.triviaButtons [answer], lenzo, "OnTriggerExit");
		Frames (2f);
		Assert.Equal (0f, door.transform.localPosition.y);
		Assert.Equal (string.Empty, Application.loadedLevelName);
		Enter (section.triviaButtons [answer], lenzo);
		// Standing for 3.5 seconds counts. A right answer raises the door above 1, and a wrong one
		// loads ChristmasScene.
		Frames (3.5f);
		if (answer == 2) {
			Assert.True (door.transform.localPosition.y > 1f);
		} else {
			Assert.Equal ("ChristmasScene", Application.loadedLevelName);
		}
	}
}
