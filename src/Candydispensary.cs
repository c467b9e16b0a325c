/*
 * Moves the dispenser back and forth along x toward random targets in [-10, 10] and drops a candy
 * prefab at its position on a timer. The drop coroutine starts itself again after each drop, so
 * drops repeat for as long as the object lives.
 */
using UnityEngine;
using System.Collections;
#region Candydispensary

public class Candydispensary : MonoBehaviour {
	public float candyDropDelay = 4f;
	public bool droppingCandy;
	public float assignedFallSpeed;
	public float speedToMoveTowardsDestination = 0.15f;
	public GameObject fallingCandyObjectPefab;
	public GameObject currentPieceOfFallingCandy;
	public float destinationXPosition;
	public float distanceThreshold;

	// Use this for initialization
	void Start()
	{
	destinationXPosition = Random.Range(-10f, 10f);
	InitCandyDropping();
	}
	
	// Update is called once per frame
	void Update()
	{
	
	// Only x is compared. Within distanceThreshold a new target is drawn; otherwise x eases toward
	// it by a per-frame fraction, so motion slows near the target.
	if(Vector2.Distance(new Vector2(this.gameObject.transform.position.x, 0), new Vector2(destinationXPosition,0)) < distanceThreshold)
		{
		AssignPositionToMoveTo();
	
		}
	else
		{
		this.gameObject.transform.position = new Vector3(Mathf.Lerp(this.gameObject.transform.position.x, destinationXPosition, speedToMoveTowardsDestination * Time.deltaTime), this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		
		}
	
	}
	
	void AssignPositionToMoveTo()
	{
	
	destinationXPosition = Random.Range(-10f, 10f);
	
	}
	
	
	void InitCandyDropping()
	{
	BeginCandyDrop();
	}
	
	void BeginCandyDrop()
	{
	StartCoroutine(DropCandyPieces());
	}
	
	IEnumerator DropCandyPieces()
	{
	yield return new WaitForSeconds(candyDropDelay);
	// The first drop waits the inspector value, and each later drop waits a fresh 2 to 6 seconds.
	candyDropDelay = Random.Range(2f,6f);
	currentPieceOfFallingCandy = Instantiate(fallingCandyObjectPefab, this.gameObject.transform.position, Quaternion.identity) as GameObject;
	currentPieceOfFallingCandy.rigidbody.drag = Random.Range(0,1f);
	BeginCandyDrop();
	}
}
#endregion
