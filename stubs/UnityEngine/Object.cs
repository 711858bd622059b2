// Stand-in for Unity's UnityEngine (see shared/standin.md): Object, GameObject and Component, only
// the members that the project's scripts call. Unity itself is the host and is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object; a destroyed object compares equal to null.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Transform source = original as Transform;
			GameObject clone = (source != null ? source.gameObject : (GameObject)original).Clone(position, rotation);
			return source != null ? (Object)clone.transform : clone;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj)
				Host.destroys.Add(new KeyValuePair<Object, double>(obj, Host.time + t));
		}

		/// <summary>
		/// Only a GameObject may be passed here, unlike Unity, which also accepts a component and
		/// keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public static implicit operator bool(Object exists)
		{
			return !((object)exists == null || exists.destroyed);
		}

		public static bool operator ==(Object x, Object y)
		{
			return x ? (object)x == (object)y : !y;
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}

	/// <summary>
	/// An object of the scene: a name, a tag, an active flag and its components.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent<Transform>();
			if (inScene)
				Host.scene.Add(this);
		}

		public void SetActive(bool value)
		{
			// Switching the flag calls no OnEnable or OnDisable, unlike Unity.
			active = value;
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			// The Inspector leaves no public GUIStyle null.
			foreach (FieldInfo field in typeof(T).GetFields())
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
					field.SetValue(component, new GUIStyle());
			Attach(component);
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
				behaviour.Call("Awake", null);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			// The options are ignored. A message that no component receives passes silently, where
			// Unity reports an error under RequireReceiver.
			SendMessage(methodName, (object)null);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour)
					((MonoBehaviour)component).Call(methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.scene)
				if (go.active && go.name == name)
					return go;
			return null;
		}

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(name + "(Clone)");
			clone.tag = tag;
			clone.active = active;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in components)
			{
				if (component is Transform)
					continue;
				// Fields are copied as they stand, so a field that refers to the original's
				// objects still refers to them in the clone. Unity instead remaps such references
				// to the clone's own objects.
				Component copy = (Component)Activator.CreateInstance(component.GetType());
				for (Type type = copy.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(copy, field.GetValue(component));
				clone.Attach(copy);
			}
			return clone;
		}

		internal void DestroyNow()
		{
			// No OnDestroy is sent to the components, unlike Unity.
			destroyed = true;
			foreach (Component component in components)
				component.destroyed = true;
			Host.scene.Remove(this);
		}
	}

	/// <summary>
	/// A part of a GameObject, with Unity 4's shortcuts to its siblings.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// A component that can be switched off.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A script; its messages are found by name, whatever their visibility.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal bool started;

		internal void Call(string methodName, object value)
		{
			string key = GetType().FullName + "." + methodName;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { value }, null);
		}
	}

	/// <summary>
	/// Position and rotation; the stand-in has no parenting, so root is the transform itself.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform root { get { return this; } }

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(eulerAngles);
			rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public enum Space
	{
		World = 0,
		Self = 1
	}
}
