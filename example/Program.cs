// Runs a component of src/ in the example host, taking commands from standard input, or calls an
// AlterTexture method:
//   Example UnityCam [ART]   |   Example TestAjaDeh [ART]   |   Example AlterTexture METHOD ARGS...
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length > 1 && args[0] == "AlterTexture") {
			return CallAlterTexture(args[1], args.Skip(2).ToArray());
		}
		Type type = args.Length > 0 ? typeof(UnityCam).Assembly.GetType(args[0]) : null;
		if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour))) {
			Console.Error.WriteLine("usage: Example UnityCam|TestAjaDeh [ART] < commands, or Example AlterTexture METHOD ARGS...");
			return 2;
		}
		Host host = new Host(type, args.Length > 1 ? args[1] : null);
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (line.Trim().Length > 0) {
				// As in the Unity player, an exception is logged and the app goes on.
				try {
					host.Command(line.Trim());
				} catch (Exception e) {
					Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
				}
			}
		}
		host.End();
		return 0;
	}

	// A texture argument is a PNG path, a struct one its fields separated by commas (a Color as
	// r,g,b,a, a Rect as x,y,width,height); a texture result is written to the last path given.
	private static int CallAlterTexture(string name, string[] given)
	{
		foreach (MethodInfo method in typeof(AlterTexture).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == name)) {
			ParameterInfo[] parameters = method.GetParameters();
			bool writes = method.ReturnType == typeof(Texture2D);
			if (parameters.Length != given.Length - (writes ? 1 : 0)) {
				continue;
			}
			object[] values;
			try {
				values = parameters.Select((p, i) => Parse(p.ParameterType, given[i])).ToArray();
			} catch (FormatException) {
				continue;
			}
			object result = method.Invoke(null, values);
			if (!writes) {
				Console.WriteLine(Host.Show(result));
			} else if (result == null) {
				Console.WriteLine("null: nothing written");
			} else {
				File.WriteAllBytes(given[given.Length - 1], ((Texture2D)result).EncodeToPNG());
			}
			return 0;
		}
		Console.Error.WriteLine("no AlterTexture." + name + " takes these arguments");
		return 2;
	}

	private static object Parse(Type type, string text)
	{
		if (type == typeof(Texture2D)) {
			Texture2D texture = new Texture2D(1, 1);
			texture.LoadImage(File.ReadAllBytes(text));
			return texture;
		}
		if (type == typeof(bool)) {
			return bool.Parse(text);
		}
		if (type == typeof(float)) {
			return float.Parse(text, CultureInfo.InvariantCulture);
		}
		string[] parts = text.Split(',');
		FieldInfo[] fields = type.GetFields();
		if (parts.Length != fields.Length) {
			throw new FormatException();
		}
		object value = Activator.CreateInstance(type);
		for (int i = 0; i < parts.Length; i++) {
			fields[i].SetValue(value, float.Parse(parts[i], CultureInfo.InvariantCulture));
		}
		return value;
	}
}
