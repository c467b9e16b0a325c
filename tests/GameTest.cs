/*
 * Base class for every test class. It resets the static engine, gives PlayerPrefs a fresh
 * temporary file and seeds Random before each test. It also provides helpers that create objects,
 * step frames and deliver trigger or collision messages.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Builds, in code, the objects that a scene would hold, and plays the physics and NGUI messages.
public class GameTest
{
	protected GameController game;
	protected GameObject lenzo;

	public GameTest ()
	{
		// The engine is reached through static calls, which is why test parallelization is
		// switched off for the whole assembly.
		Engine.Reset ();
		// Path.GetTempFileName creates a new empty file, so saved prefs never leak between tests.
		PlayerPrefs.path = System.IO.Path.GetTempFileName ();
		Random.seed = 1;
	}

	protected static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	protected static void Frames (float seconds)
	{
		// Steps in 0.02-second frames while the running time is below `seconds`, so 1f gives about
		// 50 frames. Float accumulation can add one frame.
		for (float t = 0f; t < seconds; t += 0.02f) {
			Engine.Frame (0.02f);
		}
	}

	protected static void Hit (Component target, GameObject other)
	{
		target.gameObject.SendMessage ("OnCollisionEnter", new Collision (other));
	}

	protected static void Enter (Component target, GameObject other, string message = "OnTriggerEnter")
	{
		// Reuses the other object's Collider if it has one and adds one otherwise. `message` lets
		// the same helper send OnTriggerExit.
		target.gameObject.SendMessage (message, other.GetComponent<Collider> () ?? other.AddComponent<Collider> ());
	}

	// A GameController with its audio, spark, key icon and label, cameras, and Lenzo_GO.
	protected void Game ()
	{
		game = Add<GameController> ("GameController");
		game.audioController = game.gameObject.AddComponent<AudioController> ();
		// Gives every public field of AudioController its own AudioSource with a clip, so a test
		// can read each field's isPlaying.
		foreach (System.Reflection.FieldInfo field in typeof(AudioController).GetFields ()) {
			AudioSource source = game.gameObject.AddComponent<AudioSource> ();
			source.clip = new AudioClip ();
			field.SetValue (game.audioController, source);
		}
		game.sparkParticle = game.gameObject.AddComponent<ParticleEmitter> ();
		game.GameCamera = Add<Camera> ("GameCamera");
		game.UICamera = Add<Camera> ("UICamera");
		game.enemyCountLabel = Add<UILabel> ("EnemyCountLabel");
		new GameObject ("KeyTransform").transform.position = new Vector3 (0f, 10f, 0f);
		Add<UILabel> ("KeyCountLabel");
		lenzo = Add<Collider> ("Lenzo_GO").gameObject;
	}

	// A key with a candy model prefab.
	protected static KeyCollectible Key (int id)
	{
		KeyCollectible key = Add<KeyCollectible> ("Key" + id);
		key.IDNum = id;
		key.candyGameObjects = new GameObject[] { Engine.Prefab (new GameObject ("CandyModel")) };
		return key;
	}
}
