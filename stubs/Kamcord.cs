// Stand-in for the Kamcord SDK (gameplay recording and video sharing). Nothing is filmed: the
// recording is a flag, and the share view "uploads" the stopped recording by writing its title and
// metadata to <persistentDataPath>/Kamcord/<videoID>.txt, whose file:// URL is the share link.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class Kamcord
{
	public enum ShareTarget
	{
		Youtube
	}

	public enum MetadataType
	{
		level,
		score,
		other
	}

#pragma warning disable CS0067 // the events of views and shares that nothing raises here
	public static event Action kamcordDidStartRecording;
	public static event Action kamcordDidStopRecording;
	public static event Action kamcordViewDidAppear;
	public static event Action kamcordViewWillDisappear;
	public static event Action kamcordViewDidDisappear;
	public static event Action kamcordViewDidNotAppear;
	public static event Action kamcordWatchViewDidAppear;
	public static event Action kamcordWatchViewWillDisappear;
	public static event Action kamcordWatchViewDidDisappear;
	public static event Action<string> videoThumbnailReadyAtFilePath;
	public static event Action shareButtonPressed;
	public static event Action<string, string> videoWillBeginUploading;
	public static event Action<string, float> videoUploadProgressed;
	public static event Action<string, bool> videoFinishedUploading;
	public static event Action<string, bool> videoSharedToFacebook;
	public static event Action<string, bool> videoSharedToTwitter;
	public static event Action<string, bool> videoSharedToYoutube;
	public static event Action<string, bool> videoSharedToNicoNico;
	public static event Action<string> snapshotReadyAtFilePath;
	public static event Action pushNotifCallToActionButtonPressed;
	public static event Action adjustAndroidWhitelist;
	public static event Action<bool> isEnabledChanged;
#pragma warning restore CS0067

	private static bool recording;
	private static bool recorded;
	private static string title = string.Empty;
	private static readonly List<string> metadata = new List<string>();

	// Every device may record here.
	public static void WhitelistAll()
	{
	}

	// The view shares the upload's link whatever the targets.
	public static void SetShareTargets(params ShareTarget[] targets)
	{
	}

	public static void StartRecording()
	{
		recording = true;
		recorded = false;
		metadata.Clear();
		kamcordDidStartRecording?.Invoke();
	}

	public static void StopRecording()
	{
		recording = false;
		recorded = true;
		kamcordDidStopRecording?.Invoke();
	}

	public static bool IsRecording()
	{
		return recording;
	}

	// Nothing pauses a recording here.
	public static bool IsPaused()
	{
		return false;
	}

	public static void SetVideoTitle(string videoTitle)
	{
		title = videoTitle;
	}

	public static void SetDeveloperMetadata(MetadataType type, string displayKey, string displayValue)
	{
		metadata.Add(type + " " + displayKey + ": " + displayValue);
	}

	public static void SetDeveloperMetadataWithNumericValue(MetadataType type, string displayKey, string displayValue, double numericValue)
	{
		metadata.Add(type + " " + displayKey + ": " + displayValue + " (" + numericValue + ")");
	}

	// The view, with the user pressing share.
	public static void ShowView()
	{
		kamcordViewDidAppear?.Invoke();
		if (recorded) {
			string videoID = Guid.NewGuid().ToString("N");
			string file = Path.Combine(Application.persistentDataPath, "Kamcord", videoID + ".txt");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, metadata.Prepend(title));
			videoWillBeginUploading?.Invoke(videoID, new Uri(file).AbsoluteUri);
			videoUploadProgressed?.Invoke(videoID, 1f);
			videoFinishedUploading?.Invoke(videoID, true);
		}
		kamcordViewDidDisappear?.Invoke();
	}
}
