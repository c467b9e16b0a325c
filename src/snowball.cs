/*
 * A snowball that renames itself "SnowBall" and moves along its local z axis at
 * snowballFlightSpeed units per second. Collisions do nothing here; SnowBallExplodes is public and
 * is not called within this class.
 */
using UnityEngine;

public class snowball : MonoBehaviour {
	
	public float snowballFlightSpeed;
	public GameObject snowballCollisionParticle;
	
	// Use this for initialization
	void Start () {
		gameObject.name = "SnowBall";
	}
	
	// Update is called once per frame
	void Update () {
	transform.Translate(new Vector3(0,0, snowballFlightSpeed) * Time.deltaTime);
	}
	
	  void OnCollisionEnter(Collision other) {
	  
	  }
	 
	public void SnowBallExplodes() {
		Instantiate(snowballCollisionParticle, gameObject.transform.position, Quaternion.identity);
		Destroy(gameObject);}
}
