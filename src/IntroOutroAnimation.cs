/*
 * Eases IntroOutroObjectGO's local scale toward either SizeDecreaseScale or SizeIncreaseScale each
 * frame. IncreaseIntroSize and DecreaseIntroSize choose the target by setting one flag and
 * clearing the other.
 */
using UnityEngine;

public class IntroOutroAnimation : MonoBehaviour
{
	public bool ShrinkAtStart;
	
	public Vector3 SizeIncreaseScale = new Vector3 (0f, 0f, 0f);
	public Vector3 SizeDecreaseScale = new Vector3 (0f, 0f, 0f);
	
	public bool beginShrinking;
	public bool beginGrowing;
	
	public float timeToShrink;
	
	public GameObject IntroOutroObjectGO;
	
	// Use this for initialization
	void Start ()
	{
		if (ShrinkAtStart) {
			DecreaseIntroSize ();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (beginShrinking) {
			// Each frame covers a fraction timeToShrink × deltaTime of the remaining gap. For
			// example, 2 at 60 fps closes about 3% per frame, so the scale slows as it nears the
			// target. Growing uses the same rate.
			IntroOutroObjectGO.transform.localScale = new Vector3 (Mathf.Lerp (IntroOutroObjectGO.transform.localScale.x, SizeDecreaseScale.x, timeToShrink * Time.deltaTime), Mathf.Lerp (IntroOutroObjectGO.transform.localScale.y, SizeDecreaseScale.y, timeToShrink * Time.deltaTime), Mathf.Lerp (IntroOutroObjectGO.transform.localScale.z, SizeDecreaseScale.z, timeToShrink * Time.deltaTime));
		} else if (beginGrowing) {
			IntroOutroObjectGO.transform.localScale = new Vector3 (Mathf.Lerp (IntroOutroObjectGO.transform.localScale.x, SizeIncreaseScale.x, timeToShrink * Time.deltaTime), Mathf.Lerp (IntroOutroObjectGO.transform.localScale.y, SizeIncreaseScale.y, timeToShrink * Time.deltaTime), Mathf.Lerp (IntroOutroObjectGO.transform.localScale.z, SizeIncreaseScale.z, timeToShrink * Time.deltaTime));
			
		}
	}
	
	public void IncreaseIntroSize ()
	{
		beginShrinking = false;
		beginGrowing = true;
	}
	
	public void DecreaseIntroSize ()
	{
		beginGrowing = false;
		beginShrinking = true;
		
	}
}
