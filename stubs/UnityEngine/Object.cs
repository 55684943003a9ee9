// Stand-in for the Unity engine (not Unity's code): objects, game objects and components, with
// the members the game's scripts call. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override string ToString() { return name; }

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			if (go == null) go = ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = go.CloneTree(null, map);
			copy.name = go.name + "(Clone)";
			foreach (object clone in map.Values)
			{
				Component c = clone as Component;
				if (c != null && !(c is Transform)) Remap(c, map);
			}
			Engine.Register(copy);
			return (Object)map[original];
		}

		// Fields that point inside the copied hierarchy are pointed at the copy.
		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					object mapped;
					if (value is Object && map.TryGetValue(value, out mapped))
					{
						f.SetValue(c, mapped);
					}
					else if (value is Object[])
					{
						Array items = (Array)((Array)value).Clone();
						for (int i = 0; i < items.Length; i++)
						{
							object item = items.GetValue(i);
							if (item != null && map.TryGetValue(item, out mapped)) items.SetValue(mapped, i);
						}
						f.SetValue(c, items);
					}
				}
			}
		}

		/// <summary>
		/// Unlike Unity, no OnDestroy or OnDisable message is sent here, and a Transform is removed
		/// like any other component, where Unity refuses to destroy a Transform.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.transform.parent = null;
				go.Kill();
			}
			else
			{
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		internal bool registered;
		/// <summary>
		/// Any string is accepted here, whereas in Unity, setting a tag that is not defined in the
		/// project throws.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool register)
		{
			this.name = name;
			AddComponent<Transform>();
			if (register) Engine.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			Engine.hierarchyVersion++;
			c.gameObject = this;
			components.Add(c);
			if (registered) Engine.Register(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			if (found != null) return found;
			foreach (Transform child in transform.children)
			{
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>
		/// Unity's GameObject.Find also accepts a path with '/' and skips inactive objects, but
		/// this stub compares the whole name against every registered object that is not destroyed.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (!go.destroyed && go.name == name) return go;
			return null;
		}

		internal GameObject CloneTree(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(name, false);
			copy.tag = tag;
			map[this] = copy;
			Transform t = copy.transform;
			map[transform] = t;
			t.localPosition = transform.localPosition;
			t.localRotation = transform.localRotation;
			if (parent != null) t.Attach(parent);
			for (int i = 1; i < components.Count; i++)
			{
				Component c = components[i].Copy();
				c.gameObject = copy;
				copy.components.Add(c);
				map[components[i]] = c;
			}
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree(t, map);
			return copy;
		}

		internal void Kill()
		{
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children) child.gameObject.Kill();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Camera camera { get { return gameObject.camera; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		/// <summary>
		/// MemberwiseClone copies every field, private and unserialized ones too, and the copy
		/// shares any list or other reference with the original; Unity's Instantiate copies only
		/// serialized fields and makes its own copies of serialized lists.
		/// </summary>
		internal virtual Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.destroyed = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal Action start, update, lateUpdate, drawGizmos;
		internal Action<Collider> triggerEnter, triggerExit;
		internal Action<bool> applicationPause;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(co);
			co.Step();
			return co;
		}

		// The messages Unity sends by name are looked up once per instance.
		internal void BindMessages()
		{
			started = false;
			start = Bind<Action>("Start");
			update = Bind<Action>("Update");
			lateUpdate = Bind<Action>("LateUpdate");
			drawGizmos = Bind<Action>("OnDrawGizmos");
			triggerEnter = Bind<Action<Collider>>("OnTriggerEnter", typeof(Collider));
			triggerExit = Bind<Action<Collider>>("OnTriggerExit", typeof(Collider));
			applicationPause = Bind<Action<bool>>("OnApplicationPause", typeof(bool));
		}

		T Bind<T>(string message, params Type[] parameters) where T : Delegate
		{
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
				if (m != null) return (T)m.CreateDelegate(typeof(T), this);
			}
			return null;
		}
	}

	public sealed class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				Attach(value);
				position = p;
				rotation = r;
			}
		}

		internal void Attach(Transform newParent)
		{
			Engine.hierarchyVersion++;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>
		/// Unity's Transform.FindChild also takes a path such as "a/b", but this stub matches only
		/// the name of a direct child.
		/// </summary>
		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (child.name == name) return child;
			return null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		// Moves and turns in the object's own axes.
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 forward = worldPosition - position;
			if (forward.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(forward);
		}
	}
}
