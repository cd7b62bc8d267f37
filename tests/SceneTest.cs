using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine has one scene: the tests run one at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the host's part, as a scene load would: a fresh scene, and the log and labels caught as a player reads them.
public abstract class SceneTest
{
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		// The scene is reset before anything is built. xUnit makes a new instance per test, so
		// every test starts empty.
		Scene.Load();
		// The frame time is fixed so frame counts map to seconds: 50 frames is one second.
		Time.deltaTime = 0.02f;
		Console.SetOut(output);
	}

	protected string Log { get { return output.ToString(); } }

	// A scene object with a body and a renderer, as the scripts' objects have.
	protected static GameObject Body(string name, float x = 0, float y = 0, float z = 0, string tag = null)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		gameObject.transform.position = new Vector3(x, y, z);
		gameObject.AddComponent<Rigidbody>();
		gameObject.AddComponent<Renderer>();
		return gameObject;
	}

	protected static GameObject MainCamera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	// Adds the script of that class name, as a scene names it.
	protected static Component Script(GameObject gameObject, string className)
	{
		// className must name a type in okey's assembly. An unknown name gives no type, and the
		// call fails.
		MethodInfo addComponent = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(typeof(okey).Assembly.GetType(className));
		return (Component) addComponent.Invoke(gameObject, null);
	}

	protected static Texture2D Art(string name)
	{
		Texture2D texture = new Texture2D(1, 1);
		texture.name = name;
		return texture;
	}

	// Gives the script blank art in each of its texture fields, named after the field.
	protected static T Dressed<T>(T script) where T : Component
	{
		// Only public Texture2D fields are filled. Fields of other texture types stay unset.
		foreach (FieldInfo field in script.GetType().GetFields()) {
			if (field.FieldType == typeof(Texture2D)) {
				field.SetValue(script, Art(field.Name));
			}
		}
		return script;
	}

	protected static Texture Shown(Component component)
	{
		// This is null until the script sets a texture.
		return component.renderer.material.mainTexture;
	}

	protected static void Hold(string key, int frames)
	{
		// The key stays down for every one of the frames and is released only afterwards.
		Input.Press(key);
		Scene.Step(frames);
		Input.Release(key);
	}
}
