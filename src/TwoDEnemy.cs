/*
 * Walks a side-scrolling enemy along world X and turns it around when it enters an object named
 * EnemyRedirectSphere. Depending on enemyPausesBeforeChangingDirections, it turns at once or after
 * an idle pause. It asks enemyAnimationController for an attack while paused or on touching the
 * player object. The sign of currentmovementSpeed is the direction and goes with the yaw: 0
 * degrees for right, 180 for left.
 */
using UnityEngine;
using System.Collections;


public class TwoDEnemy : MonoBehaviour
{
	public enum StartingDirection
	{
		None,
		Left,
		Right
	}
	
	public float movementSpeed;
	
	
	float currentmovementSpeed;
	
	public StartingDirection initialMovementDirection = StartingDirection.Right;
	
	public bool enemyPausesBeforeChangingDirections;
	
	public float timeForenemyToPause;
	
	bool pauseEnemyMovement;
	
	public EnemyAnimation enemyAnimationController;
	
	public GameObject deathParticle;
	public AudioSource SFX_lenzoPunchsource;
	
	public bool enemyIsDead;
	
	// Use this for initialization
	void Start ()
	{
		// With None, currentmovementSpeed stays 0, so the enemy stands still, and
		// ReverseMovementDirection also changes nothing on 0.
		if (initialMovementDirection == StartingDirection.Left) {
			currentmovementSpeed = movementSpeed * -1;
			this.transform.localEulerAngles = new Vector3 (0, 180f, 0);
		} else if (initialMovementDirection == StartingDirection.Right) {
			currentmovementSpeed = movementSpeed * 1;
			this.transform.localEulerAngles = new Vector3 (0, 0, 0);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While paused at a redirect sphere the enemy stands still and asks for an attack; mid-attack
		// it stands still and waits for the attack to end.
		if (!pauseEnemyMovement && !enemyAnimationController.attacking) {
			// The move clip is requested every frame the enemy walks.
			UpdateMovementDirection ();
		} else if (!enemyAnimationController.attacking) {
			
			enemyAnimationController.PlayAttackAnimation ();
			
		}
	}
	
	void UpdateMovementDirection ()
	{
		// Space.World makes the sign alone set the direction, even while the model is turned 180
		// degrees.
		transform.Translate (new Vector3 (currentmovementSpeed, 0, 0) * Time.deltaTime, Space.World);
		enemyAnimationController.PlayMoveAnimation ();
	}
	
	void ReverseMovementDirection (float movementDirection)
	{
		if (movementDirection > 0f) {
			//enemy is currently moving right
			currentmovementSpeed = movementSpeed * -1;
			transform.localEulerAngles = new Vector3 (0, 180f, 0);
		} else if (movementDirection < 0f) {
			transform.localEulerAngles = new Vector3 (0, 0, 0);
			currentmovementSpeed = movementSpeed;
		}
	}
	
	IEnumerator DelayPlatformMovement ()
	{
		pauseEnemyMovement = true;
	
		enemyAnimationController.PlayIdleAnimation ();
		yield return new WaitForSeconds (timeForenemyToPause);
		// The speed is unchanged during the pause, so its sign still tells which way to flip.
		ReverseMovementDirection (currentmovementSpeed);
		pauseEnemyMovement = false;
		
		StopCoroutine ("DelayPlatformMovement");
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "EnemyRedirectSphere") {
			// During this pause Update calls PlayAttackAnimation on every frame in which no attack
			// is running.
			if (enemyPausesBeforeChangingDirections) {
				StartCoroutine (DelayPlatformMovement ());
			} else {
				ReverseMovementDirection (currentmovementSpeed);
			}
		}
		if (other.gameObject.name == "Lenzo_GO_SideScrolling") {
			
			enemyAnimationController.PlayAttackAnimation ();
			
		}
	}
	
	void OnDestroy ()
	{
		
	}
	
}
