// A plain stand-in for the Unity engine: the built-in components and assets that the scripts use.
// Nothing here simulates physics, renders or plays sound.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A plain projection around the camera's position: ten world units span the viewport.
	/// </summary>
	public class Camera : Component
	{
		public Vector3 WorldToViewportPoint (Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3 (0.5f + d.x / 10f, 0.5f + d.y / 10f, d.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 position)
		{
			return transform.position + new Vector3 ((position.x - 0.5f) * 10f, (position.y - 0.5f) * 10f, position.z);
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>
	/// Made by the host's part, which sends OnCollisionEnter with it.
	/// </summary>
	public class Collision
	{
		public GameObject gameObject;

		public Collision (GameObject other)
		{
			gameObject = other;
		}
	}

	public class Rigidbody : Component
	{
		public float drag;
		public bool freezeRotation;
	}

	public class Material : Object
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public enum PlayMode
	{
		StopSameLayer,
		StopAll
	}

	public class AnimationState
	{
		public float length;
	}

	/// <summary>
	/// Named clips with their lengths, added by the host's part; the clip started last plays for its
	/// length.
	/// </summary>
	public class Animation : Component
	{
		Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState> ();
		string playing;
		float startTime;

		public void AddClip (string name, float length)
		{
			AnimationState state = new AnimationState ();
			state.length = length;
			clips [name] = state;
		}

		public AnimationState this [string name] {
			get { return clips.ContainsKey (name) ? clips [name] : null; }
		}

		public void CrossFade (string name)
		{
			playing = name;
			startTime = Time.time;
		}

		public bool Play (string name, PlayMode mode)
		{
			CrossFade (name);
			return clips.ContainsKey (name);
		}

		public bool IsPlaying (string name)
		{
			return playing == name && clips.ContainsKey (name) && Time.time - startTime < clips [name].length;
		}
	}

	public class ParticleEmitter : Component
	{
		public int particleCount;

		public void Emit (int count)
		{
			particleCount += count;
		}
	}
}
