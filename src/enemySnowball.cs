/*
 * An enemy snowball. It renames itself, flies along its local z axis at snowballFlightSpeed units
 * per second, and bursts into a particle on contact. If the hit object is tagged "Lenzo_GO", it
 * also plays the hit sound and destroys that object.
 */
using UnityEngine;

public class enemySnowball : MonoBehaviour {
	
	public float snowballFlightSpeed;
	public GameObject snowballCollisionParticle;

	// Use this for initialization
	void Start () {
		gameObject.name = "EnemySnowBall";
	}
	
	// Update is called once per frame
	void Update () {
	transform.Translate(new Vector3(0,0, snowballFlightSpeed) * Time.deltaTime);
	}
	
	  void OnCollisionEnter(Collision other) {
	  // A collision with an "Enemy"-tagged object matches neither branch, so the snowball keeps
	  // flying.
	  if (other.gameObject.tag != "Enemy" && other.gameObject.tag != "Lenzo_GO") {
		SnowBallExplodes();
		Debug.Log("snowball collided with " +  other.gameObject.name);}
	  
	  if (other.gameObject.tag == "Lenzo_GO") { 
         SnowBallExplodes();
	  
	  GameController.instance.audioController.SFX_PlaySnowballHitSound();
	  // Destroy is deferred until the end of the frame, so the object's name can still be read in
	  // the log line below.
	  Destroy(other.gameObject);
		Debug.Log("snowball collided with " +  other.gameObject.name);
		}
	  
	  
	  }
	 
	public void SnowBallExplodes() {
		Instantiate(snowballCollisionParticle, gameObject.transform.position, Quaternion.identity);
		Destroy(gameObject);}
}
