// Stand-in for UnityEngine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
// Names, tags, activity, components, the transform hierarchy, Instantiate and Destroy, done plainly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool destroyed { get { return false; } }

		// A destroyed object == null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// A clone of the object, its components (their fields copied) and children, active in the scene.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			Dictionary<Object, Object> clones = new Dictionary<Object, Object>();
			// Only a GameObject can be cloned here, and a component throws on this cast. Unity
			// clones the component's object and returns the copied component.
			GameObject clone = CloneTree((GameObject)(Object)original, clones);
			foreach (KeyValuePair<Object, Object> pair in clones)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, clones);
			}
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Awake(clone);
			return (T)(Object)clone;
		}

		static GameObject CloneTree(GameObject original, Dictionary<Object, Object> clones)
		{
			GameObject clone = new GameObject(original.name);
			clone.tag = original.tag;
			clone.activeSelf = original.activeSelf;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localRotation = original.transform.localRotation;
			clone.transform.localScale = original.transform.localScale;
			clones[original] = clone;
			clones[original.transform] = clone.transform;
			foreach (Component component in original.components)
			{
				if (component is Transform)
					continue;
				Component copy = (Component)Activator.CreateInstance(component.GetType());
				copy.gameObject = clone;
				clone.components.Add(copy);
				clones[component] = copy;
			}
			foreach (Transform child in original.transform.children)
				CloneTree(child.gameObject, clones).transform.SetParent(clone.transform);
			return clone;
		}

		// Fields that point into the original's hierarchy point into the clone's; a renderer gets its own material.
		static void CopyFields(Component original, Component copy, Dictionary<Object, Object> clones)
		{
			for (Type type = original.GetType(); type != typeof(Component); type = type.BaseType)
			{
				if (type == typeof(MonoBehaviour))
					continue;
				// Every instance field is copied, including private ones that are not serialized,
				// whereas Unity's Instantiate carries over only serialized fields.
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(original);
					Object reference = value as Object;
					if (!(reference is null) && clones.ContainsKey(reference))
						value = clones[reference];
					field.SetValue(copy, value);
				}
			}
			Renderer renderer = copy as Renderer;
			if (!(renderer is null))
				renderer.material = new Material { color = renderer.material.color };
		}

		// Components of the given type on active scene objects.
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject gameObject in Engine.objects)
			{
				// Only the first matching component on each object is listed; Unity returns every
				// matching component.
				T component = gameObject.GetComponent<T>();
				if (!(component is null) && gameObject.inScene)
					found.Add(component);
			}
			return found.ToArray();
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		// Takes effect after t seconds of game time; a later call does not postpone it.
		public static void Destroy(Object obj, float t)
		{
			// A component passed here throws on the cast, whereas Unity removes just that
			// component.
			GameObject gameObject = (GameObject)obj;
			gameObject.destroyAt = Math.Min(gameObject.destroyAt, Time.time + t);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		// Stand-in only: a prefab is kept out of the scene.
		public bool prefab;

		internal List<Component> components = new List<Component>();

		internal float destroyAt = float.PositiveInfinity;

		internal bool isDestroyed;

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; internal set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal override bool destroyed { get { return isDestroyed; } }

		internal bool inScene
		{
			get { return !isDestroyed && activeInHierarchy && !transform.root.gameObject.prefab; }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
			// behaviours.
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Awake is not run here, unlike Unity, which calls it on an active object as the
			// component is added.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType(component))
					return component;
			}
			return null;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		/// <summary>
		/// Inactive children are searched too, unlike Unity's default, which skips them.
		/// </summary>
		public Component GetComponentInChildren(Type type)
		{
			Component found = GetComponent(type);
			foreach (Transform child in transform.children)
			{
				if (found is null)
					found = child.gameObject.GetComponentInChildren(type);
			}
			return found;
		}

		public T GetComponentInChildren<T>()
		{
			return (T)(object)GetComponentInChildren(typeof(T));
		}

		public Component GetComponentInParent(Type type)
		{
			Component found = GetComponent(type);
			if (found is null && !(transform.parent is null))
				found = transform.parent.gameObject.GetComponentInParent(type);
			return found;
		}

		public T GetComponentInParent<T>()
		{
			return (T)(object)GetComponentInParent(typeof(T));
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName);
		}

		// Active scene objects only.
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(o => o.tag == tag && o.inScene).ToArray();
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.objects.Find(o => o.tag == tag && o.inScene);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		internal override bool destroyed { get { return gameObject.isDestroyed; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		Transform parentTransform;

		internal List<Transform> children = new List<Transform>();

		internal Transform root { get { return parentTransform is null ? this : parentTransform.root; } }

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				SetParent(value);
				position = world;
			}
		}

		internal void SetParent(Transform value)
		{
			if (!(parentTransform is null))
				parentTransform.children.Remove(this);
			parentTransform = value;
			if (!(value is null))
				value.children.Add(this);
		}

		public Vector3 lossyScale
		{
			get { return parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Quaternion rotation
		{
			get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition) + parentTransform.position; }
			set
			{
				if (parentTransform is null)
				{
					localPosition = value;
					return;
				}
				Vector3 local = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				Vector3 scale = parentTransform.lossyScale;
				localPosition = new Vector3(Divide(local.x, scale.x), Divide(local.y, scale.y), Divide(local.z, scale.z));
			}
		}

		static float Divide(float value, float scale)
		{
			return scale == 0f ? 0f : value / scale;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}
}
