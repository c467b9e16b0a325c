/*
 * Switches the minimap between zoomInPoint and a zoomed-out spot taken from its local position at
 * Start. Key 1 selects zoom in and key 2 zoom out.
 */
using UnityEngine;
#region MinimapZoomInOut
public class MinimapZoomInOut : MonoBehaviour {
	public bool zoomedIn;
	public Vector3 zoomInPoint = new Vector3(0,0,0);
	public Vector3 zoomOutPoint = new Vector3(0,0,0);


	// Use this for initialization
	void Start ()
	{

	zoomOutPoint = this.gameObject.transform.localPosition;
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{

	//Zooming operations//
	if(Input.GetKey(KeyCode.Alpha1)){zoomedIn = true;}
	else if(Input.GetKey(KeyCode.Alpha2)){zoomedIn = false;}
	
	//Actual Zooming//
	if(zoomedIn)
		{
		// Vector3.Lerp clamps t to 1, so a t of 2 moves straight to the point in one frame.
		this.gameObject.transform.localPosition = Vector3.Lerp(this.gameObject.transform.localPosition, zoomInPoint, 2);
		}
	else
		{
		this.gameObject.transform.localPosition = Vector3.Lerp(this.gameObject.transform.localPosition, zoomOutPoint, 2);
		}
		
	
	}
}
#endregion
