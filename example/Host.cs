// The example host: it does the Unity player's part for one component of src/ (UnityCam or
// TestAjaDeh). It builds the objects of the component's scene, sends the component its messages,
// runs the frames and takes the user's commands. No scene file is read: the scene is made from the
// component's fields and from the names that the scripts look up.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
	private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public readonly MonoBehaviour component;
	private readonly GameObject root;

	// ART is a folder of PNGs named after the component's Texture2D fields; a missing one is a blank
	// placeholder.
	public Host(Type type, string art)
	{
		GameObject.UnloadScene();
		int size = type == typeof(TestAjaDeh) ? 512 : 256;
		root = new GameObject(type.Name);
		Make("Screen", typeof(Renderer)).transform.parent = root.transform;
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		component = (MonoBehaviour)root.AddComponent(type);

		// Unity's rule: public fields and those marked SerializeField come from the scene.
		foreach (FieldInfo field in type.GetFields(Members).Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField)))) {
			string name = char.ToUpper(field.Name[0]) + field.Name.Substring(1);
			Type kind = field.FieldType;
			if (kind == typeof(GameObject) || kind == typeof(Transform)) {
				GameObject g = Make(name, typeof(Renderer), typeof(Animation), typeof(Collider));
				field.SetValue(component, kind == typeof(GameObject) ? g : g.transform);
			} else if (kind == typeof(Material)) {
				field.SetValue(component, new Material { name = name });
			} else if (kind == typeof(Texture2D)) {
				Texture2D texture = new Texture2D(size, size);
				string path = art == null ? null : Path.Combine(art, field.Name + ".png");
				if (File.Exists(path)) {
					texture.LoadImage(File.ReadAllBytes(path));
				}
				field.SetValue(component, texture);
			} else if (kind == typeof(Texture2D[])) {
				Texture2D[] textures = (Texture2D[])field.GetValue(component);
				for (int i = 0; i < textures.Length; i++) {
					textures[i] = new Texture2D(size, size);
				}
			} else if (kind == typeof(RenderTexture)) {
				field.SetValue(component, new RenderTexture(size, size, 24));
			} else if (kind == typeof(AudioClip)) {
				field.SetValue(component, AudioClip.Create(name, 20 * 44100, 2, 44100, false));
			} else if (kind == typeof(InputField) || kind == typeof(Toggle)) {
				field.SetValue(component, Make(name).AddComponent(kind));
			}
		}

		// The objects that UnityCam looks up with GameObject.Find.
		if (type == typeof(UnityCam)) {
			Make("PosDanceCam");
			Make("Sound", typeof(AudioSource));
			for (int i = 1; i <= 5; i++) {
				Make("PosPhoto" + i).transform.position = new Vector3(i, 1, 0);
				Make("PosSong" + i).transform.position = new Vector3(i, 2, 0);
				Make("PosDance" + i).transform.position = new Vector3(i, 3, 0);
			}
			foreach (string name in new[] { "TutBtn", "BalonTextPhoto", "BalonTextGallery", "BalonTextMerah", "BalonTextGender", "BalonTextLagu" }) {
				Make(name, typeof(Image));
			}
			foreach (string name in new[] { "PhotoText", "GalleryText", "MerahText", "GenderText", "LaguText", "TextUcapan1", "KamcordID", "Judul Lagu", "Penyanyi", "Debug" }) {
				Make(name, typeof(Text));
			}
		}

		root.SendMessage("Awake");
		root.SendMessage("OnEnable");
		root.SendMessage("Start");
	}

	// The scene object of that name, made where there is none yet, with these components added.
	private static GameObject Make(string name, params Type[] components)
	{
		GameObject g = GameObject.Find(name) ?? new GameObject(name);
		foreach (Type kind in components) {
			g.AddComponent(kind);
		}
		return g;
	}

	public object Field(string name)
	{
		return component.GetType().GetField(name, Members)?.GetValue(component);
	}

	// One frame of 1/30 s: Update, the coroutines, the photo camera's render, then OnGUI.
	public void Frames(int count)
	{
		for (int i = 0; i < count; i++) {
			Time.deltaTime = 1 / 30f;
			Time.time += Time.deltaTime;
			root.SendMessage("Update");
			component.StepCoroutines();
			GameObject plane = GameObject.Find(component is UnityCam ? "Gallery" : "PhotoPlane");
			if (plane != null && plane.renderer.enabled && plane.renderer.material.mainTexture != null) {
				Graphics.Blit(plane.renderer.material.mainTexture, (RenderTexture)Field("renderTex"));
			}
			root.SendMessage("OnGUI");
			Input.mouseButtonDown = false;
			Input.mouseButtonUp = false;
		}
	}

	// A button: the component's public method of that name. A string parameter takes the argument,
	// and a Button parameter the Button of the object of that name.
	public void Press(string methodName, string argument)
	{
		MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public) ?? throw new MissingMethodException(component.GetType().Name, methodName);
		object[] arguments = method.GetParameters().Select(p => p.ParameterType == typeof(Button) ? ButtonNamed(argument) : (object)argument).ToArray();
		method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
	}

	private static Button ButtonNamed(string name)
	{
		GameObject g = Make(name);
		return g.GetComponent<Button>() ?? g.AddComponent<Button>();
	}

	public void Command(string line)
	{
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : null;
		switch (words[0]) {
		case "frames":
			Frames(int.Parse(rest));
			break;
		case "mouse":
			string[] mouse = rest.Split(' ');
			Input.mousePosition = new Vector3(float.Parse(mouse[1], CultureInfo.InvariantCulture), float.Parse(mouse[2], CultureInfo.InvariantCulture), 0);
			Input.mouseButtonDown |= mouse[0] == "down";
			Input.mouseButtonUp |= mouse[0] == "up";
			break;
		case "type":
			((InputField)Field("_userText")).text = rest ?? string.Empty;
			break;
		case "toggle":
			((Toggle)Field("canMoveToggle")).isOn = rest == "on";
			break;
		case "print":
			Console.WriteLine(Describe(rest));
			break;
		case "save":
			int split = rest.LastIndexOf(' ');
			object saved = Thing(rest.Substring(0, split));
			Texture texture = saved as Texture ?? (saved as Material)?.mainTexture ?? ((GameObject)saved).renderer.material.mainTexture;
			File.WriteAllBytes(rest.Substring(split + 1), ((Texture2D)texture).EncodeToPNG());
			break;
		default:
			Press(words[0], rest);
			break;
		}
	}

	// The active scene object of that name, else a field of the component; a Transform stands for
	// its object.
	public object Thing(string name)
	{
		object value = (object)GameObject.Find(name) ?? Field(name);
		return value is Transform transform ? transform.gameObject : value;
	}

	public string Describe(string name)
	{
		object value = Thing(name);
		if (value is Material material) {
			Texture texture = material.mainTexture;
			return name + ": texture " + (texture == null ? "none" : texture.width + " x " + texture.height) + ", scale " + Show(material.mainTextureScale);
		}
		if (!(value is GameObject g)) {
			return name + ": " + Show(value);
		}
		string text = name + ": active " + g.activeInHierarchy + ", position " + Show(g.transform.position) + ", scale " + Show(g.transform.localScale) + ", rotation " + Show(g.transform.localEulerAngles);
		Text label = g.GetComponent<Text>();
		if (label != null) {
			text += ", text \"" + label.text + "\" " + (label.enabled ? "shown" : "hidden");
		}
		Image image = g.GetComponent<Image>();
		if (image != null) {
			text += ", image " + (image.enabled ? "shown" : "hidden");
		}
		if (g.animation != null) {
			text += ", animation " + (g.animation.playing ?? "stopped");
		}
		return text;
	}

	// A value, and a struct such as Vector3 or Color as its fields.
	public static string Show(object value)
	{
		if (value == null || !value.GetType().IsValueType || value.GetType().IsPrimitive || value.GetType().IsEnum) {
			return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "null";
		}
		return "(" + string.Join(", ", value.GetType().GetFields().Select(f => Convert.ToString(f.GetValue(value), CultureInfo.InvariantCulture))) + ")";
	}

	// The end of the run: the component is disabled and destroyed.
	public void End()
	{
		root.SendMessage("OnDisable");
		root.SendMessage("OnDestroy");
	}
}
