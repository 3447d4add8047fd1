// Stand-in for the EtceteraAndroid plug-in (text-to-speech, dialogs and the photo album of an
// Android device). Speech and dialogs have nothing to do here; the album is the picture that the
// setting ALBUM_PICTURE names.
using System;
using System.IO;
using UnityEngine;

public class EtceteraAndroid
{
	public static void initTTS()
	{
	}

	public static void hideProgressDialog()
	{
	}

	// With the setting unset or the file missing the user cancelled, and nothing is raised.
	public static void promptForPictureFromAlbum(int desiredWidth, int desiredHeight, string albumName)
	{
		string path = Environment.GetEnvironmentVariable("ALBUM_PICTURE");
		if (File.Exists(path)) {
			Texture2D texture = new Texture2D(desiredWidth, desiredHeight);
			texture.LoadImage(File.ReadAllBytes(path));
			EtceteraAndroidManager.albumChooserSucceededEvent?.Invoke(path, texture);
		}
	}
}

public class EtceteraAndroidManager
{
	public static Action<string, Texture2D> albumChooserSucceededEvent;
	public static Action<string, Texture2D> photoChooserSucceededEvent;
}
