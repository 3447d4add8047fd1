using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The settings, the scene and standard output are process-wide: the hosted tests run one at a time.
[CollectionDefinition("Player")]
public class PlayerCollection
{
}

// Runs a component in the example host as a user runs it, with its own data and art folder (the
// same temp folder), and catches what it prints.
public class Player : IDisposable
{
	public readonly string folder = Directory.CreateTempSubdirectory().FullName;
	public Host host;
	private readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;

	public Player()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
		Environment.SetEnvironmentVariable("ALBUM_PICTURE", null);
		Environment.SetEnvironmentVariable("CAMERA_PICTURE", null);
		Console.SetOut(output);
	}

	public string Output => output.ToString();

	public Player Start(Type component)
	{
		host = new Host(component, folder);
		return this;
	}

	public Player Do(params string[] commands)
	{
		foreach (string command in commands) {
			host.Command(command);
		}
		return this;
	}

	public T Field<T>(string name)
	{
		return (T)host.Field(name);
	}

	// The active scene object of that name, else a field's object, active or not.
	public GameObject Object(string name)
	{
		return (GameObject)host.Thing(name);
	}

	public string Text(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	// A PNG of the pixels, row by row from the bottom left, in the folder; the setting names it.
	public string Picture(string file, string setting, int width, params Color[] pixels)
	{
		Texture2D texture = new Texture2D(width, pixels.Length / width);
		texture.SetPixels(pixels);
		string path = Path.Combine(folder, file);
		File.WriteAllBytes(path, texture.EncodeToPNG());
		if (setting != null) {
			Environment.SetEnvironmentVariable(setting, path);
		}
		return path;
	}

	// A square mask whose left half has its bottom-left colour, the background.
	public void Mask(int size)
	{
		Color[] pixels = new Color[size * size];
		for (int i = 0; i < pixels.Length; i++) {
			pixels[i] = i % size < size / 2 ? new Color(0, 0, 0, 1) : new Color(1, 1, 1, 1);
		}
		Picture("maskTex.png", null, size, pixels);
	}

	public void Dispose()
	{
		host?.End();
		Console.SetOut(console);
		Directory.Delete(folder, true);
	}
}
