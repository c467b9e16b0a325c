using System.IO;
using UnityEngine;

// Plays the hub scene as Unity would: builds in code what ChristmasScene holds, loads it, and sends
// Lenzo_GO's collision to each key still shown. The game's own log is silenced; what is printed was
// computed by the scripts.
public static class Program
{
	static TextWriter output;
	static GameController game;
	static MinigameUnlockmanager unlocks;
	static GameObject lenzo, portal, allCandyLabel;
	static KeyCollectible[] keys = new KeyCollectible[3];

	public static void Main ()
	{
		output = System.Console.Out;
		System.Console.SetOut (TextWriter.Null);
		Engine.scenes ["ChristmasScene"] = BuildChristmasScene;
		Application.LoadLevel ("ChristmasScene");
		Engine.Frame (0.02f);
		Print ("start");
		foreach (KeyCollectible key in keys) {
			if (key.gameObject.activeSelf) {
				game.audioController.SFX_UnlockChime.isPlaying = false;
				key.gameObject.SendMessage ("OnCollisionEnter", new Collision (lenzo));
				while (key != null) {
					Engine.Frame (0.02f);
				}
				Engine.Frame (0.02f);
				Print ("key " + key.IDNum);
			}
		}
		// Unity saves the prefs on quit.
		PlayerPrefs.Save ();
		output.WriteLine ("saved in " + PlayerPrefs.path);
	}

	static void Print (string when)
	{
		string triggers = string.Empty;
		for (int i = 0; i < unlocks.minigameTriggers.Length; i++) {
			triggers += unlocks.minigameTriggers [i].name + (unlocks.minigameTriggers [i].activeSelf ? " active (" : " inactive (") + unlocks.playerLocks [i].spriteName + ", " + unlocks.minimapLock [i].spriteName + ") ";
		}
		output.WriteLine (when + ": keys " + game.keyCountLabel.text + " | " + triggers + "| unlock chime " + (game.audioController.SFX_UnlockChime.isPlaying ? "played" : "silent")
			+ " | next level portal " + (portal.activeSelf ? "shown" : "hidden") + " | collected-all label " + (allCandyLabel.activeSelf ? "shown" : "hidden"));
	}

	static GameObject Make (string name, Vector3 position)
	{
		GameObject go = new GameObject (name);
		go.transform.position = position;
		return go;
	}

	static void BuildChristmasScene ()
	{
		game = Make ("GameController", new Vector3 (0f, 0f, 0f)).AddComponent<GameController> ();
		game.GameCamera = Make ("GameCamera", new Vector3 (0f, 5f, -10f)).AddComponent<Camera> ();
		game.audioController = game.gameObject.AddComponent<AudioController> ();
		game.audioController.SFX_KeyCollectionSound = game.gameObject.AddComponent<AudioSource> ();
		game.audioController.SFX_UnlockChime = game.gameObject.AddComponent<AudioSource> ();
		game.sparkParticle = game.gameObject.AddComponent<ParticleEmitter> ();
		Make ("KeyCountLabel", new Vector3 (0f, 0f, 0f)).AddComponent<UILabel> ();
		Make ("KeyTransform", new Vector3 (0f, 8f, 0f));
		portal = Make ("NextLevelPortal", new Vector3 (0f, 0f, 20f));
		allCandyLabel = Make ("CollectedAllCandyLabel", new Vector3 (0f, 0f, 0f));
		lenzo = Make ("Lenzo_GO", new Vector3 (0f, 0f, 0f));
		lenzo.AddComponent<Collider> ();
		GameObject candyModel = Engine.Prefab (new GameObject ("CandyCornModel"));
		for (int i = 0; i < keys.Length; i++) {
			keys [i] = Make ("Key" + (i + 1), new Vector3 (5f * i - 5f, 1f, 5f)).AddComponent<KeyCollectible> ();
			keys [i].IDNum = i + 1;
			keys [i].candyGameObjects = new GameObject[] { candyModel };
		}
		unlocks = Make ("MinigameUnlockmanager", new Vector3 (0f, 0f, 0f)).AddComponent<MinigameUnlockmanager> ();
		game.levelUnlockManager = unlocks;
		unlocks.unlockThresholds = new int[] { 1, 3 };
		unlocks.minigameTriggers = new GameObject[] { Make ("SledRunTrigger", new Vector3 (10f, 0f, 0f)), Make ("TriviaTrigger", new Vector3 (-10f, 0f, 0f)) };
		unlocks.playerLocks = new UISprite[] { Lock ("SledRunLock"), Lock ("TriviaLock") };
		unlocks.minimapLock = new UISprite[] { Lock ("SledRunMinimapLock"), Lock ("TriviaMinimapLock") };
		unlocks.celebrationTexttexture = Make ("CelebrationText", new Vector3 (0f, 0f, 0f)).AddComponent<UITexture> ();
		unlocks.scaleTweenerScript = unlocks.celebrationTexttexture.gameObject.AddComponent<TweenScale> ();
		unlocks.loopedMusicPrefab = Make ("LoopedMusic", new Vector3 (0f, 0f, 0f)).AddComponent<AudioSource> ();
		unlocks.textDisplayTime = 2f;
		unlocks.alphaTransitionTime = 2f;
	}

	static UISprite Lock (string name)
	{
		UISprite sprite = Make (name, new Vector3 (0f, 0f, 0f)).AddComponent<UISprite> ();
		sprite.spriteName = "Lock_icon_Locked";
		return sprite;
	}
}
