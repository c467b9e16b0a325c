using UnityEngine;

/// <summary>
/// The game camera's own object; the sled switches it between its place at Start and the sled view.
/// </summary>
public class LenzoCameraGO : MonoBehaviour
{
	public Vector3 sledViewPosition = new Vector3 (0, 0, 0);
	
	Vector3 startingPosition;
	
	bool inSledView;
	
	// Use this for initialization
	void Start ()
	{
		startingPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void SetSledcameraPosition ()
	{
		inSledView = !inSledView;
		transform.localPosition = inSledView ? sledViewPosition : startingPosition;
	}
	
}
