/*
 * Plays enemies through the stub engine and checks what their public fields and the scene show.
 * One case watches an arena Snowballer roam at random, and one watches a melee enemy roam. Another
 * has a 2D enemy turn at a redirect sphere. The last two follow the full chase, attack and death
 * of each enemy kind, driven by trigger and collision messages. Each test builds its enemy in code
 * and steps frames of 0.02 seconds, then reads positions, names, clip state and UI text.
 */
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
		// The spawn point (20,0,20) with movementRadius 5 gives the 15 to 25 box asserted on x and
		// z.
		EnemyAI enemy = Snowballer (new Vector3 (20f, 0f, 20f));
		float farthest = 0f;
		// 2000 frames of 0.02 seconds is 40 simulated seconds. The fixed Random.seed from GameTest
		// makes the roaming path repeat from run to run.
		for (int i = 0; i < 2000; i++) {
			Engine.Frame (0.02f);
			Vector3 p = enemy.transform.position;
			Assert.InRange (p.x, 15f, 25f);
			Assert.InRange (p.z, 15f, 25f);
			// Clamping the distance between farthest and 100 keeps a running maximum. For example,
			// a farthest of 3 and a distance of 2 leaves 3.
			farthest = Mathf.Clamp (Vector3.Distance (p, new Vector3 (20f, 0f, 20f)), farthest, 100f);
		}
		Assert.True (farthest > 1f);
	}

	[Fact]
	public void AMeleeEnemyThatWentHomeStillSitsAtTheSpotsItRoamsTo ()
	{
		// No Game() call is made here, so no GameController is built.
		EnemyEnemySnowballerAI enemy = Add<EnemyEnemySnowballerAI> ("MeleeEnemy");
		Vector3 home = enemy.transform.position = new Vector3 (20f, 0f, 20f);
		enemy.roamingMovementSpeed = 3f;
		enemy.movementRadius = 5f;
		enemy.distancethreshold = 1f;
		enemy.gameObject.AddComponent<Animation> ();
		enemy.animationController = enemy.gameObject.AddComponent<EnemyAnimation> ();
		bool wentHome = false;
		int sits = 0;
		float still = 0f;
		// 10000 frames is 200 simulated seconds, long enough for the enemy to return home and then
		// roam again.
		for (int i = 0; i < 10000; i++) {
			Vector3 before = enemy.transform.position;
			Engine.Frame (0.02f);
			Vector3 now = enemy.transform.position;
			// Latches to true once the target is exactly home and the enemy is within 1 unit of
			// it. It never resets afterwards.
			wentHome |= Vector3.Distance (enemy.targetPositionvector, home) == 0f && Vector3.Distance (now, home) <= 1f;
			// Adds 0.02 seconds for every frame without movement and drops back to 0 on any
			// movement, so `still` is the length of the current standstill.
			still = Vector3.Distance (before, now) == 0f ? still + 0.02f : 0f;
			// The window from 4 to 4.02 matches a single frame per standstill. A sit is counted
			// only when a 4-second pause happens at a roam target that lies more than 1 unit from
			// home.
			if (wentHome && still >= 4f && still < 4.02f && Vector3.Distance (now, enemy.targetPositionvector) <= 1f && Vector3.Distance (now, home) > 1f) {
				sits++;
			}
		}
		Assert.NotEqual (0, sits);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void ATwoDEnemyTurnsBackAtARedirectSphere (bool pauses)
	{
		TwoDEnemy enemy = Add<TwoDEnemy> ("TwoDEnemy");
		// At speed 2, one second of frames carries the enemy to about x = 2, which is the 1.9 to
		// 2.1 range checked below.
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
		// The redirect arrives as a trigger from an object named EnemyRedirectSphere, which gets a
		// Collider through Enter.
		Enter (enemy, new GameObject ("EnemyRedirectSphere"));
		if (pauses) {
			// With pauses on and timeForenemyToPause 1, x must not change for 0.9 seconds. The
			// next 1.1 seconds carry the enemy past the pause.
			Frames (0.9f);
			Assert.Equal (turnedAt, enemy.transform.position.x);
			Frames (1.1f);
		}
		Frames (1f);
		// After the turn, one more second at speed 2 should move the enemy about 2 units back,
		// which clears the 1-unit margin.
		Assert.True (enemy.transform.position.x < turnedAt - 1f);
	}

	[Fact]
	public void AnArenaEnemyChasesThrowsAndDiesToASnowball ()
	{
		EnemyAI enemy = Snowballer (new Vector3 (0f, 0f, 0f));
		GameObject exit = game.ArenaExitTrigger = new GameObject ("ArenaExitTrigger");
		EnemySnowballerAnimation thrower = enemy.animationController;
		thrower.snowBalltimeThreshold = 3f;
		// The prefab is tagged Thrown so that its clones can be counted after the throw.
		thrower.enemySnowball = Engine.Prefab (new GameObject ("EnemySnowballPrefab"));
		thrower.enemySnowball.tag = "Thrown";
		thrower.enemySnowball.AddComponent<enemySnowball> ();
		UISprite icon = thrower.snowBallsicon.snowBallIconImage;
		lenzo.transform.position = new Vector3 (0f, 0f, 10f);
		Frames (0.1f);
		// The label reads one enemy after a short frame run, before any chase starts.
		Assert.Equal ("Enemies: 1", game.enemyCountLabel.text);
		Enter (enemy, lenzo);
		Frames (1f);
		// Chasing at pursuit speed 3 for one second from z = 0 toward Lenzo at z = 10 lands near z
		// = 3.
		Assert.InRange (enemy.transform.position.z, 2.5f, 3.5f);
		// Moving Lenzo 0.5 ahead of the enemy puts it inside distancethreshold 1, which is what
		// starts the throw.
		lenzo.transform.position = enemy.transform.position + new Vector3 (0f, 0f, 0.5f);
		Frames (2f);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Thrown"));
		// After the throw, the icon shows at half alpha.
		Assert.Equal (0.5f, icon.alpha);
		Enter (enemy, lenzo, "OnTriggerExit");
		// Leaving the trigger clears the target at once, with no frame in between.
		Assert.Null (enemy.targetObject);
		Frames (1.5f);
		// By 1.5 seconds after the exit, the icon is back at full alpha.
		Assert.Equal (1f, icon.alpha);
		snowball ball = Add<snowball> ("SnowBall");
		ball.snowballCollisionParticle = Engine.Prefab (new GameObject ("Puff"));
		Hit (enemy, ball.gameObject);
		Frames (0.1f);
		// Unity's overloaded == reports a destroyed snowball as null. The enemy must also be
		// marked dead in the same frame run.
		Assert.True (ball == null && thrower.enemyIsDead);
		Assert.NotNull (GameObject.Find ("Puff(Clone)"));
		Assert.Equal ("Enemies: 0", game.enemyCountLabel.text);
		// The death brings the count to zero and activates the arena exit trigger.
		Assert.True (exit.activeSelf);
	}

	[Theory]
	[InlineData (EnemyAnimation.EnemyType.JackOlantern, "attack", "die")]
	[InlineData (EnemyAnimation.EnemyType.Ghost, "spin_attack", "panic")]
	public void AMeleeEnemyChasesAttacksAndDiesToAPunch (EnemyAnimation.EnemyType type, string attackClip, string deathClip)
	{
		// Lenzo is made directly, without Game(), so this enemy runs with no GameController.
		lenzo = new GameObject ("Lenzo_GO");
		lenzo.transform.position = new Vector3 (0f, 0f, 10f);
		EnemyEnemySnowballerAI enemy = Add<EnemyEnemySnowballerAI> ("MeleeEnemy");
		enemy.pursuitMovementSpeed = 3f;
		enemy.distancethreshold = 1f;
		enemy.SFX_lenzoPunchsource = enemy.gameObject.AddComponent<AudioSource> ();
		Animation clips = enemy.gameObject.AddComponent<Animation> ();
		clips.AddClip (attackClip, 1f);
		clips.AddClip (deathClip, 1f);
		EnemyAnimation animator = enemy.animationController = enemy.gameObject.AddComponent<EnemyAnimation> ();
		animator.currentEnemyType = type;
		GameObject left = animator.attackCollider = new GameObject ("attackSphere");
		GameObject right = animator.attackColliderrightPaw = new GameObject ("attackSphere");
		Frames (0.1f);
		Enter (enemy, lenzo);
		Frames (1f);
		Assert.InRange (enemy.transform.position.z, 2.5f, 3.5f);
		lenzo.transform.position = enemy.transform.position + new Vector3 (0f, 0f, 0.5f);
		Frames (0.6f);
		// An attack shows as the attack sphere being renamed activeAttackSphere. A Ghost leaves
		// the right paw sphere as it was.
		Assert.Equal ("activeAttackSphere", left.name);
		Assert.Equal (type == EnemyAnimation.EnemyType.Ghost ? "attackSphere" : "activeAttackSphere", right.name);
		Enter (enemy, lenzo, "OnTriggerExit");
		// After the exit, 2.5 seconds must pass before the left sphere gets its idle name back.
		Frames (2.5f);
		Assert.Equal ("attackSphere", left.name);
		// A trigger from an object named LenzoPunch is what kills the enemy.
		Enter (enemy, new GameObject ("LenzoPunch"));
		Frames (0.1f);
		Assert.True (clips.IsPlaying (deathClip));
		// Dying turns off both attack spheres.
		Assert.False (left.activeSelf || right.activeSelf);
		Frames (0.5f);
		// Half a second after death the enemy object is destroyed, which Unity's == shows as null.
		Assert.True (enemy == null);
	}
}
