// Stands in for Unity's engine (UnityEngine), which can't be had here: the scene's objects, their components and the frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal bool started;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		// Calls the method of that name on each of its MonoBehaviours; what it throws goes to the console.
		public void SendMessage(string methodName)
		{
			// A component without the method is passed over silently, unlike Unity's SendMessage,
			// which logs an error by default when nothing receives it.
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null) {
					try {
						method.Invoke(component, null);
					} catch (TargetInvocationException e) {
						Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
					}
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent here never adds a required component, unlike Unity,
		/// which adds it too.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// No object has a parent here.
		public Vector3 lossyScale { get { return localScale; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
		}
	}

	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();

		// One frame, with the key pressed in it if any: its KeyDown event reaches every OnGUI, then Update sees it down.
		public static void Frame(KeyCode key, char character)
		{
			Event.current = new Event();
			Event.current.type = key == KeyCode.None && character == '\0' ? EventType.Repaint : EventType.KeyDown;
			Event.current.keyCode = key;
			Event.current.character = character;
			Input.key = key;

			List<GameObject> objects = new List<GameObject>(scene);
			foreach (GameObject gameObject in objects.FindAll(o => !o.started)) {
				gameObject.started = true;
				gameObject.SendMessage("Start");
			}
			// OnGUI runs before Update and once per frame, unlike Unity, where it comes after
			// Update and may run several times per frame.
			foreach (GameObject gameObject in objects) {
				gameObject.SendMessage("OnGUI");
			}
			foreach (GameObject gameObject in objects) {
				gameObject.SendMessage("Update");
			}
		}
	}
}
