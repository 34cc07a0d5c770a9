// Stand-in for the Unity engine: objects, game objects, components, transforms and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = string.Empty;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		/// <summary>A destroyed object compares equal to null, as in Unity.</summary>
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!Alive(a) && !Alive(b)); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		internal Object Copy() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component component = original as Component;
			// Unlike Unity, only this one object and its components are copied, and objects
			// parented to it are left behind. Each component is copied member by member, so a list
			// or other reference field of the copy refers to the same object as the original's.
			GameObject copy = (component != null ? component.gameObject : (GameObject)original).Clone();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return component != null ? (Object)copy.GetComponent(original.GetType()) : copy;
		}

		/// <summary>Marks the object; it is gone at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (Alive(obj)) Engine.pendingDestroy.Add(obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public ConstantForce constantForce { get { return (ConstantForce)gameObject.GetComponent(typeof(ConstantForce)); } }
		public Renderer renderer { get { return (Renderer)gameObject.GetComponent(typeof(Renderer)); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		/// <summary>As in Unity, this stops only coroutines started by that method name; the
		/// scripts start none that way.</summary>
		public void StopCoroutine(string methodName) { }

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			if (!asset) Engine.scene.Add(this);
			Add(new Transform());
		}

		public Transform transform { get; private set; }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public Light light { get { return (Light)GetComponent(typeof(Light)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}

		/// <summary>Finds the class by name in any loaded assembly, as AddComponent("Block") does.</summary>
		public Component AddComponent(string className) { return AddComponent(Engine.FindType(className)); }
		public Component AddComponent(Type type) { return Add((Component)Activator.CreateInstance(type)); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Transform) transform = (Transform)c;
			if (!isAsset) Engine.Added(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.scene)
				if (!go.destroyed && go.name == name) return go;
			return null;
		}

		/// <summary>A scene copy of this object with copies of its components.</summary>
		internal GameObject Clone()
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c.destroyed || c is Transform) continue;
				Component cc = (Component)c.Copy();
				if (cc is MonoBehaviour) ((MonoBehaviour)cc).started = false;
				copy.Add(cc);
			}
			return copy;
		}
	}

	/// <summary>Position follows the parent; rotation and scale are the object's own.</summary>
	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;

		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			// The offset is added as it stands, so unlike Unity a parent's rotation or scale never
			// turns or stretches a child's position.
			get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform ? value - parentTransform.position : value; }
		}

		public Quaternion rotation
		{
			get { return localRotation; }
			set { localRotation = value.Normalized(); }
		}

		public Vector3 eulerAngles { get { return localRotation.eulerAngles; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
		public void Rotate(Vector3 eulers) { rotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) { position = position + localRotation * new Vector3(x, y, z); }
	}
}
