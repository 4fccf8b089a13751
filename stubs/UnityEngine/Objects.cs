// Stand-in for the Unity engine, not Unity itself: the objects, components and behaviours that the
// game's scripts use, with only the members that they call. Host runs them as Unity's player does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Places a new object named after the original in the scene; its components are not copied.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Host.objects.Add(this);
		}

		/// <summary>Adds the engine's or the scripts' component class of that name.</summary>
		public Component AddComponent(string className)
		{
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type type in assembly.GetTypes())
					if (type.Name == className && typeof(Component).IsAssignableFrom(type))
						return Attach((Component)Activator.CreateInstance(type));
			throw new ArgumentException("No component class named " + className);
		}

		/// <summary>For the host: adds a component as a scene built in the editor holds it.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			Host.Awake(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return gameObject.components.Find(type.IsInstanceOfType);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine to its first yield now and the rest from the frames that follow.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 forward { get { return rotation * Vector3.forward; } }
	}

	public class Animation : Behaviour
	{
		/// <summary>For the host: the clip last played, which keeps playing.</summary>
		public string playing { get; private set; }

		public void Play(string clip)
		{
			playing = clip;
		}
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Host.asked.Add("sound " + clip.name);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>An axis-aligned box around the transform's position, as Physics.Raycast sees it.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	/// <summary>Marks a body that physics would drop; no physics runs here.</summary>
	public class Rigidbody : Component
	{
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUIStyle
	{
		public string name { get; set; }
	}
}
