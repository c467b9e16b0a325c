/*
 * A one-ride sled. When "Lenzo_GO" enters its trigger, it parents Lenzo, asks the camera for the
 * sled view and starts moving. Each frame while it is active and unused, it drifts by (0,y,z) per
 * second and steers left or right by movementSpeed from keys or the stick. Hitting "Cube_bottom"
 * marks it used, stops it and unparents Lenzo.
 */
using UnityEngine;

public class Sled : MonoBehaviour {

bool sledUsed;

// Use this for initialization

void Start () {
}
// Update is called once per frame
void Update () {
		
				
		// sledUsed is only ever set to true, so after reaching the bottom the sled never moves
		// again.
		if ((!sledUsed && sledIsActivated)) {
			
		// This base drift adds to the steering Translate below. Example: with z=10 and dt=0.02,
		// the sled moves 0.2 here and another 0.2 in the branch, so 0.4 forward on that frame.
		transform.Translate(new Vector3(0, y,z) * Time.deltaTime);
		sledObject.transform.localPosition = new Vector3(0, .25f,0) * Time.deltaTime;
		LenzoGO.rigidbody.drag = 20;
		LenzoGO.transform.parent = gameObject.transform;
		LenzoGO.transform.localPosition = new Vector3(0, .25f,0) * Time.deltaTime;
		
		
		 // A stick value within ±0.1 counts as centred, which is the dead zone before steering
		 // starts.
		 if(Input.GetKey(KeyCode.LeftArrow)|| Input.GetKey(KeyCode.A) || Input.GetAxis("PC360_LeftStick_Horizontal") < -.1){
		 sledObject.transform.eulerAngles = new Vector3(32f, -30f, transform.rotation.z);
		transform.Translate(new Vector3(movementSpeed * -1, y, z) * Time.deltaTime );}
		else if(Input.GetKey(KeyCode.RightArrow)|| Input.GetKey(KeyCode.D)|| Input.GetAxis("PC360_LeftStick_Horizontal") > .1){
		sledObject.transform.eulerAngles = new Vector3(32f,30f, transform.rotation.z);
		
		transform.Translate(new Vector3(movementSpeed, y,z) * Time.deltaTime );}
			else if (!Input.anyKey){
				sledObject.transform.eulerAngles = new Vector3(32,0, transform.rotation.z);
				
				transform.Translate(new Vector3(0, y,z) * Time.deltaTime );}
		
		
		}
	}
	
	void OnTriggerEnter(Collider other) {
		// Objects are matched by GameObject name, not tag, so renaming Lenzo's object disables
		// boarding.
		if(other.gameObject.name == "Lenzo_GO"){
			GameController.instance.GameCamera.gameObject.SendMessageUpwards("SetSledcameraPosition");
			LenzoGO = other.gameObject;
			LenzoGO.transform.parent = gameObject.transform;
			LenzoGO.transform.localPosition = new Vector3(0,1,0);
			
			sledIsActivated = true;
		} 
		if (other.gameObject.name == "Cube_bottom"){
		sledUsed = true;
		
			GameController.instance.GameCamera.gameObject.SendMessageUpwards("SetSledcameraPosition");
			sledIsActivated = false;
			transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
			LenzoGO.transform.parent = null;
			
			LenzoGO.transform.eulerAngles = new Vector3(0,180,0);
			
		}
	}
	public bool sledIsActivated;
	public float z;
	public GameObject LenzoGO;
	public GameObject sledObject;
	public float movementSpeed;
	public float y;
}
