/*
 * Plays an enemy's idle, move, attack and death clips, picking the clip name by currentEnemyType,
 * and runs a timed cooldown for the Ghost's thrown snowball. PlayAttackAnimation spawns the
 * snowball, empties the cooldown icon, stamps snowBallCoolDownTime and starts
 * InitcharacteAttackSequence, which holds the attacking flag for the clip's length. While
 * attacking is set, PlayMoveAnimation plays nothing. Update refills the icon from the elapsed time
 * until the threshold passes, then makes snowballs available again. PlayDeathAnimation sets
 * enemyIsDead, which stops those cooldown updates.
 */
using UnityEngine;
using System.Collections;

public class EnemySnowballerAnimation : MonoBehaviour
{
	/// <summary>
	/// None matches no branch, so the Play methods start no clip for it, although
	/// PlayDeathAnimation still sets enemyIsDead.
	/// </summary>
	public enum EnemyType
	{
		None,
		JackOlantern,
		Ghost
	}
	public const string snowBallerIdleAnimation = "idle";
	public const string jackIdleAnimation = "idle";
	
	public const string snowBallerRunAnimation = "run";
	public const string jackMoveAnimation = "walk";
	
	public const string snowballerAttackAnimation = "attackSpearThrow";
	public const string jackAttackAnimation = "attack";
	
	public const string snowBallerDeathAnimation = "death";
	public const string jackDeathAnimation = "die";
	public EnemyType currentEnemyType;
	
	public GameObject attackCollider;
	public GameObject attackColliderrightPaw;
	
	public bool attacking;
	
	public bool enemyIsDead;
	
	
	public GameObject enemySnowball;
	
	public snowballIcon snowBallsicon;
	
	//snowball cooldown
	public float snowBallCoolDownTime;
	public bool snowBallsAvailable = true;
	public float snowBalltimeThreshold = 5f;
	
	// Use this for initialization
	void Start ()
	{
		snowBallCoolDownTime = Time.time;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!enemyIsDead) {
			// With a threshold of 5 and a throw at t=10, the icon reads 0.5 at t=12.5, and
			// snowballs come back on the first frame after t=15. Once they are available, the else
			// branch keeps sending 1, because Clamp01 caps the value.
			if (Time.time - snowBallCoolDownTime > snowBalltimeThreshold && !snowBallsAvailable) {
				snowBallsicon.SnowballCooldownFull ();
				snowBallsAvailable = true;
			} else {
				// Update CoolDown Icon
				float fCoolDownPercentage = Mathf.Clamp01 ((Time.time - snowBallCoolDownTime) / snowBalltimeThreshold);
				snowBallsicon.UpdateSnowBallImage (fCoolDownPercentage);
			}
		}
	}
	public void PlayIdleAnimation ()
	{
		if (currentEnemyType == EnemyType.Ghost) {
			animation.CrossFade (snowBallerIdleAnimation);
		} else if (currentEnemyType == EnemyType.JackOlantern) {
			
			animation.CrossFade (jackIdleAnimation);
		}
	}
	public void PlayMoveAnimation ()
	{
		if (currentEnemyType == EnemyType.Ghost && !attacking) {
			animation.CrossFade (snowBallerRunAnimation);
		} else if (currentEnemyType == EnemyType.JackOlantern && !attacking) {
			animation.CrossFade (jackMoveAnimation);
		}
	}
	
	
	public void PlayAttackAnimation ()
	{
		// The IsPlaying check keeps repeated calls during the throw clip from spawning more
		// snowballs, and snowBallsAvailable blocks throws until the cooldown ends.
		if (snowBallsAvailable && currentEnemyType == EnemyType.Ghost && !animation.IsPlaying (snowballerAttackAnimation)) {
			animation.CrossFade (snowballerAttackAnimation);
			//GameObject clone
			GameObject go = Instantiate (enemySnowball, new Vector3 (this.gameObject.transform.position.x, this.gameObject.transform.position.y + 1f, this.gameObject.transform.position.z), Quaternion.identity) as GameObject;
			go.transform.localEulerAngles = new Vector3 (0f, this.gameObject.transform.localEulerAngles.y, 0f);
			snowBallsicon.SnowBallCooldownEmpty ();
			StartCoroutine (InitcharacteAttackSequence ());
			snowBallsAvailable = false;
			// Update measures the cooldown from this moment.
			snowBallCoolDownTime = Time.time;
		}
	}
	
	public void PlayDeathAnimation ()
	{
		enemyIsDead = true;
		if (currentEnemyType == EnemyType.Ghost) {
			// Play with StopAll cuts off any other clip at once, where CrossFade would blend into
			// it.
			animation.Play (snowBallerDeathAnimation, PlayMode.StopAll);
			
		} else if (currentEnemyType == EnemyType.JackOlantern) {
			
			animation.CrossFade (jackDeathAnimation);
		}
	}
	
	IEnumerator InitcharacteAttackSequence ()
	{
		if (!enemyIsDead) {
			// Waits half a second before checking the flag, and leaves it alone if an attack
			// already holds it.
			yield return new WaitForSeconds (0.5f);
			if (!attacking) {
				attacking = true;
				if (currentEnemyType == EnemyType.Ghost) {
					yield return new WaitForSeconds (animation [snowballerAttackAnimation].length);
					attacking = false;
				} else if (currentEnemyType == EnemyType.JackOlantern) {
					attackCollider.SetActive (true);
					attackColliderrightPaw.SetActive (true);
					
					
					// The Jack branch releases attacking after half its clip, where the Ghost
					// branch waits for the whole clip.
					yield return new WaitForSeconds (animation [jackAttackAnimation].length / 2f);
					attacking = false;
				}
				
			}
		}
	}
	
	
	
}
