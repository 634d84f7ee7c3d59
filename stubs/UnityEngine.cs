// Stand-in for the Unity engine; sounds and effects print a line.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z);
	public record struct Quaternion(float x, float y, float z, float w);
	public class HeaderAttribute(string header) : Attribute {
		public string header = header;
	}

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public class Object {
		internal static List<GameObject> scene = new();
		public string name;
		bool destroyed;
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static void Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Console.WriteLine(original.name + " at " + position + ", " + rotation);

		/// <summary>
		/// Marks the object destroyed at once, whereas Unity waits until the end of the frame.
		/// </summary>
		public static void Destroy(Object o) {
			o.destroyed = true;
			scene.Remove(o as GameObject);
		}

		public static T FindObjectOfType<T>() where T : MonoBehaviour =>
			scene.Find(g => g.activeSelf && g.GetComponent<T>())?.GetComponent<T>();
	}

	public class GameObject : Object {
		List<MonoBehaviour> components = new();
		public Transform transform = new();
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		/// <summary>
		/// Sends Awake and OnEnable even to an inactive object and never calls Start, whereas Unity
		/// waits for activation and then calls Start too.
		/// </summary>
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			component.Send("Awake");
			component.Send("OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : MonoBehaviour => components.Find(c => c is T) as T;

		public void SetActive(bool value) {
			if (value && !activeSelf) {
				components.ForEach(c => c.Send("OnEnable"));
			}
			activeSelf = value;
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : MonoBehaviour => gameObject.GetComponent<T>();
		internal void Send(string message) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class AudioClip : Object {
	}

	public static class AudioSource {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
			Console.WriteLine(clip.name + " at " + position);
	}
}

namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		public float fillAmount;
	}
}
