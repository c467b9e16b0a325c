using UnityEngine;
using System.Collections;

/// <summary>
/// Plays named clips for each enemy type and renames the attack colliders to mark them active or
/// idle. Other objects can tell the state from the name.
/// </summary>
public class EnemyAnimation : MonoBehaviour {

// Animations
	public const string ghostIdleAnimation = "idle_hover";
	public const string jackIdleAnimation = "idle";
	
	public const string ghostMoveAnimation = "idle_side_to_side";
	public const string jackMoveAnimation = "walk";
	
	public const string ghostAttackAnimation= "spin_attack";
	public const string jackAttackAnimation= "attack";
	
	public const string ghostDeathAnimation= "panic";
	public const string jackDeathAnimation= "die";
	
	public enum EnemyType{None, JackOlantern, Ghost} // Choose the type of enemy
	
	public EnemyType currentEnemyType; // Set the enemy type
	public GameObject attackCollider;  // Left Weapon, this handles the attacking spheres on the ghost, there are left and right hands
	public GameObject attackColliderrightPaw; // This handles the right hand for the Jacko ... 
	public bool attacking; // This is to control when the enemy looses the ability to attack
	public bool enemyIsDead;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	//Initalizing the attack colliders
	if(enemyIsDead == false)
		{
		// The two halves of this test are the same, so the right paw's name is never checked.
		if(attackCollider.name != "activeAttackSphere" && attacking == true || attackCollider.name != "activeAttackSphere" && attacking == true)
			{
			if(currentEnemyType == EnemyType.JackOlantern)
				{
				attackCollider.name = "activeAttackSphere";
				attackColliderrightPaw.name = "activeAttackSphere";
				}
			else if(currentEnemyType == EnemyType.Ghost)
				{
				attackCollider.gameObject.name = "activeAttackSphere";
				}
		}
		else if(attackCollider.name != "attackSphere" && attacking == false)
			{
			// Both Jack and Ghost need attackColliderrightPaw assigned, because the death branch
			// uses it for either type.
			if(currentEnemyType == EnemyType.JackOlantern)
				{
				attackCollider.SetActive(true);
				attackColliderrightPaw.SetActive(true);
				attackCollider.name = "attackSphere";
				attackColliderrightPaw.name = "attackSphere";
				}
			else if(currentEnemyType == EnemyType.Ghost)
				{
				attackCollider.SetActive(true);
				attackCollider.gameObject.name = "attackSphere";
				}
		}
		}
	else // Deactivates attacking spheres if enemies die...
		{
		if(attackCollider.activeSelf == true)
			{
			attackCollider.SetActive(false);
			}
			if(attackColliderrightPaw.activeSelf == true)
			{
			attackColliderrightPaw.SetActive(false);
			}
		}
	}
	
	#region Public Animation Methods
	public void PlayIdleAnimation()
	{
	if(currentEnemyType == EnemyType.Ghost)
		{
		animation.CrossFade(ghostIdleAnimation);
		}
	else if(currentEnemyType == EnemyType.JackOlantern)
		{
		animation.CrossFade(jackIdleAnimation);
		}
	}
	
	public void PlayMoveAnimation()
	{
	if(currentEnemyType == EnemyType.Ghost && attacking == false)
		{
		animation.CrossFade(ghostMoveAnimation);
		}
	else if(currentEnemyType == EnemyType.JackOlantern && attacking == false)
		{
		animation.CrossFade(jackMoveAnimation);
		}
	}
	
	public void PlayAttackAnimation()
	{
	if(currentEnemyType == EnemyType.Ghost)
		{
		animation.CrossFade(ghostAttackAnimation);
		StartCoroutine(InitcharacteAttackSequence());
		}
	else if(currentEnemyType == EnemyType.JackOlantern)
		{
		animation.CrossFade(jackAttackAnimation);
		}
	// A Ghost starts the sequence twice. The attacking flag lets only the first one open the
	// colliders.
	StartCoroutine(InitcharacteAttackSequence());
	}
	
	public void PlayDeathAnimation()
	{
	enemyIsDead = true;
	if(currentEnemyType == EnemyType.Ghost)
		{
		animation.CrossFade(ghostDeathAnimation);
		}
	else if(currentEnemyType == EnemyType.JackOlantern)
		{
		animation.CrossFade(jackDeathAnimation);
		}
	}
	#endregion
	
	IEnumerator InitcharacteAttackSequence()
	{
	if(enemyIsDead == false)
		{
		yield return new WaitForSeconds(.5f); // Pausing attack animation
		if(attacking == false) // Keeping track that the attacking animation is playing
			{
			attacking = true;
			// This chunk of code controls the opening and closing of the attack spheres depending on...
			// the enemy type and the state of the "attack sphere" in the dome of the actual enemy...
			// This solves the problem of the sphere staying on after the animation is done if and when Lenzo escaped...
			if(currentEnemyType == EnemyType.Ghost)
				{
				attackCollider.SetActive(true);
				// Ghost keeps attacking for the full clip length, while Jack uses half of its
				// clip.
				yield return new WaitForSeconds(animation[ghostAttackAnimation].length);
				attacking = false;
				}
			else if(currentEnemyType == EnemyType.JackOlantern)
				{
				attackCollider.SetActive(true);
				attackColliderrightPaw.SetActive(true);
				yield return new WaitForSeconds(animation[jackAttackAnimation].length/2);
				attacking = false;
				}
			}
		}
	}
}
