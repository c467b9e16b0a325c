/*
 * A cooldown icon that turns to face the game camera every frame. Its three methods set the
 * sprite's fill from 0 to 1, and the full and empty states also set alpha.
 */
using UnityEngine;

public class snowballIcon : MonoBehaviour {
	public UISprite snowBallIconImage;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	gameObject.transform.LookAt(GameController.instance.GameCamera.gameObject.transform.position);
	}
	
	public void SnowballCooldownFull(){
	snowBallIconImage.alpha = 1;
	snowBallIconImage.fillAmount = 1;
		}
	public void SnowBallCooldownEmpty(){
	snowBallIconImage.alpha = .5f;
	snowBallIconImage.fillAmount = 0;
		}
	
	/// <summary>
	/// Only the fill changes here, so alpha stays at the last value set, which is 0.5 after
	/// SnowBallCooldownEmpty.
	/// </summary>
	public void UpdateSnowBallImage(float imageFill){
	Debug.Log( " image fill = " + imageFill.ToString());
	snowBallIconImage.fillAmount = imageFill;
			
		}
}
