// A plain stand-in for the Unity engine, not the engine: only what the scripts, the example and the tests call; it plays a scene frame by frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Rect
	{
		/// <summary>
		/// The arguments are dropped here, while Unity's Rect keeps its position and size.
		/// </summary>
		public Rect(float x, float y, float width, float height) {}
	}

	public class GUIStyle {}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Application
	{
		public static int level = -1;
		public static bool quit;

		public static void LoadLevel(int index) { level = index; }

		public static void Quit() { quit = true; }
	}

	public static class GUI
	{
		public static List<string> drawn = new List<string>();
		public static string clicked;

		public static void Box(Rect position, string text, GUIStyle style = null) { drawn.Add(text); }

		/// <summary>
		/// This returns true only when text matches clicked, not on a mouse click as in Unity.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			drawn.Add(text);
			if (text != clicked)
				return false;
			clicked = null;
			return true;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		/// <summary>
		/// deltaTime stays 0.1 here, while Unity's varies from frame to frame.
		/// </summary>
		public static float time, deltaTime = 0.1f;

		public static void Play(float seconds)
		{
			for (int frame = (int)System.Math.Round(seconds / deltaTime); frame > 0; frame--)
			{
				time += deltaTime;
				foreach (var obj in GameObject.scene.ToArray())
					obj.SendMessage("Update");
				MonoBehaviour.RunDue();
				GUI.drawn.Clear();
				foreach (var obj in GameObject.scene.ToArray())
					obj.SendMessage("OnGUI");
			}
		}
	}

	public class Object
	{
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.position = position;
			foreach (var component in original.components)
				copy.components.Add(component.Copy(copy));
			GameObject.scene.Add(copy);
			copy.SendMessage("Awake");
			return copy;
		}

		/// <summary>
		/// Removal is immediate here; Unity delays destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(GameObject obj) { GameObject.scene.Remove(obj); }
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class GameObject
	{
		public static List<GameObject> scene = new List<GameObject>();
		public string name, tag;
		public Transform transform = new Transform();
		internal List<MonoBehaviour> components = new List<MonoBehaviour>();

		/// <summary>
		/// The object stays out of scene until Instantiate copies it; Unity adds each new
		/// GameObject to the active scene.
		/// </summary>
		public GameObject(string name) { this.name = name; }

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return scene.Where(obj => obj.tag == tag).ToArray(); }

		public void SendMessage(string methodName, params object[] args)
		{
			// GetMethod finds only public methods, while Unity's SendMessage also reaches private
			// ones.
			foreach (var component in components)
				component.GetType().GetMethod(methodName)?.Invoke(component, args);
		}
	}

	public class MonoBehaviour : Object
	{
		class Job
		{
			public MonoBehaviour owner;
			public float due, rate;
			public string name;
			public IEnumerator routine;
		}

		static List<Job> jobs = new List<Job>();

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		internal MonoBehaviour Copy(GameObject obj)
		{
			var copy = (MonoBehaviour)MemberwiseClone();
			copy.gameObject = obj;
			return copy;
		}

		public static void print(object message) { System.Console.Error.WriteLine(message); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			jobs.Add(new Job { owner = this, due = Time.time + time, rate = repeatRate, name = methodName });
		}

		public void CancelInvoke(string methodName) { jobs.RemoveAll(job => job.owner == this && job.name == methodName); }

		public void StartCoroutine(IEnumerator routine)
		{
			var job = new Job { owner = this, routine = routine };
			if (Resume(job))
				jobs.Add(job);
		}

		static bool Resume(Job job)
		{
			if (!job.routine.MoveNext())
				return false;
			var wait = job.routine.Current as WaitForSeconds;
			job.due = Time.time + (wait == null ? Time.deltaTime : wait.seconds);
			return true;
		}

		// Each invoke and coroutine that is due runs once a frame; those of objects gone from the scene stop.
		internal static void RunDue()
		{
			foreach (var job in jobs.ToArray())
			{
				if (!GameObject.scene.Contains(job.owner.gameObject))
					jobs.Remove(job);
				else if (job.due > Time.time || !jobs.Contains(job))
					continue;
				else if (job.routine != null)
				{
					if (!Resume(job))
						jobs.Remove(job);
				}
				else
				{
					job.due += job.rate;
					job.owner.GetType().GetMethod(job.name).Invoke(job.owner, null);
				}
			}
		}
	}
}
