// A plain stand-in for the Unity engine: objects, components and the scene they live in.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		internal virtual bool dead { get { return destroyed; } }

		// A destroyed object compares equal to null and converts to false, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.dead;
			bool bNull = (object)b == null || b.dead;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		/// <summary>
		/// Copies a GameObject with its children and components into the scene; references to objects
		/// inside the copied hierarchy point at the copies.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy ((GameObject)original, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			List<MonoBehaviour> woken = new List<MonoBehaviour> ();
			foreach (KeyValuePair<Object, Object> pair in copies) {
				if (!(pair.Key is Component) || pair.Key is Transform) {
					continue;
				}
				for (System.Type type = pair.Key.GetType (); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						field.SetValue (pair.Value, Remap (field.GetValue (pair.Key), copies));
					}
				}
				if (pair.Value is MonoBehaviour) {
					woken.Add ((MonoBehaviour)pair.Value);
				}
			}
			foreach (MonoBehaviour behaviour in woken) {
				Engine.Call (behaviour, "Awake", new object[0]);
			}
			return copy;
		}

		static GameObject Copy (GameObject original, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			copies [original] = copy;
			copies [original.transform] = copy.transform;
			foreach (Component component in original.components) {
				if (!(component is Transform)) {
					Component added = copy.Add ((Component)System.Activator.CreateInstance (component.GetType ()));
					copies [component] = added;
				}
			}
			foreach (Transform child in original.transform.children) {
				GameObject childCopy = Copy (child.gameObject, copies);
				childCopy.transform.parentTransform = copy.transform;
				copy.transform.children.Add (childCopy.transform);
			}
			return copy;
		}

		static object Remap (object value, Dictionary<Object, Object> copies)
		{
			Object reference = value as Object;
			if ((object)reference != null && copies.ContainsKey (reference)) {
				return copies [reference];
			}
			Object[] references = value as Object[];
			if (references != null) {
				System.Array array = (System.Array)references.Clone ();
				for (int i = 0; i < array.Length; i++) {
					array.SetValue (Remap (array.GetValue (i), copies), i);
				}
				return array;
			}
			return value;
		}

		/// <summary>
		/// Removes a GameObject and its children at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		/// <summary>
		/// Removes a GameObject and its children after that many seconds of game time.
		/// </summary>
		public static void Destroy (Object obj, float seconds)
		{
			Engine.destroys.Add (new KeyValuePair<float, GameObject> (Time.time + seconds, (GameObject)obj));
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component> ();
		readonly Transform ownTransform;

		public GameObject (string name)
		{
			this.name = name;
			ownTransform = Add (new Transform ());
			Engine.scene.Add (this);
		}

		public Transform transform { get { return ownTransform; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy {
			get { return active && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public void SetActive (bool value)
		{
			active = value;
		}

		internal T Add<T> (T component) where T : Component
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>
		/// Adds the component and wakes it at once; its Start runs before its first Update.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = Add (new T ());
			Engine.Call (component, "Awake", new object[0]);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		public Component GetComponent (string typeName)
		{
			return components.Find (component => component.GetType ().Name == typeName);
		}

		/// <summary>
		/// Finds an active object of the scene by name.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.scene.Find (go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.scene.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		/// <summary>
		/// Calls the method on each component of this object; with no receiver it logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			if (!Receive (methodName, value)) {
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>
		/// Calls the method on this object and then on each parent.
		/// </summary>
		public void SendMessageUpwards (string methodName)
		{
			SendMessageUpwards (methodName, null);
		}

		public void SendMessageUpwards (string methodName, object value)
		{
			bool received = false;
			for (Transform t = ownTransform; t != null; t = t.parent) {
				received |= t.gameObject.Receive (methodName, value);
			}
			if (!received) {
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool Receive (string methodName, object value)
		{
			bool received = false;
			foreach (Component component in components.ToArray ()) {
				received |= Engine.Call (component, methodName, new object[] { value });
			}
			return received;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool dead { get { return destroyed || gameObject == null; } }

		public Transform transform { get { return gameObject.transform; } }

		public Animation animation { get { return gameObject.GetComponent<Animation> (); } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine, null);
		}

		public void StartCoroutine (string methodName)
		{
			MethodInfo method = Engine.Method (GetType (), methodName);
			Engine.StartCoroutine (this, (IEnumerator)method.Invoke (this, null), methodName);
		}

		/// <summary>
		/// Stops the coroutines of this behaviour that were started by that name.
		/// </summary>
		public void StopCoroutine (string methodName)
		{
			Engine.coroutines.RemoveAll (co => co.owner == this && co.name == methodName);
		}
	}
}
