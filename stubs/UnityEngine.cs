// A plain stand-in of the Unity engine, not the engine: only the members that the game's scripts,
// the example and the tests call, so that the scripts run outside Unity. The Android side is a
// stand-in too: WeChat, payment and ads live on a phone, so the activity only prints its calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

#pragma warning disable 660, 661

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool m_Destroyed;

		internal virtual bool IsDestroyed { get { return m_Destroyed; } }

		/* As in Unity, a destroyed object counts as null. */
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.IsDestroyed;
			bool bNull = (object)b == null || b.IsDestroyed;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Copies only the name, the transform values and the children; unlike Unity, which clones
		/// the components too, no component is copied.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject copy = Copy((GameObject)original, null);
			copy.name += "(Clone)";
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>
		/// Takes effect at once, children first, unlike Unity, which finishes destruction after the
		/// current frame's update.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			if (obj == null)
				return;
			obj.transform.parent = null;
			foreach (Transform child in obj.transform.children.ToArray())
				Destroy(child.gameObject);
			GameObject.s_Scene.Remove(obj);
			obj.m_Destroyed = true;
			obj.SendMessage("OnDestroy");
		}

		/// <summary>
		/// Does nothing here; Unity keeps the object alive through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		/// <summary>
		/// Inactive objects can be found here, unlike Unity's FindObjectOfType, which skips them.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			return Resources.FindObjectsOfTypeAll(type).FirstOrDefault();
		}

		/* Calls a method, public or private, passing the value when the method takes one. */
		internal static void CallMethod(object target, string methodName, object value)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool IsDestroyed { get { return gameObject.m_Destroyed; } }
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		internal static List<GameObject> s_Scene = new List<GameObject>();
		internal List<Component> m_Components = new List<Component>();
		bool m_Active = true;

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene)
				s_Scene.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Only Awake is called; Unity would also call OnEnable and, later, Start.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			m_Components.Add(component);
			CallMethod(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return m_Components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Only hides the object from Find; in Unity its components also stop receiving updates.
		/// </summary>
		public void SetActive(bool value)
		{
			m_Active = value;
		}

		public static GameObject Find(string name)
		{
			return s_Scene.FirstOrDefault(go => go.m_Active && go.name == name);
		}

		/// <summary>
		/// A method that no component has is skipped silently, whereas Unity logs an error by
		/// default.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in m_Components.ToArray())
				CallMethod(component, methodName, value);
		}
	}

	public class Transform : Component
	{
		Transform m_Parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return m_Parent; }
			set {
				if (m_Parent != null)
					m_Parent.children.Remove(this);
				m_Parent = value;
				if (value != null)
					value.children.Add(this);
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Font : Object
	{
	}

	public class AudioSource : Component
	{
		public bool mute { get; set; }
	}

	public static class Resources
	{
		/* Reads Resources/<path>.prefab or .ttf beside the program; a prefab stays out of the scene until it is instantiated. */
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".prefab"))
				return LoadPrefab(File.ReadAllText(file + ".prefab"));
			if (File.Exists(file + ".ttf"))
				return new Font { name = Path.GetFileName(path) };
			return null;
		}

		/* Unity's text format: each GameObject's m_Name, each Transform's m_GameObject and m_Father. */
		static GameObject LoadPrefab(string text)
		{
			Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
			Dictionary<string, string[]> transforms = new Dictionary<string, string[]>();
			foreach (string doc in text.Split("--- !u!").Skip(1)) {
				string id = Regex.Match(doc, @"&(\d+)").Groups[1].Value;
				if (doc.StartsWith("1 "))
					objects[id] = new GameObject(Field(doc, "m_Name"), false);
				else if (doc.StartsWith("4 "))
					transforms[id] = new[] { Field(doc, "m_GameObject"), Field(doc, "m_Father") };
			}
			GameObject root = null;
			foreach (string[] t in transforms.Values) {
				string[] father;
				if (transforms.TryGetValue(t[1], out father))
					objects[t[0]].transform.parent = objects[father[0]].transform;
				else
					root = objects[t[0]];
			}
			return root;
		}

		static string Field(string doc, string key)
		{
			return Regex.Match(doc, key + @": (?:\{fileID: )?([^}\r\n]*)").Groups[1].Value.Trim();
		}

		/* Every object and component in the scene of that type, in an array of that very type. */
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			// Only objects in the scene list are returned, unlike Unity, which also returns loaded
			// assets.
			Object[] found = GameObject.s_Scene.SelectMany(go => new Object[] { go }.Concat(go.m_Components)).Where(type.IsInstanceOfType).ToArray();
			Array array = Array.CreateInstance(type, found.Length);
			found.CopyTo(array, 0);
			return (Object[])array;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory, unlike Unity, which keeps them between runs.
		/// </summary>
		static Dictionary<string, int> s_Ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return s_Ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			s_Ints[key] = value;
		}

		public static void DeleteAll()
		{
			s_Ints.Clear();
		}
	}

	public static class Mathf
	{
		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}
	}

	public static class Random
	{
		static System.Random s_Random = new System.Random();

		public static int Range(int min, int max)
		{
			return s_Random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	/* A leaderboard stand-in: prints board and score and answers true. */
	public static class Social
	{
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Console.WriteLine("ReportScore " + board + " " + score);
			callback(true);
		}
	}

	public class AndroidJavaClass
	{
		public AndroidJavaClass(string className)
		{
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject();
		}
	}

	/* The game's Android activity. A purchase answers unpaid unless a test sets m_AnswerPaid. */
	public class AndroidJavaObject
	{
		internal static bool m_AnswerPaid = false;

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("Android " + methodName + "(" + string.Join(", ", args) + ")");
			if (methodName == "BuyGoods")
				GameObject.Find("WechatManager").SendMessage("BuySuccessResult", m_AnswerPaid ? args[0] : string.Empty);
		}
	}

	namespace SceneManagement
	{
		public static class SceneManager
		{
			public static void LoadScene(string sceneName)
			{
				Console.WriteLine("LoadScene " + sceneName);
			}
		}
	}
}
