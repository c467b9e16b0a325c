/*
 * Counts lost candies and shows one frown face per lost candy, in array order. Falling candies
 * reach it through the static instance, which the first Start to run claims.
 */
using UnityEngine;
#region CandyCollecterController
public class CandyCollecterController : MonoBehaviour {
	public static CandyCollecterController instance;
	public GameObject[] frownFaces = new GameObject[5];
	public int lostCandies;
	// Use this for initialization
	void Start ()
	{
		
		if(instance == null){instance = this;}
		InitGame();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void InitGame()
	{
	
	for(int i=0; i < frownFaces.Length; i++)
		{
		frownFaces[i].SetActive(false);
		}
	
	}
	
	public void IncrementLostCandyCount()
	{
	lostCandies ++;
	UpdateFrownFaceCount(lostCandies);
	
	}
	
	
	private void UpdateFrownFaceCount(int lostCandyCount)
	{
	
for(int i=0; i < frownFaces.Length; i++)
		{
		// Faces below the count switch on: with 2 lost, indices 0 and 1 show, and counts past the
		// array length show every face.
		if(i < lostCandyCount){frownFaces[i].SetActive(true);}
		
		}
	}
	
	
	
}
#endregion
