// Stand-in for the Facebook SDK for Unity (sign-in and feed posts). There is no Facebook here:
// Init and Login succeed at once, and Feed prints the post on standard output.
using System;
using System.Collections.Generic;

public delegate void InitDelegate();

public delegate void HideUnityDelegate(bool isGameShown);

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}

	public string Error { get; private set; }
	public string Text { get; private set; }
}

public class FB
{
	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
	{
		IsInitialized = true;
		onInitComplete();
	}

	// The user signs in and grants the scope.
	public static void Login(string scope, FacebookDelegate callback)
	{
		IsLoggedIn = true;
		callback(new FBResult(scope, null));
	}

	public static void Logout()
	{
		IsLoggedIn = false;
	}

	public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback)
	{
		Console.WriteLine("Facebook feed: " + link + " | " + linkName + " | " + linkCaption + " | " + linkDescription);
		callback?.Invoke(new FBResult(link, null));
	}
}
