using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
	// An arena enemy as its scene holds it: a Ghost that throws snowballs, with its cooldown icon.
	EnemyAI Snowballer (Vector3 spawn)
	{
		Game ();
		EnemyAI enemy = Add<EnemyAI> ("Snowballer");
		enemy.transform.position = spawn;
		enemy.gameObject.AddComponent<Animation> ().AddClip ("attackSpearThrow", 1f);
		enemy.animationController = enemy.gameObject.AddComponent<EnemySnowballerAnimation> ();
		enemy.animationController.currentEnemyType = EnemySnowballerAnimation.EnemyType.Ghost;
		enemy.animationController.snowBallsicon = Add<snowballIcon> ("SnowballIcon");
		enemy.animationController.snowBallsicon.snowBallIconImage = enemy.animationController.snowBallsicon.gameObject.AddComponent<UISprite> ();
		enemy.SFX_lenzoPunchsource = enemy.gameObject.AddComponent<AudioSource> ();
		enemy.roamingMovementSpeed = 3f;
		enemy.pursuitMovementSpeed = 3f;
		enemy.movementRadius = 5f;
		enemy.distancethreshold = 1f;
		return enemy;
	}

	[Fact]
	public void AnEnemyThatSeesNoOneRoamsAroundItsSpawnPoint ()
	{
		EnemyAI enemy = Snowballer (new Vector3 (20f, 0f, 20f));
		float farthest = 0f;
		for (int i = 0; i < 2000; i++) {
			Engine.Frame (0.02f);
			Vector3 p = enemy.transform.position;
			Assert.InRange (p.x, 15f, 25f);
			Assert.InRange (p.z, 15f, 25f);
			farthest = Mathf.Clamp (Vector3.Distance (p, new Vector3 (20f, 0f, 20f)), farthest, 100f);
		}
		Assert.True (farthest > 1f);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void ATwoDEnemyTurnsBackAtARedirectSphere (bool pauses)
	{
		TwoDEnemy enemy = Add<TwoDEnemy> ("TwoDEnemy");
		enemy.movementSpeed = 2f;
		enemy.enemyPausesBeforeChangingDirections = pauses;
		enemy.timeForenemyToPause = 1f;
		enemy.gameObject.AddComponent<Animation> ().AddClip ("attack", 0.2f);
		enemy.enemyAnimationController = enemy.gameObject.AddComponent<EnemyAnimation> ();
		enemy.enemyAnimationController.currentEnemyType = EnemyAnimation.EnemyType.JackOlantern;
		enemy.enemyAnimationController.attackCollider = new GameObject ("attackSphere");
		enemy.enemyAnimationController.attackColliderrightPaw = new GameObject ("attackSphere");
		Frames (1f);
		float turnedAt = enemy.transform.position.x;
		Assert.InRange (turnedAt, 1.9f, 2.1f);
		Enter (enemy, new GameObject ("EnemyRedirectSphere"));
		if (pauses) {
			Frames (0.9f);
			Assert.Equal (turnedAt, enemy.transform.position.x);
			// It goes on attacking in place while it walks back.
			Frames (2f);
		}
		Frames (1f);
		Assert.True (enemy.transform.position.x < turnedAt - (pauses ? 0f : 1f));
	}
}
