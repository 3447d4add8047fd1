// Stand-in for the Unity engine (UnityEngine): a plain stand-in that lets the project's scripts run
// outside Unity. There is no renderer, physics engine or device: the scene is a list of objects,
// textures are arrays of colours, the webcam is a picture file, and the host program (example/)
// runs the frames. Only the members that the scripts and the host call are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Only GameObjects are instantiated here: the copy joins the scene with new components of the
		// same kinds.
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			foreach (Component component in source.components) {
				if (!(component is Transform)) {
					copy.AddComponent(component.GetType());
				}
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject) {
				GameObject.scene.Remove(gameObject);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			Add(new Transform());
			if (inScene) {
				scene.Add(this);
			}
		}

		// The host's scene change: every object of the scene is gone.
		public static void UnloadScene()
		{
			scene.Clear();
		}

		public GameObject gameObject => this;
		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			Add(component);
			return component;
		}

		internal void Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		// Calls the method of that name, whatever its visibility, on each MonoBehaviour of the object.
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		// As in Unity, only an active object is found.
		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Animation animation => gameObject.animation;

		public override string name {
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		private readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		// Runs to the first yield at once; StepCoroutines runs one more step of each.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) {
				coroutines.Add(routine);
			}
		}

		// Reaches only coroutines started by name, and none is started so here.
		public void StopCoroutine(string methodName)
		{
		}

		// The host's frame: each running coroutine goes on to its next yield.
		public void StepCoroutines()
		{
			coroutines.RemoveAll(routine => !routine.MoveNext());
		}
	}

	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles { get; set; }

		// Local and world values are the same here.
		public Vector3 localPosition {
			get => position;
			set => position = value;
		}

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureScale { get; set; } = new Vector2(1, 1);
	}

	public class Collider : Component
	{
	}

	// Clips are blank placeholders that each last one second of Time.time.
	public class Animation : Component
	{
		private string clip;
		private string queued;
		private float started;

		// The host's view of the clip that plays, or null.
		public string playing {
			get {
				if (clip != null && Time.time - started >= 1) {
					clip = null;
				}
				if (clip == null && queued != null) {
					clip = queued;
					queued = null;
					started = Time.time;
				}
				return clip;
			}
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}

		public void Play(string animation)
		{
			if (!IsPlaying(animation)) {
				clip = animation;
				started = Time.time;
			}
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		// Starts when the current clip ends.
		public void CrossFadeQueued(string animation)
		{
			queued = animation;
		}

		public void Stop()
		{
			clip = null;
			queued = null;
		}
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Component
	{
		private float started = float.NegativeInfinity;

		public AudioClip clip { get; set; }
		public bool isPlaying => clip != null && Time.time - started < clip.length;

		public void Play()
		{
			started = Time.time;
		}
	}

	// Pixels are kept as Color, row by row from the bottom left as Unity orders them.
	public class Texture : Object
	{
		internal Color[] pixels = new Color[0];

		public int width { get; protected set; }
		public int height { get; protected set; }

		internal void Allocate(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		// Nearest-neighbour resampling of a width x height pixel array.
		internal static Color[] Sample(Color[] source, int sourceWidth, int sourceHeight, int width, int height)
		{
			Color[] result = new Color[width * height];
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					result[y * width + x] = source[y * sourceHeight / height * sourceWidth + x * sourceWidth / width];
				}
			}
			return result;
		}

		// PNG rows run from the top: the index of the pixel that row-flipped index i stands for.
		internal int Flipped(int i)
		{
			return (height - 1 - i / width) * width + i % width;
		}
	}

	public enum TextureFormat
	{
		RGBA32,
		ARGB32,
		RGB24
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			Allocate(width, height);
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		public Color[] GetPixels(int miplevel)
		{
			return GetPixels();
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight, int miplevel)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++) {
				Array.Copy(pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
			}
			return block;
		}

		public void SetPixels(Color[] colors)
		{
			SetPixels(colors, 0);
		}

		public void SetPixels(Color[] colors, int miplevel)
		{
			if (colors.Length != width * height) {
				throw new ArgumentException("SetPixels: " + colors.Length + " colours for a " + width + " x " + height + " texture");
			}
			pixels = (Color[])colors.Clone();
		}

		public void SetPixels32(Color32[] colors)
		{
			SetPixels(Array.ConvertAll(colors, c => (Color)c));
		}

		public void Apply()
		{
		}

		public void Apply(bool updateMipmaps)
		{
		}

		// Copies the rectangle of RenderTexture.active to destX, destY, cut at this texture's edges.
		public void ReadPixels(Rect source, int destX, int destY)
		{
			RenderTexture from = RenderTexture.active;
			for (int y = 0; y < (int)source.height && destY + y < height; y++) {
				for (int x = 0; x < (int)source.width && destX + x < width; x++) {
					pixels[(destY + y) * width + destX + x] = from.pixels[((int)source.y + y) * from.width + (int)source.x + x];
				}
			}
		}

		public bool Resize(int width, int height)
		{
			Allocate(width, height);
			return true;
		}

		public byte[] EncodeToPNG()
		{
			byte[] data = new byte[pixels.Length * 4];
			for (int i = 0; i < pixels.Length; i++) {
				Color32 c = pixels[Flipped(i)];
				data[i * 4] = c.r;
				data[i * 4 + 1] = c.g;
				data[i * 4 + 2] = c.b;
				data[i * 4 + 3] = c.a;
			}
			using MemoryStream stream = new MemoryStream();
			new StbImageWriteSharp.ImageWriter().WritePng(data, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
			return stream.ToArray();
		}

		// Takes the PNG or JPG image's size and pixels.
		public bool LoadImage(byte[] data)
		{
			StbImageSharp.ImageResult image = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			Allocate(image.Width, image.Height);
			for (int i = 0; i < pixels.Length; i++) {
				int from = Flipped(i) * 4;
				pixels[i] = new Color32(image.Data[from], image.Data[from + 1], image.Data[from + 2], image.Data[from + 3]);
			}
			return true;
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth)
		{
			Allocate(width, height);
		}
	}

	public static class Graphics
	{
		// The host's plain render step: a nearest-neighbour copy.
		public static void Blit(Texture source, RenderTexture dest)
		{
			dest.pixels = Texture.Sample(source.pixels, source.width, source.height, dest.width, dest.height);
		}
	}

	public struct WebCamDevice
	{
		public string name;
		public bool isFrontFacing;
	}

	// The device's frame is the picture that the setting CAMERA_PICTURE names, else a blank frame of
	// the requested size.
	public class WebCamTexture : Texture
	{
		private readonly int requestedWidth;
		private readonly int requestedHeight;

		public static WebCamDevice[] devices => new[] { new WebCamDevice { name = "Front Camera", isFrontFacing = true } };

		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
		{
			this.deviceName = deviceName;
			this.requestedWidth = requestedWidth;
			this.requestedHeight = requestedHeight;
		}

		public string deviceName { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			Texture2D frame = new Texture2D(requestedWidth, requestedHeight);
			string picture = Environment.GetEnvironmentVariable("CAMERA_PICTURE");
			if (File.Exists(picture)) {
				frame.LoadImage(File.ReadAllBytes(picture));
			}
			width = frame.width;
			height = frame.height;
			pixels = frame.pixels;
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public Color32[] GetPixels32()
		{
			return Array.ConvertAll(pixels, c => (Color32)c);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color clear => new Color(0, 0, 0, 0);

		public static bool operator ==(Color lhs, Color rhs)
		{
			return lhs.r == rhs.r && lhs.g == rhs.g && lhs.b == rhs.b && lhs.a == rhs.a;
		}

		public static bool operator !=(Color lhs, Color rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object other)
		{
			return other is Color color && this == color;
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(r, g, b, a);
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color32(Color c)
		{
			return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
		}

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		private static byte ToByte(float value)
		{
			return (byte)Math.Round(Math.Clamp(value, 0f, 1f) * 255);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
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

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	// The parts of a matrix that a translation and scale with no rotation set.
	public struct Matrix4x4
	{
		public float m00, m11, m22, m03, m13, m23;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { m00 = s.x, m11 = s.y, m22 = s.z, m03 = pos.x, m13 = pos.y, m23 = pos.z };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		// The top is left out.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	// Set by the host as it runs the frames.
	public static class Time
	{
		public static float deltaTime { get; set; }
		public static float time { get; set; }
	}

	// Set by the host for the next frame: the pointer and the left button's press and release.
	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
		public static bool mouseButtonDown { get; set; }
		public static bool mouseButtonUp { get; set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseButtonDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseButtonUp;
		}
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }
	}

	// The player log goes to standard error.
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public enum RuntimePlatform
	{
		Android
	}

	public static class Application
	{
		// The setting PERSISTENT_DATA_PATH, else a folder under the temp folder.
		public static string persistentDataPath => Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "persistentDataPath");

		// The stand-in plays the Android player that the app is built for.
		public static RuntimePlatform platform => RuntimePlatform.Android;

		// Printed on standard output, where a device would open it.
		public static void OpenURL(string url)
		{
			Console.WriteLine(url);
		}
	}

	public static class Resources
	{
		// A blank placeholder prefab named after the path's last part, not in the scene.
		public static Object Load(string path)
		{
			GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
			prefab.AddComponent<Renderer>();
			prefab.AddComponent<Animation>();
			return prefab;
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	// A plain orthographic view along +z from the camera's position, ten world units high.
	public class Camera : Behaviour
	{
		private const float orthographicSize = 5;

		public static Camera main => GameObject.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.gameObject.activeInHierarchy);

		public float nearClipPlane { get; set; } = 0.3f;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - Screen.width / 2f) * unit, eye.y + (position.y - Screen.height / 2f) * unit, eye.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), new Vector3(0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		// The nearest active object with a Collider whose box, its position plus or minus half its
		// scale, the ray crosses.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (GameObject g in GameObject.scene) {
				Collider collider = g.GetComponent<Collider>();
				if (collider != null && g.activeInHierarchy) {
					float distance = Entry(ray, g.transform);
					if (distance < nearest) {
						nearest = distance;
						hitInfo.collider = collider;
					}
				}
			}
			return hitInfo.collider != null;
		}

		// How far along the ray it enters the box, or infinity where it misses.
		private static float Entry(Ray ray, Transform box)
		{
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] centre = { box.position.x, box.position.y, box.position.z };
			float[] half = { Math.Abs(box.localScale.x) / 2, Math.Abs(box.localScale.y) / 2, Math.Abs(box.localScale.z) / 2 };
			float near = 0;
			float far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float t1 = (centre[i] - half[i] - origin[i]) / direction[i];
				float t2 = (centre[i] + half[i] - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public struct Plane
	{
	}

	public class Sprite : Object
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
