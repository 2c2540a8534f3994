// Stand-in for Unity's object model: objects, game objects, components, behaviours, transforms and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string mName;
		internal bool mDestroyed;

		public virtual string name { get { return mName; } set { mName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.mDestroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		/// <summary>
		/// Compares references only, so in this stub a destroyed object never equals null through
		/// Equals. Unity's Equals treats a destroyed object as null, the same way its == does.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj))
				Engine.sDestroy.Add(obj);
		}

		// Clones the whole game object of original into the scene and returns the clone's counterpart of original.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object o in map.Values)
			{
				if (!(o is Component))
					continue;
				foreach (FieldInfo field in Fields(o.GetType()))
				{
					Object value = field.GetValue(o) as Object;
					if ((object)value != null && map.ContainsKey(value))
						field.SetValue(o, map[value]);
				}
			}
			return map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.tag = source.tag;
			copy.mActive = source.mActive;
			copy.transform.mParent = parent;
			if (parent != null)
				parent.mChildren.Add(copy.transform);
			copy.transform.mLocalPosition = source.transform.mLocalPosition;
			copy.transform.mLocalRotation = source.transform.mLocalRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.mComponents)
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				// Every instance field is copied here, including private fields without
				// SerializeField. Unity copies only serialized fields.
				foreach (FieldInfo field in Fields(c.GetType()))
					field.SetValue(n, field.GetValue(c));
				copy.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.mChildren)
				Clone(child.gameObject, copy.transform, map);
			return copy;
		}

		// The fields of a component from its own type down to Behaviour; the engine's bookkeeping is not copied.
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal bool mActive = true;
		internal readonly bool mAsset;
		internal readonly List<Component> mComponents = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform.mGameObject = this;
			mAsset = Resources.sBuilding;
			if (!mAsset)
				Engine.sObjects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return mActive && (transform.mParent == null || transform.mParent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag. Unlike Unity, no OnEnable or OnDisable is called.
		/// </summary>
		public void SetActive(bool value) { mActive = value; }

		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		internal Component Add(Component c)
		{
			c.mGameObject = this;
			mComponents.Add(c);
			if (!mAsset)
				Engine.sComponents.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(string type)
		{
			foreach (Component c in mComponents)
				if (c.GetType().Name == type)
					return c;
			return null;
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in mComponents)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		// Only active objects of the current scene, at any depth.
		public static GameObject Find(string name)
		{
			// Compares the whole name, so a path such as Parent/Child never matches here. Unity's
			// GameObject.Find accepts such paths.
			foreach (GameObject g in Engine.sObjects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject mGameObject;
		internal bool mStarted;

		public GameObject gameObject { get { return mGameObject; } }
		public Transform transform { get { return mGameObject.transform; } }
		public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }
		public string tag { get { return mGameObject.tag; } }

		public Component GetComponent(string type) { return mGameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return mGameObject.GetComponent<T>(); }

		public Animation animation { get { return mGameObject.animation; } }
		public Rigidbody rigidbody { get { return mGameObject.rigidbody; } }
		public AudioSource audio { get { return mGameObject.audio; } }
		public Renderer renderer { get { return mGameObject.renderer; } }
		public Collider collider { get { return mGameObject.collider; } }
		public GUITexture guiTexture { get { return mGameObject.guiTexture; } }
		public GUIText guiText { get { return mGameObject.guiText; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour mOwner;
		internal IEnumerator mRoutine;
		internal int mFrame;
		internal double mResumeAt;
		internal bool mEndOfFrame;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float mSeconds;
		public WaitForSeconds(float seconds) { mSeconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Transform : Component
	{
		internal Vector3 mLocalPosition;
		internal Quaternion mLocalRotation = Quaternion.identity;
		internal Transform mParent;
		internal readonly List<Transform> mChildren = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; } }

		public Vector3 position
		{
			// The world position leaves out the parent's localScale. In Unity, a scaled parent
			// also scales its children's offsets.
			get { return mParent == null ? mLocalPosition : mParent.position + mParent.rotation * mLocalPosition; }
			set { mLocalPosition = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * (value - mParent.position); }
		}

		public Quaternion rotation
		{
			get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
			set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		// Keeps the world position and rotation, as the editor does when an object is dragged under another.
		public Transform parent
		{
			get { return mParent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (mParent != null)
					mParent.mChildren.Remove(this);
				mParent = value;
				if (value != null)
					value.mChildren.Add(this);
				position = p;
				rotation = r;
			}
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
