// Stands in for the Unity engine (a host, not rebuilt): the members the scripts call, and the engine's frame and package.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using StbImageSharp;

namespace UnityEngine {
	public class GameObject {
		public static List<GameObject> all = new List<GameObject>();
		public string name, tag;
		public List<Component> components = new List<Component>();
		public Transform transform;
		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Camera camera => GetComponent<Camera>();
		/// <summary>
		/// Returns the first object with that tag, or null, for any tag; Unity throws for a tag the
		/// project does not define.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => all.Find(o => o.tag == tag);
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => gameObject.camera;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component { public Vector3 position; }

	public class MonoBehaviour : Component {
		internal bool started;
		/// <summary>
		/// Runs the whole routine, nested IEnumerators included, before returning; Unity's
		/// StartCoroutine runs only to the first yield, resumes in later frames and returns a
		/// Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine){
			while(routine.MoveNext())
				if(routine.Current is IEnumerator inner) StartCoroutine(inner);
		}
		public static void print(object message) => Debug.Log(message);
	}

	public static class Engine {
		// One frame: Start once (a coroutine when it returns IEnumerator), then Update and OnGUI, for every script.
		public static void runFrame(){
			foreach(GameObject o in GameObject.all.ToList())
				foreach(MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList()){
					if(!m.started){
						m.started = true;
						call(m, "Start");
					}
					call(m, "Update");
					call(m, "OnGUI");
				}
		}
		static void call(MonoBehaviour m, string name){
			MethodInfo method = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				if(method?.Invoke(m, null) is IEnumerator routine) m.StartCoroutine(routine);
			} catch(Exception e) {
				e = e.InnerException ?? e;
				Debug.Log(e.GetType().Name + ": " + e.Message);
			}
		}
		// Packs a folder's files under assets/ of a new package and points Application.dataPath at it.
		public static void pack(string folder){
			string package = Path.GetTempFileName();
			using(ZipArchive zip = new ZipArchive(File.Create(package), ZipArchiveMode.Create))
				foreach(string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
					zip.CreateEntryFromFile(file, "assets/" + Path.GetRelativePath(folder, file).Replace('\\', '/'));
			Application.dataPath = package;
		}
	}

	public static class Application { public static string dataPath; }

	public static class Screen { public static int width, height; }

	public class WWW {
		byte[] bytes;
		public string error;
		/// <summary>
		/// Loads synchronously in the constructor, whereas Unity's WWW downloads in the background
		/// and is ready only once yielded on or done.
		/// </summary>
		public WWW(string url){
			try {
				if(url.StartsWith("jar:file://")){
					string[] parts = url.Substring(11).Split("!/", 2);
					using ZipArchive zip = ZipFile.OpenRead(parts[0]);
					using Stream entry = (zip.GetEntry(parts[1]) ?? throw new FileNotFoundException("No " + parts[1] + " in " + parts[0])).Open();
					MemoryStream memory = new MemoryStream();
					entry.CopyTo(memory);
					bytes = memory.ToArray();
				} else if(url.StartsWith("file://")) {
					bytes = File.ReadAllBytes(new Uri(url).LocalPath);
				} else {
					bytes = new HttpClient().GetByteArrayAsync(url).Result;
				}
			} catch(Exception e) {
				error = (e.InnerException ?? e).Message;
			}
		}
		public string text => bytes == null ? null : Encoding.UTF8.GetString(bytes);
		public Texture2D texture {
			get {
				ImageInfo? info = bytes == null ? null : ImageInfo.FromStream(new MemoryStream(bytes));
				// No image (a failed request too) gives an 8x8 placeholder, as the engine does.
				return info == null ? new Texture2D(8, 8) : new Texture2D(info.Value.Width, info.Value.Height);
			}
		}
	}

	public class Texture { public int width, height; }

	public class Texture2D : Texture {
		public Texture2D(int width, int height){
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite {
		public Texture2D texture;
		public Rect rect;
		public Vector2 pivot;
		public float pixelsPerUnit;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) =>
			new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };
	}

	public class Shader {
		public string name;
		/// <summary>
		/// Always returns a shader with the given name; Unity's Shader.Find gives null for a shader
		/// it cannot find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material {
		public Shader shader;
		public Texture mainTexture;
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetColor(string name, Color color) => colors[name] = color;
		public Color GetColor(string name) => colors.GetValueOrDefault(name);
	}

	public class Renderer : Component { public Material material = new Material(); }

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}

	public class Camera : Component {
		public Color backgroundColor;
		// Unity's default perspective camera at the transform's position, looking along +z, 60 degrees of field of view.
		public Vector3 ScreenToWorldPoint(Vector3 p){
			float halfHeight = p.z * MathF.Tan(MathF.PI / 6), halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 o = transform.position;
			return new Vector3(o.x + (2 * p.x / Screen.width - 1) * halfWidth, o.y + (2 * p.y / Screen.height - 1) * halfHeight, o.z + p.z);
		}
	}

	public record struct Rect(float x, float y, float width, float height);
	public record struct Vector2(float x, float y);
	public record struct Vector3(float x, float y, float z);
	public record struct Color(float r, float g, float b, float a);
	public record struct Color32(byte r, byte g, byte b, byte a) {
		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message ?? "Null"); }

	/// <summary>
	/// Prints the label to the console instead of drawing it, as Unity's GUI.Label does.
	/// </summary>
	public static class GUI { public static void Label(Rect position, string text) => Console.WriteLine("GUI.Label " + position + " " + text); }
}
