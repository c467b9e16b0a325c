/*
 * A falling candy that shows one randomly chosen visual child and settles itself on its first
 * matching collision. Hitting the catcher spawns a happy-face effect. Hitting the floor spawns a
 * sad-face effect and adds a lost candy to the shared collector. Either way the candy is then
 * destroyed.
 */
using UnityEngine;
#region CandyDropCandyCollectible
public class CandyDropCandyCollectible : MonoBehaviour {
	public enum candytype{None, GummiBears, Peppermints, CandyCorn}
	public candytype currentCandyType;
	public enum candyQuality{None, Good, Bad}
	public candyQuality currentCandyQuality;
	public GameObject particleHappyFace;
	public GameObject particleSadFace;
	public GameObject particleSkeleton;
	public GameObject candyParticle;
	public GameObject[] candyGameObjects = new GameObject[0];
	// Use this for initialization
	void Start ()
	{
		// Integer Random.Range excludes the upper bound, so with 3 children the pick is 0, 1 or 2
		// and exactly one child stays active.
		int cachedCandyType = Random.Range(0, candyGameObjects.Length);
		
	
		for(int i=0; i < candyGameObjects.Length; i++)
			{
			
			if(cachedCandyType != i){candyGameObjects[i].SetActive(false);}
			else {candyGameObjects[i].SetActive(true);}
			
			}
		}
	
	
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	
	
	void OnCollisionEnter(Collision other)
	{
	Debug.Log("other gameobject name = " + other.gameObject.name);
		if(other.gameObject.name == "Lenzo_GO_CandyDrop")
		{
	
		Instantiate(particleHappyFace, this.gameObject.transform.localPosition, Quaternion.identity);
		Destroy(this.gameObject);
		}
		
	if(other.gameObject.name == "CC_frameFloor")
		{
	
		Instantiate(particleSadFace, this.gameObject.transform.localPosition, Quaternion.identity);
		CandyCollecterController.instance.IncrementLostCandyCount();
		Destroy(this.gameObject);
		}
	
	}
	
	
}
#endregion
