/*
 * Drives an enemy that roams around its spawn point and chases the player object once it sees it;
 * it registers with no game controller. Update either pursues targetObject or walks toward
 * targetPositionvector, and calls ChangeTargetPosition on arrival to pick the next action. A
 * trigger or collision with an object named LenzoPunch kills it. The sound plays, the death
 * animation starts, a particle spawns after 0.4 seconds and the object is destroyed after 0.5
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class EnemyEnemySnowballerAI : MonoBehaviour {
	public int health = 3;
	public EnemyAnimation animationController;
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
	public GameObject deathParticle;
	
	// Use this for initialization
	void Start ()
	{
	
	initialPositionVector = this.gameObject.transform.position;
	initialTransformRotation = this.gameObject.transform.eulerAngles;
	
	ChangeTargetPosition();
	}
	
	// Update is called once per frame
	void Update ()
	{

	if(enemyIsDead == false)
		{

	if(targetObject != null)
		{
		if(movementSpeed != pursuitMovementSpeed){movementSpeed = pursuitMovementSpeed;}

		// Height is ignored: the target point takes this enemy's y, so only the horizontal gap is
		// measured.
		float distanceFromLenzo = Vector3.Distance(new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z), new Vector3(targetObject.transform.position.x, this.gameObject.transform.position.y,  targetObject.transform.position.z));
		Debug.Log(" Distance from Lenzo = " + distanceFromLenzo.ToString());
		
			// Inside distancethreshold the enemy attacks every frame instead of moving. Outside
			// it, the enemy turns toward the target on the horizontal plane and closes at pursuit
			// speed.
			if(distanceFromLenzo <= distancethreshold)
				{
				animationController.PlayAttackAnimation();
				Debug.Log("Attack1!!!!!!!");
				}
			else
				{
				float lerpAngle = Mathf.Lerp(this.gameObject.transform.position.z, targetObject.transform.position.z, timeToTurn * Time.deltaTime);
				Vector3 lookAtPoint = new Vector3(targetObject.gameObject.transform.position.x, this.gameObject.transform.position.y, targetObject.transform.position.z);

				this.transform.LookAt(lookAtPoint);
				this.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, targetObject.transform.position, movementSpeed * Time.deltaTime);
				animationController.PlayMoveAnimation();
				}
			
		
		}
	else
		{
		if(movementSpeed != roamingMovementSpeed){movementSpeed = roamingMovementSpeed;}
		
			
		// No roaming happens while sitting still; sitStillTimeDelay clears the flag after 4 to 7
		// seconds.
		if(sitInTheSamespot == false)
			{
			float distanceFromLenzo = Vector3.Distance(new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z), new Vector3(targetPositionvector.x, this.gameObject.transform.position.y,  targetPositionvector.z));
						
			if(distanceFromLenzo <= distancethreshold)
				{
				// SetNewTarget here starts no delay, so a new action is chosen on each arrival.
				// When returning home, the spawn rotation is restored and the flags are cleared
				// after that choice.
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
				animationController.PlayMoveAnimation();
				}
			}
		}
		}
	}
	
	void ChangeTargetPosition()
	{
	if(sitInTheSamespot == false)
		{
		// AssigningMovementDirection is true only inside the switch, so the recursive redraw for
		// case 4 stops at this guard and makes no new choice.
		if(AssigningMovementDirection == false)
			{
			AssigningMovementDirection = true;
			// Integer Range(0,5) yields 0 to 4. A 0 heads home, 1 to 3 pick a random point, and 4
			// sits still unless the last pick was also 4.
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
						
						// With the redraw blocked, this call changes nothing and
						// lastMovementNumber stays 4. Further draws of 4 then keep the current
						// target until another number comes up.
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
	// x and z are each drawn within movementRadius of the spawn point, so targets fill a square; y
	// stays at spawn height.
	targetPositionvector = new Vector3(initialPositionVector.x + Random.Range(movementRadius *-1, movementRadius), initialPositionVector.y, initialPositionVector.z + Random.Range(movementRadius *-1, movementRadius));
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
		animationController.PlayIdleAnimation();
		// The wait keeps sitInTheSamespot true, which halts roaming and blocks
		// ChangeTargetPosition until it ends.
		yield return new WaitForSeconds(Random.Range(4f, 7f));
		sitInTheSamespot = false;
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
					targetObject = other.gameObject;
					}
			}
	
		// The kill runs only while alive, so a second punch in the 0.5 seconds before destruction
		// is ignored.
		if(other.gameObject.name == "LenzoPunch" && enemyIsDead == false)
			{
			if(enemyIsDead == false)
				{
				SFX_lenzoPunchsource.Play();
				}
			enemyIsDead = true;
			Debug.Log("I've Been Hit");
			animationController.PlayDeathAnimation();
			StartCoroutine(PlayDeathParticle());
			// Destruction at 0.5 seconds comes after the particle's 0.4 second delay, so the
			// particle still spawns.
			Destroy(this.gameObject, .5f);
		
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
				// Runs the same kill sequence as the trigger path, for a punch object that
				// collides instead of triggering.
				if(other.gameObject.name == "LenzoPunch" && enemyIsDead == false)
					{
					if(enemyIsDead == false)
						{
						SFX_lenzoPunchsource.Play();
						}
					enemyIsDead = true;
					Debug.Log("I've Been Hit");
					animationController.PlayDeathAnimation();
					StartCoroutine(PlayDeathParticle());
					Destroy(this.gameObject, .5f);
				
					}
	}
}
