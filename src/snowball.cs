using UnityEngine;

public class snowball : MonoBehaviour {
	
	public float snowballFlightSpeed;
	public GameObject snowballCollisionParticle;
	
	// Use this for initialization
	void Start () {
		// Renamed on spawn so other scripts can pick out player snowballs by name.
		gameObject.name = "SnowBall";
	}
	
	// Update is called once per frame
	void Update () {
	// The step is per frame, not scaled by deltaTime, so speed varies with frame rate.
	transform.Translate(new Vector3(0,0, snowballFlightSpeed));
	}
	
	  void OnCollisionEnter(Collision other) {
	  
	  }
	 
	public void SnowBallExplodes() {
		Instantiate(snowballCollisionParticle, gameObject.transform.position, Quaternion.identity);
		Destroy(gameObject);}
}
