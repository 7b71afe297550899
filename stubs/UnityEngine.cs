// Stand-in for the Unity engine: only what the scripts in src/ and the example call.
// The console is the screen and the speakers.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public override string ToString() => $"{name} ({GetType().Name})";

		internal static void Call(object target, string methodName, object argument)
		{
			var method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			// A method that is not found is skipped without a message, while Unity's SendMessage
			// by default logs an error when no component receives it.
			method?.Invoke(target, method.GetParameters().Length > 0 ? new[] { argument } : null);
		}
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> all = new();
		readonly List<Component> components = new();
		public string tag;

		public GameObject(string name) { this.name = name; all.Add(this); }
		/// <summary>
		/// The component is added without Awake or OnEnable being called, which Unity does at once
		/// on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() { components.Add(new T { name = name, gameObject = this }); return (T)components[^1]; }
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		/// <summary>
		/// A tag no object carries gives null, as in Unity, but a tag Unity has not defined also
		/// gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => all.Find(o => o.tag == tag);
		// Start, Update and mouse messages: by exact name, to each component.
		public void SendMessage(string methodName) => components.ForEach(c => Call(c, methodName, null));
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class AudioClip : Object { public AudioClip(string name) { this.name = name; } }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Console.WriteLine("Playing " + clip.name); }
		public void Stop() { isPlaying = false; Console.WriteLine("Stopped " + clip.name); }
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message ?? "Null"); }

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		public static event Action quitting;
		public static void LoadLevel(string name) => LoadLevel(SceneManager.buildScenes.IndexOf(name));
		public static void Quit() => quitting?.Invoke();
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= SceneManager.buildScenes.Count)
				Console.WriteLine("Scene " + index + " couldn't be loaded: not in the build settings");
			else
				Console.WriteLine("Loaded scene " + SceneManager.buildScenes[loadedLevel = index]);
		}
	}

	public static class Input
	{
		// Set by the host frame by frame.
		public static Touch[] touches = { };
		public static int touchCount => touches.Length;
	}

	public struct Touch { public TouchPhase phase; public Vector2 position, deltaPosition; }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => default;
		public float magnitude => MathF.Sqrt(x * x + y * y);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Build settings: scene names by build index, set by the host.
		public static readonly List<string> buildScenes = new();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string value = "";
		public string text { get => value; set => Console.WriteLine(name + " shows: " + (this.value = value)); }
	}

	public class Button : Component { public Events.UnityEvent onClick = new(); }
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<(Object target, string methodName, object argument)> calls = new();

		// As the inspector sets it, with the argument where the method takes one.
		public void AddPersistentListener(Object target, string methodName, object argument = null) => calls.Add((target, methodName, argument));
		public Object GetPersistentTarget(int index) => calls[index].target;
		public string GetPersistentMethodName(int index) => calls[index].methodName;
		public void Invoke() => calls.ForEach(c => Object.Call(c.target, c.methodName, c.argument));
	}
}
