/*
 * Plays the UnityCam component as a user would, through screen buttons, held move, scale and
 * rotate buttons, typed text and frame steps. It checks the screens shown, the faces captured from
 * the camera or album, the recorded dance and the share posts printed. Each test starts a fresh
 * component in the shared Player host, so the order of steps matters within a test but not across
 * tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Player")]
public class UnityCamTests : IDisposable
{
	static readonly Color Red = new Color(1, 0, 0, 1);
	static readonly Color Blue = new Color(0, 0, 1, 1);
	static readonly Color Green = new Color(0, 1, 0, 1);
	readonly Player player = new Player();

	public void Dispose()
	{
		player.Dispose();
	}

	bool Active(string name)
	{
		return player.Object(name).activeInHierarchy;
	}

	bool Shown(string balloon)
	{
		return GameObject.Find(balloon).GetComponent<Image>().enabled;
	}

	Texture2D Face(string material)
	{
		return (Texture2D)player.Field<Material>(material).mainTexture;
	}

	/// <summary>
	/// Lists the handlers on the album chooser event, or gives an empty array when the event has no
	/// subscriber.
	/// </summary>
	static Delegate[] AlbumHandlers => EtceteraAndroidManager.albumChooserSucceededEvent?.GetInvocationList() ?? new Delegate[0];

	[Fact]
	public void StartUpShowsTheOpeningAndRegistersTheCallbacksUntilDestroyed()
	{
		player.Start(typeof(UnityCam));

		Assert.True(Active("AnchorOpening"));
		// None of these anchors and buttons is active at start-up.
		Assert.DoesNotContain(new[] { "AnchorSelchar", "AnchorTakePhoto", "AnchorTakeSong", "AnchorDance", "AnchorShare", "BtnBack", "BtnNext" }, Active);
		Assert.Equal("Front Camera", player.Field<WebCamTexture>("m_WebCamTexture").deviceName);
		Assert.True(Directory.Exists(Path.Combine(player.folder, "Documents", "Unityimages")));
		Assert.Contains(AlbumHandlers, d => d.Target == player.host.component);
		// Starting, stopping and showing a recording sets kamcordShareID to a file link.
		Kamcord.StartRecording();
		Kamcord.StopRecording();
		Kamcord.ShowView();
		string link = player.Field<string>("kamcordShareID");
		Assert.StartsWith("file://", link);

		// After the component ends, kamcordShareID keeps the earlier link and the component's
		// album handler is gone.
		player.host.End();
		Kamcord.ShowView();
		Assert.Equal(link, player.Field<string>("kamcordShareID"));
		Assert.DoesNotContain(AlbumHandlers, d => d.Target == player.host.component);
	}

	[Fact]
	public void TheButtonsMoveBetweenTheScreens()
	{
		player.Start(typeof(UnityCam)).Do("GotoSelchar");
		Assert.True(Active("AnchorSelchar"));
		Assert.False(Active("AnchorOpening"));

		player.Do("Male");
		Assert.True(Active("AnchorTakePhoto"));
		// Each of the five dancers stands at its photo position with the same x scale and plays
		// Idle.
		for (int i = 1; i <= 5; i++) {
			GameObject dancer = player.Field<GameObject>("Penari" + i);
			Assert.Equal(GameObject.Find("PosPhoto" + i).transform.position, dancer.transform.position);
			Assert.Equal(0.9123781f, dancer.transform.localScale.x);
			Assert.True(dancer.animation.IsPlaying("Idle"));
		}

		player.Do("Next");
		Assert.True(Active("AnchorTakeSong"));
		Assert.Equal(GameObject.Find("PosSong3").transform.position, player.Field<GameObject>("Penari3").transform.position);

		player.Do("Back");
		Assert.True(Active("AnchorTakePhoto"));
		Assert.False(Active("AnchorTakeSong"));

		player.Do("Back");
		Assert.True(Active("AnchorSelchar"));
		// Going back to the gender choice removes the cloned dancers, and so does ToOpening after
		// a female pick.
		Assert.Null(GameObject.Find("Penari1(Clone)"));

		player.Do("Female", "ToOpening");
		Assert.True(Active("AnchorOpening"));
		Assert.False(Active("AnchorTakePhoto"));
		Assert.Null(GameObject.Find("Penari1(Clone)"));
	}

	// The taps are counted from the last screen change (SelPhoto and SelGallery are none): an odd
	// count shows the screen's balloon and its text, an even one hides them.
	[Fact]
	public void TutShowsTheBalloonOfEachScreenOnOddTapsAndHidesItOnEvenOnes()
	{
		player.Picture("album.png", "ALBUM_PICTURE", 1, Red);
		player.Start(typeof(UnityCam));
		var screens = new (string[] Buttons, string Balloon, string Text)[] {
			(new[] { "GotoSelchar", "Tut", "Tut" }, "BalonTextGender", "GenderText"),
			(new[] { "Male", "Tut", "Tut" }, "BalonTextPhoto", "PhotoText"),
			(new[] { "SelPenari1", "SelPhoto" }, "BalonTextMerah", "MerahText"),
			(new[] { "BtnOK", "SelPenari2", "SelGallery" }, "BalonTextGallery", "GalleryText"),
			(new[] { "BtnOK", "Next", "Tut", "Tut" }, "BalonTextLagu", "LaguText"),
		};
		foreach (var screen in screens) {
			// The extra Tut makes the count odd since the last screen change: three taps where the
			// buttons already hold two, one where they hold none.
			player.Do(screen.Buttons).Do("Tut");
			Assert.True(Shown(screen.Balloon));
			Assert.True(GameObject.Find(screen.Text).GetComponent<Text>().enabled);
			player.Do("Tut");
			Assert.False(Shown(screen.Balloon));
			Assert.False(GameObject.Find(screen.Text).GetComponent<Text>().enabled);
		}
	}

	[Fact]
	public void CaptureSavesTheCameraPictureMirroredOnTheChosenFace()
	{
		player.Picture("camera.png", "CAMERA_PICTURE", 2, Red, Blue, Green, Red);
		player.Start(typeof(UnityCam)).Do("GotoSelchar", "Male", "SelPenari1", "SelPhoto", "Capture");

		Assert.True(File.Exists(Path.Combine(player.folder, "Documents", "Unityimages", "1.png")));
		// The pixels are stored as captured; the mirroring comes from the material's x scale of
		// -1.
		Assert.Equal(new[] { Red, Blue, Green, Red }, Face("MukaCowok1").GetPixels());
		Assert.Equal(new Vector2(-1, 1), player.Field<Material>("MukaCowok1").mainTextureScale);
		Assert.False(player.Field<WebCamTexture>("m_WebCamTexture").isPlaying);

		// Capture2 brings back the photo choice, and BtnOK returns to the dancers and hides the
		// capture button.
		player.Do("Capture2");
		Assert.True(Active("BtnSelPhoto"));
		player.Do("BtnOK");
		Assert.True(Active("Penari1"));
		Assert.False(Active("BtnCapture"));
	}

	// With a male pick the even slots are female dancers, with a female pick male ones.
	[Theory]
	[InlineData("Male", "MukaCewek2", "MukaCowok2")]
	[InlineData("Female", "MukaCowok2", "MukaCewek2")]
	public void TheSlotAndThePickChooseTheFaceMaterial(string pick, string chosen, string other)
	{
		player.Picture("camera.png", "CAMERA_PICTURE", 1, Red);
		player.Start(typeof(UnityCam)).Do("GotoSelchar", pick, "SelPenari2", "SelPhoto", "Capture");

		Assert.Equal(new[] { Red }, Face(chosen).GetPixels());
		Assert.Equal(new Vector2(1, 1), player.Field<Material>(other).mainTextureScale);
		// The other material keeps its own texture and a scale of (1, 1), so only the chosen face
		// changes.
		Assert.NotEqual(1, Face(other).width);
	}

	[Fact]
	public void SelPhotoAndSelGalleryDoNothingWithNoSlotChosen()
	{
		player.Picture("album.png", "ALBUM_PICTURE", 1, Red);
		// After BtnOK no slot is chosen, so the later SelPhoto and SelGallery neither start the
		// webcam nor show the gallery.
		player.Start(typeof(UnityCam)).Do("GotoSelchar", "Male", "SelPenari1", "SelPhoto", "Capture", "BtnOK", "SelPhoto", "SelGallery");

		Assert.False(Active("BtnCapture"));
		Assert.False(player.Field<WebCamTexture>("m_WebCamTexture").isPlaying);
		Assert.False(player.Object("Gallery").renderer.enabled);
		Assert.NotEqual(1, player.Object("Gallery").renderer.material.mainTexture.width);
	}

	[Fact]
	public void BtnCancelReopensTheCameraWithTheDefaultFaceOrTheAlbumWithTheStartTransform()
	{
		player.Picture("camera.png", "CAMERA_PICTURE", 1, Red);
		player.Start(typeof(UnityCam)).Do("GotoSelchar", "Male", "SelPenari3", "SelPhoto", "Capture", "BtnCancel");

		// Cancelling a camera capture restores slot 3's default texture and scale and restarts the
		// webcam.
		Assert.Same(player.Field<Texture2D>("defaultTexture2"), Face("MukaCowok3"));
		Assert.Equal(new Vector2(1, 1), player.Field<Material>("MukaCowok3").mainTextureScale);
		Assert.True(player.Field<WebCamTexture>("m_WebCamTexture").isPlaying);
		Assert.True(Active("BtnCapture"));

		player.Do("BtnOK", "SelPenari3", "SelGallery", "MoveButton MoveUp", "frames 2", "StopMoveButton", "Capture", "BtnCancel");
		// Cancelling an album capture returns the moved gallery to the origin and shows the move
		// controls again.
		Assert.Equal(new Vector3(0, 0, 0), player.Object("Gallery").transform.position);
		Assert.True(Active("ParMove"));
		Assert.True(Active("BtnCapture"));
	}

	[Fact]
	public void CaptureCutsTheMaskBackgroundOutOfTheAlbumPictureOnTheChosenFace()
	{
		player.Mask(256);
		player.Picture("album.png", "ALBUM_PICTURE", 2, Red, Blue);
		player.Start(typeof(UnityCam)).Do("GotoSelchar", "Male", "SelPenari1", "SelGallery", "frames 1", "Capture");

		Texture2D face = Face("MukaCowok1");
		// Slot 1 uses targetTex[1]; in the 256 square the left half, the mask background, is
		// cleared and the right half keeps the blue of the album picture.
		Assert.Same(player.Field<Texture2D[]>("targetTex")[1], face);
		Assert.Equal(256, face.width);
		Assert.Equal(Color.clear, face.GetPixels()[0]);
		Assert.Equal(Color.clear, face.GetPixels()[256 * 255 + 127]);
		Assert.Equal(Blue, face.GetPixels()[128]);
		Assert.Equal(Blue, face.GetPixels()[256 * 256 - 1]);

		// Back to the album, another picture, captured by LoadPicture.
		player.Picture("album2.png", "ALBUM_PICTURE", 1, Green);
		// IntipGallery reopens the album with the new picture and LoadPicture captures it onto the
		// same face.
		player.Do("BtnCancel", "IntipGallery", "frames 1", "LoadPicture");
		Assert.Equal(Green, Face("MukaCowok1").GetPixels()[256 * 256 - 1]);
	}

	[Fact]
	public void TheMoveScaleAndRotateButtonsWorkWhileHeldAndResetPicturePutsThePictureBack()
	{
		player.Start(typeof(UnityCam)).Do("GotoSelchar", "Male", "SelPenari1", "SelGallery");
		// The three frames after the last release check that nothing keeps moving once the buttons
		// are let go.
		player.Do("MoveButton MoveRight", "frames 4", "StopMoveButton", "ScaleButton ScaleUp", "frames 4", "StopScaleButton", "RotateButton RotateRight", "frames 4", "StopRotateButton", "frames 3");

		Transform gallery = player.Object("Gallery").transform;
		Assert.Equal(0.05f, gallery.position.x, 4);
		Assert.Equal(1.05f, gallery.localScale.z, 4);
		Assert.Equal(-5, gallery.localEulerAngles.y);
		player.Do("ResetPicture");
		Assert.Equal(new Vector3(0, -0.1f, 0), gallery.localPosition);
		// ResetPicture restores the starting transform, whose x scale is -1.
		Assert.Equal(new Vector3(-1, 1, 1), gallery.localScale);
	}

	// The dance runs the song (20 s) and five seconds more.
	Player Dance(string text = "")
	{
		// Picks male, moves to the song screen, types the greeting, submits it and starts the
		// dance with Opor.
		return player.Start(typeof(UnityCam)).Do("GotoSelchar", "Male", "Next", "type " + text, "UserRegInput", "Opor");
	}

	[Fact]
	public void TheDanceCyclesItsPhasesWhileRecordedThenTheShareScreenShowsTheSongAndLink()
	{
		Dance();
		Assert.True(Kamcord.IsRecording());
		Assert.True(Active("AnchorDance"));
		GameObject dancer = player.Field<GameObject>("Penari5");
		List<string> phases = new List<string>();
		// 800 frames cover the whole dance; each change of Penari5's playing animation is recorded
		// once.
		for (int i = 0; i < 800; i++) {
			player.Do("frames 1");
			if (phases.LastOrDefault() != dancer.animation.playing) {
				phases.Add(dancer.animation.playing);
			}
		}

		// The phases start over after 1Akhir, and by the end Idle has played, at least one flash
		// and a star have been spawned, and recording has stopped.
		Assert.Equal(new[] { "1Awal", "1Tengah", "1Akhir", "1Awal" }, phases.Take(4));
		Assert.Contains("Idle", phases);
		Assert.Contains(Enumerable.Range(1, 5), i => GameObject.Find("Flash" + i + "(Clone)") != null);
		Assert.NotNull(GameObject.Find("Star(Clone)"));
		Assert.False(Kamcord.IsRecording());
		Assert.True(Active("AnchorShare"));
		Assert.Equal("Ramadhan Datang", player.Text("Judul Lagu"));
		Assert.Equal("Tompi", player.Text("Penyanyi"));

		// ShareSocial shows the upload link, whose file holds the title that is posted later.
		player.Do("ShareSocial", "frames 1");
		Assert.StartsWith("file://", player.Text("KamcordID"));
		Assert.Contains("Joget Ketupat", File.ReadAllText(new Uri(player.Text("KamcordID")).LocalPath));
	}

	[Theory]
	[InlineData("Selamat hari raya")]
	[InlineData("")]
	public void TheGreetingCardIsShownInCapitalsAfterTheDance(string text)
	{
		Dance(text);
		player.Do("ShowKartuUcapan", "frames 1");
		Assert.True(Active("KartuUcapan"));
		player.Do("OKKartuUcapan", "frames 1");
		Assert.False(Active("KartuUcapan"));

		player.Do("frames 800");
		// The e-card appears only for a non-empty greeting, and the card text is the greeting in
		// capitals.
		Assert.Equal(text != "", Active("ECard"));
		Assert.Equal(text.ToUpper(), player.Text("TextUcapan1"));
	}

	[Fact]
	public void TheUploadLinkIsPostedToFacebookAndTwitter()
	{
		Dance().Do("frames 800", "ShareSocial", "frames 1");
		string link = player.Text("KamcordID");
		Assert.True(Active("FBBtnShare"));
		Assert.True(Active("TwitterBtnShare"));

		player.Do("ShareFB", "frames 2", "ShareTwitter");
		// The Facebook post and the tweet link are printed to standard output, each carrying the
		// upload link.
		Assert.Contains("Facebook feed: " + link + " | Joget Ketupat | Ayo rayakan ramadhan bersama yang tercinta | Kirim ucapan ramadhanmu", player.Output);
		Assert.Contains("http://twitter.com/intent/tweet?text=Ayo kirim ucapan kepada teman-teman mu&url=" + link + "&hashtags=#JogetKetupat", player.Output);

		// A second dance waits for its own upload: the first one's link and buttons are gone.
		player.Do("ToOpening", "GotoSelchar", "Male", "Next", "Opor", "frames 800");
		// A new dance clears the link and hides the share buttons until its own upload arrives.
		Assert.Equal("", player.Text("KamcordID"));
		Assert.False(Active("FBBtnShare"));
	}

	[Fact]
	public void BeforeAnUploadOnlyShareFB2Posts()
	{
		player.Start(typeof(UnityCam)).Do("ShareFB", "frames 2", "ShareTwitter", "ShareSocial");
		// With no upload yet, ShareFB, ShareTwitter and ShareSocial print nothing, while ShareFB2
		// posts with an empty link.
		Assert.Equal("", player.Output);

		player.Do("ShareFB2", "frames 2");
		Assert.Contains("Facebook feed:  | Joget Ketupat", player.Output);
	}

	[Fact]
	public void RBTOpensTheChosenTonePage()
	{
		player.Start(typeof(UnityCam)).Do("OpenRBT");
		Assert.True(Active("ParRBT"));

		player.Do("OnClicked RBT3", "RBT", "CloseRBT");
		// Choosing RBT3 and pressing RBT prints that tone's page followed by a newline, and
		// CloseRBT hides the panel.
		Assert.Equal("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=01014597\n", player.Output);
		Assert.False(Active("ParRBT"));
	}

	[Fact]
	public void RBTWithAnUnknownButtonOpensNothing()
	{
		player.Start(typeof(UnityCam)).Do("OnClicked RBT10", "RBT");
		// An unknown button name leaves no tone chosen, so RBT prints nothing.
		Assert.Equal("", player.Output);
	}
}
