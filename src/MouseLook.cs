/*
 * Rotates the object from mouse input on the chosen axes. Yaw is added to the current local angle,
 * while pitch is kept in rotationY and clamped between minimumY and maximumY.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour {
	
// Parameters
public enum RotationAxes {MouseXAndY = 0, MouseX = 1, MouseY = 2}
public RotationAxes axes = RotationAxes.MouseXAndY;
public float sensitivityX = 15F;
public float sensitivityY = 15F;
private float rotationY = 0F;
public float minimumX = -360F;
public float maximumX = 360F;
public float minimumY = -60F;
public float maximumY = 60F;
 
// Primary update loop
void Update () {
    if (axes == RotationAxes.MouseXAndY) {
    	
    	float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
    	
    	// Vertical rotation applied directly.
    	rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
      	// Clamping the stored total, not the per-frame change, caps pitch; with the defaults,
      	// dragging far up stops at 60 degrees.
      	rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
     	// Pitch is negated because positive rotation about x tilts the view down.
     	transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
    } else if (axes == RotationAxes.MouseX){
      transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
    } else {
      rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
      rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
      transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
    }
}
 
/// <summary>
/// Freezing rotation stops physics from turning the body, so only mouse input sets its orientation.
/// </summary>
void Start () {
    // Make the rigid body not change rotation
	if (rigidbody)
		rigidbody.freezeRotation = true;
}
}
