// Stand-in for Unity 4's object model (not the engine itself): objects, components, the transform
// tree, Instantiate and Destroy, written from the game's calls. See README.md.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override bool Equals(object o) { return ReferenceEquals(this, o); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Copies the object with its children and components, named name(Clone); references
		/// inside the copied tree point at the copies.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a game object or a component can be copied here, while Unity's Instantiate also
			// copies other objects such as a material.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, map);
			copy.name = source.name + "(Clone)";
			foreach (Object o in map.Values)
				if (o is Component)
					Remap(o, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, source.activeSelf, null);
			map[source] = copy;
			foreach (Component c in source.components)
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.Reset();
				copy.components.Add(clone);
				map[c] = clone;
			}
			copy.transform = (Transform)map[source.transform];
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, map).transform.SetParent(copy.transform, false);
			return copy;
		}

		static void Remap(Object o, Dictionary<Object, Object> map)
		{
			for (Type t = o.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(o);
					Object mapped;
					if (value is Object && map.TryGetValue((Object)value, out mapped))
						f.SetValue(o, mapped);
					else if (value is Object[])
					{
						var array = (Object[])((Array)value).Clone();
						for (int i = 0; i < array.Length; i++)
							if (array[i] != null && map.TryGetValue(array[i], out mapped))
								array[i] = mapped;
						f.SetValue(o, array);
					}
				}
		}

		/// <summary>Destroys a game object at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			// Only game objects can be passed here, since a component fails the cast; Unity's
			// Destroy on a component removes just that component.
			Engine.doomed.Add((GameObject)obj);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy && go.GetComponent<T>() != null)
					return go.GetComponent<T>();
			return null;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool self = true;
		public Transform transform;

		public GameObject(string name, params Type[] types) : this(name, true, types) { }

		internal GameObject(string name, bool active, Type[] types)
		{
			this.name = name;
			self = active;
			Engine.objects.Add(this);
			if (types == null)
				return;
			transform = (Transform)AddComponent(Array.IndexOf(types, typeof(RectTransform)) >= 0 ? typeof(RectTransform) : typeof(Transform));
			foreach (Type t in types)
				if (t != typeof(RectTransform))
					AddComponent(t);
		}

		public bool activeSelf { get { return self; } }

		public bool activeInHierarchy { get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		/// <summary>
		/// Switching an object off sends nothing to its behaviours here, where Unity calls
		/// OnDisable on them.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			self = value;
			if (!was && activeInHierarchy)
				Engine.Wake(this);
		}

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			foreach (Component c in components)
				if (c is T)
					found.Add((T)(object)c);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			if (activeInHierarchy && GetComponent<T>() != null)
				return GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			foreach (FieldInfo f in type.GetFields())
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle { name = f.Name });
			components.Add(c);
			if (c is Behaviour && !Engine.loading && activeInHierarchy)
				Engine.Awake((Behaviour)c);
			return c;
		}

		/// <summary>
		/// The name is compared as a whole here, while Unity reads a name containing '/' as a path
		/// down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

		internal virtual void Reset() { }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awake, started;

		public bool enabled
		{
			get { return isEnabled; }
			// Setting false sends no OnDisable here, unlike Unity.
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				if (value && !was && awake && gameObject.activeInHierarchy)
					Engine.Send(this, "OnEnable");
			}
		}

		internal override void Reset() { awake = started = false; }
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine) { return Engine.Run(this, null, routine); }

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = Engine.Method(GetType(), methodName);
			return Engine.Run(this, methodName, (System.Collections.IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
		}

		public void StopCoroutine(string methodName) { Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName); }

		public void StopCoroutine(System.Collections.IEnumerator routine) { Engine.routines.RemoveAll(r => r.owner == this && r.body == routine); }

		public void StopAllCoroutines() { Engine.routines.RemoveAll(r => r.owner == this); }

		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Coroutine { owner = this, name = methodName, until = Time.timeSinceLevelLoad + time }); }

		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(r => r.owner == this && r.name == methodName); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal System.Collections.IEnumerator body;
		internal float until;
		internal int frame;
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		internal override void Reset() { children = new List<Transform>(); parentTransform = null; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }

		internal void SetParent(Transform value, bool keepWorld)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null)
				value.children.Add(this);
			if (keepWorld)
			{
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public Transform FindChild(string name) { return children.Find(c => c.name == name); }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 f = (worldPosition - position).normalized;
			rotation = Quaternion.Euler(-(float)Math.Asin(f.y) * Mathf.Rad2Deg, (float)Math.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 offsetMin;
		public Vector2 offsetMax;
		public Vector2 pivot = new Vector2(0.5f, 0.5f);

		/// <summary>
		/// Built from the two offsets alone, with no anchors, pivot or parent size, unlike Unity's
		/// rect.
		/// </summary>
		public Rect rect { get { return new Rect(offsetMin.x, offsetMin.y, offsetMax.x - offsetMin.x, offsetMax.y - offsetMin.y); } }
	}
}
