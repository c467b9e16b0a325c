using UnityEngine;

/// <summary>
/// Sits on each respawn point tagged "Respawns"; the last point that Lenzo_GO reached carries the
/// found name and all the others the not found one.
/// </summary>
public class RespawnCylinder : MonoBehaviour
{
	public void SetSpawnAsIncactive ()
	{
		gameObject.name = GameController.instance.NotFoundRespawnsName;
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "Lenzo_GO") {
			GameController.instance.ResetSpawnpoints ();
			gameObject.name = GameController.instance.FoundRespawnsName;
		}
	}
}
