// Stand-in for the Unity engine: the objects of a scene and their components, written from how the game's scripts
// call them. No engine runs here; the host (the example or a test) creates the objects and sends the messages.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			Scene.objects.Remove(obj as GameObject);
		}

		// Copies the original component's whole game object with every component and its field values, and returns
		// the copy's counterpart of the original.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = ((Component) original).gameObject;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.components.Clear();
			Object counterpart = null;
			foreach (Component component in source.components) {
				Component clone = (Component) component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				if (component == original) {
					counterpart = clone;
				}
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return counterpart;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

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
					return (T) component;
				}
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			return components.Find(component => component.GetType().Name == type);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Scene.objects.Find(gameObject => gameObject.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.objects.FindAll(gameObject => gameObject.tag == tag).ToArray();
		}

		// The engine's part: calls the method, public or not, on each script of this object.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null) {
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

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
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	// The engine's part: the one scene that is loaded, and its frames.
	public static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		public static void Load()
		{
			objects.Clear();
			Time.time = 0;
			Input.Reset();
		}

		// Sends the message to every live object; one destroyed on the way gets no more.
		public static void Broadcast(string methodName)
		{
			foreach (GameObject gameObject in objects.ToArray()) {
				if (objects.Contains(gameObject)) {
					gameObject.SendMessage(methodName);
				}
			}
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) {
				Time.time += Time.deltaTime;
				Broadcast("Update");
				Input.EndFrame();
			}
		}
	}
}
