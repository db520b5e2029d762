// Stand-in for Unity's UnityEngine: objects, game objects, components, transforms and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// a destroyed object is equal to null, as in Unity
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate((GameObject)original, position, rotation);
		}

		/// <summary>
		/// Casts to GameObject, so passing a component throws InvalidCastException here, where
		/// Unity destroys just that component.
		/// </summary>
		public static void Destroy(Object obj) { Engine.destroyQueue.Add((GameObject)obj); }

		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.Scene().SelectMany(g => g.components.Prepend<Object>(g)).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		// Unity 4 stops only the coroutines started by name; the scripts start theirs from an IEnumerator
		public void StopCoroutine(string methodName) { }

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal List<Component> components = new List<Component>();
		// a prefab lies outside the scene: never updated, never found
		internal bool prefab;

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		// the host marks the objects it builds as prefabs
		public GameObject AsPrefab() { prefab = true; return this; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// A missing Animation, Rigidbody or Renderer is added on first access here, where Unity's
		/// shortcut properties return null.
		/// </summary>
		T Get<T>() where T : Component { return GetComponent<T>() ?? AddComponent<T>(); }
		public Animation animation { get { return Get<Animation>(); } }
		public Rigidbody rigidbody { get { return Get<Rigidbody>(); } }
		public Renderer renderer { get { return Get<Renderer>(); } }

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName);
		}

		/// <summary>
		/// Compares the whole name with each scene object's name, with no path lookup across '/' as
		/// Unity does.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Scene().FirstOrDefault(g => g.name == name); }

		/// <summary>
		/// An undefined tag gives null here, and an empty array from FindGameObjectsWithTag, where
		/// Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Scene().FirstOrDefault(g => g.tag == tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Scene().Where(g => g.tag == tag).ToArray(); }
	}

	// world position and rotation are composed through the parents; scale is kept but not applied
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// keeps the world position and rotation
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if ((object)parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if ((object)value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return (object)parentTransform == null ? localPosition : parentTransform.rotation * localPosition + parentTransform.position; }
			set { localPosition = (object)parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return (object)parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = (object)parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		// moves along the object's own axes
		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }

		/// <summary>
		/// Looks only at direct children with exactly that name, where Unity also follows paths
		/// such as "a/b".
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
		public int GetChildCount() { return children.Count; }
		public Transform GetChild(int index) { return children[index]; }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int frame;
		internal float since;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class ExecuteInEditMode : Attribute { }
}
