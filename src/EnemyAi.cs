/*
 * Drives an enemy that roams around its spawn point and chases the player object once it enters
 * the trigger volume. Start records spawn position and rotation and registers the enemy in the
 * GameController list. Update then either pursues targetObject or walks toward
 * targetPositionvector, and ChangeTargetPosition picks the next roaming action. Coroutines hold
 * the enemy still or lock out new choices for 4 to 7 seconds, then call ChangeTargetPosition
 * again.
 */
using UnityEngine;
using System.Collections;

public class EnemyAI : MonoBehaviour {
	public int health = 3;
	public EnemySnowballerAnimation animationController;
	public GameObject targetObject;
	public float timeToTurn;
	public float distancethreshold;
	public float movementSpeed;
	public float roamingMovementSpeed;
	public float pursuitMovementSpeed;
	public float movementRadius;
	public Vector3 initialPositionVector = new Vector3(0,0,0);
	public Vector3 targetPositionvector = new Vector3(0,0,0);
	public Vector3 initialTransformRotation = new Vector3(0,0,0);
	public bool sitInTheSamespot;
	public bool isMovingToStartingPoint;
	public bool AssigningMovementDirection;
	public int lastMovementNumber;
	public bool enemyIsDead;
	public AudioSource SFX_lenzoPunchsource;
	public AudioClip SFX_lenzoPunchSFXClip;
	public bool movementStateActive = false;
	public GameObject deathParticle;
	
	// Use this for initialization
	void Start ()
	{
	GameController.instance.snowBallerList.Add(this);
	GameController.instance.RenderEnemyCount();
	
	initialPositionVector = this.gameObject.transform.position;
	initialTransformRotation = this.gameObject.transform.eulerAngles;
	
	ChangeTargetPosition();
	}
	
	// Update is called once per frame
	void Update ()
	{

	// Either death flag stops all movement and animation calls; the animation controller keeps its
	// own flag.
	if(enemyIsDead == false && animationController.enemyIsDead == false)
		{

	if(targetObject != null)
		{
		// Pursuit speed replaces roaming speed while a target is set, and the roaming branch swaps
		// it back.
		if(movementSpeed != pursuitMovementSpeed){movementSpeed = pursuitMovementSpeed;}

		// Height is ignored: the target point takes this enemy's y, so only the horizontal gap
		// counts.
		float distanceFromLenzo = Vector3.Distance(new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z), new Vector3(targetObject.transform.position.x, this.gameObject.transform.position.y,  targetObject.transform.position.z));
		Debug.Log(" Distance from Lenzo = " + distanceFromLenzo.ToString());
		
			// Within distancethreshold the enemy stays put and attacks every frame. Otherwise it
			// faces the target on the horizontal plane and steps toward it at movementSpeed units
			// per second.
			if(distanceFromLenzo <= distancethreshold)
				{
				if(animationController != null)
					{
					animationController.PlayAttackAnimation();
					}
					Debug.Log("Attack1!!!!!!!");
				}
			else
				{
				float lerpAngle = Mathf.Lerp(this.gameObject.transform.position.z, targetObject.transform.position.z, timeToTurn * Time.deltaTime);
				Vector3 lookAtPoint = new Vector3(targetObject.gameObject.transform.position.x, this.gameObject.transform.position.y, targetObject.transform.position.z);

				this.transform.LookAt(lookAtPoint);
				this.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, targetObject.transform.position, movementSpeed * Time.deltaTime);
				if(animationController != null)
					{
					animationController.PlayMoveAnimation();
					}
				}
			
		
		}
	else
		{
		if(movementSpeed != roamingMovementSpeed){movementSpeed = roamingMovementSpeed;}
		
			
		if(sitInTheSamespot == false)
			{
			float distanceFromLenzo = Vector3.Distance(new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z), new Vector3(targetPositionvector.x, this.gameObject.transform.position.y,  targetPositionvector.z));
						
			if(distanceFromLenzo <= distancethreshold)
				{
				// The next action is chosen before the return-home flags are cleared, so arriving
				// home both restores the spawn rotation and starts a new choice.
				ChangeTargetPosition();
				
				if(isMovingToStartingPoint)
					{
					this.transform.eulerAngles = new Vector3(initialTransformRotation.x, initialTransformRotation.y, initialTransformRotation.z);
					ResetMovementVariables();
					}	
				}
			else
				{
				Vector3 lookAtPoint = new Vector3(targetPositionvector.x, this.gameObject.transform.position.y, targetPositionvector.z);
				this.transform.LookAt(lookAtPoint);
		
				this.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, targetPositionvector, movementSpeed* Time.deltaTime);
					if(animationController != null)
					{
					animationController.PlayMoveAnimation();
					}
				}
			}
		}
		}
	}
	
	void ChangeTargetPosition()
	{
	if(sitInTheSamespot == false)
		{
		if(movementStateActive == false)
			{
			AssigningMovementDirection = true;
			// Integer Random.Range(0,5) gives 0 to 4. A 0 returns home (1 in 5) and 1 to 3 pick a
			// new point (3 in 5). A 4 sits still unless the previous choice was also 4; in that
			// case it draws again.
			int selectedMovementOption = Random.Range(0,5);
		
			switch(selectedMovementOption)
				{
				case(0):
					{
					MoveIntoOriginalPosition();
					break;
					}
				case(1):
					{
					SetNewTarget();
					break;
					}
				case(2):
					{
					SetNewTarget();
					break;
					}
				case(3):
					{
					SetNewTarget();
					break;
					}
				case(4):
					{
					if(lastMovementNumber != 4)
						{
						StartCoroutine(sitStillTimeDelay());
					
						}
				else
					{
						
						// This redraw runs a whole new choice inside the current one;
						// movementStateActive is still false, so the inner call is not blocked.
						ChangeTargetPosition();
						}
						break;
						
					}
				}
	
			lastMovementNumber = selectedMovementOption;
			AssigningMovementDirection = false;
			}
		}
	}
	
	void SetNewTarget()
	{
	// x and z are drawn independently within movementRadius of spawn, which fills a square. With
	// radius 5 at spawn (10, 0, 20), x falls in [5, 15] and z in [15, 25].
	targetPositionvector = new Vector3(initialPositionVector.x + Random.Range(movementRadius *-1, movementRadius), initialPositionVector.y, initialPositionVector.z + Random.Range(movementRadius *-1, movementRadius));
	// The delay locks out new choices for 4 to 7 seconds and then forces one.
	StartCoroutine(changeStateTimeDelay());
	}
	
	void MoveIntoOriginalPosition()
	{
	isMovingToStartingPoint = true;
	
	targetPositionvector = initialPositionVector;
	
	}
	
	IEnumerator sitStillTimeDelay()
	{
	if(sitInTheSamespot == false)
		{
		sitInTheSamespot = true;
		if(animationController != null)
			{
			animationController.PlayIdleAnimation();
			}
		// sitInTheSamespot stays true for the wait, which halts roaming in Update and blocks
		// ChangeTargetPosition.
		yield return new WaitForSeconds(Random.Range(4f, 7f));
		sitInTheSamespot = false;
		ChangeTargetPosition();
		}
	}
	
	
	IEnumerator changeStateTimeDelay()
	{
	if(movementStateActive == false)
		{
		movementStateActive = true;
		yield return new WaitForSeconds(Random.Range(4f, 7f));
		movementStateActive = false;
		ChangeTargetPosition();
		}
	}
	
	void ResetMovementVariables()
	{
	sitInTheSamespot = false;
	isMovingToStartingPoint = false;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(enemyIsDead == false)
			{
				if(other.gameObject.name == "Lenzo_GO" )
					{
					Debug.Log(" I see you Lenzo !!!!");
					// Only an object named Lenzo_GO is chased; leaving the trigger clears the
					// target and roaming resumes.
					targetObject = other.gameObject;
					}
			}
	}
		
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == "Lenzo_GO" )
			{
			Debug.Log(" Lenzo Escaped !!!!");
			targetObject = null;
			}
	}
	
	IEnumerator PlayDeathParticle()
	{
	yield return new WaitForSeconds(.4f);
	if(deathParticle != null)
		{
		Instantiate(deathParticle, this.gameObject.transform.position, Quaternion.identity);
		}
	}
	
	void OnCollisionEnter(Collision other)
	{
	if(other.gameObject.name == "SnowBall")
			{
			// The snowball is told to explode on every hit, even when this enemy is already dead
			// and returns early below.
			other.gameObject.SendMessage("SnowBallExplodes");
			if(enemyIsDead == false)
				{
				SFX_lenzoPunchsource.Play();
				}
			else
				{
				return;
				}
			// The enemy is removed from the list before the count is checked, so the check sees
			// the new total.
			GameController.instance.snowBallerList.Remove(this);
			GameController.instance.EvaluateEnemyCount();
			enemyIsDead = true;
			Debug.Log("I've Been Hit");
			if(animationController != null)
				{
				animationController.PlayDeathAnimation();
				}
			StartCoroutine(PlayDeathParticle());
			// Removal waits 7 seconds so the death animation and the 0.4 second particle can play.
			Destroy(this.gameObject, 7);
				
			}
	}
}
