/*
 * Drives the TestAjaDeh component through a Player host: putting an album picture on the photo
 * plane, dragging the plane with the mouse, scaling it with held buttons, resetting it, and
 * cutting a mask's background out of the loaded picture.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("Player")]
public class TestAjaDehTests : IDisposable
{
	static readonly Color Red = new Color(1, 0, 0, 1);
	static readonly Color Blue = new Color(0, 0, 1, 1);
	readonly Player player = new Player();

	public void Dispose()
	{
		player.Dispose();
	}

	Transform Plane => player.Object("PhotoPlane").transform;

	[Fact]
	public void BrowsePicturePutsTheAlbumPictureOnThePhotoPlane()
	{
		player.Picture("album.png", "ALBUM_PICTURE", 2, Red, Blue);
		player.Start(typeof(TestAjaDeh)).Do("BrowsePicture");

		Texture2D texture = (Texture2D)Plane.renderer.material.mainTexture;
		Assert.Equal(new[] { Red, Blue }, texture.GetPixels());
	}

	[Fact]
	public void DraggingMovesThePhotoPlaneWithTheMouse()
	{
		// A press on the plane at (650, 410) and a move of 80 by 40 pixels shift it by (1, 0.5);
		// the move after mouse up leaves it there.
		player.Start(typeof(TestAjaDeh)).Do("mouse down 650 410", "frames 1", "mouse move 730 450", "frames 1", "mouse up 730 450", "frames 1", "mouse move 800 500", "frames 1");

		Assert.Equal(new Vector3(1, 0.5f, 0), Plane.position);
	}

	[Theory]
	[InlineData(false, 650, 410)]
	[InlineData(true, 100, 100)]
	public void NoDragWithTheToggleOffOrAPressBesideThePlane(bool toggle, int x, int y)
	{
		// Either the toggle turned off or a press at (100, 100), beside the plane, leaves the
		// plane at the origin.
		player.Start(typeof(TestAjaDeh)).Do("toggle " + (toggle ? "on" : "off"), "mouse down " + x + " " + y, "frames 1", "mouse move 730 450", "frames 1");

		Assert.Equal(new Vector3(0, 0, 0), Plane.position);
	}

	[Fact]
	public void ScaleButtonScalesWhileHeldAndResetPicturePutsItBack()
	{
		player.Start(typeof(TestAjaDeh)).Do("ScaleButton KananRight", "frames 9", "StopScaleButton", "frames 5", "ScaleButton AtasDown", "frames 1", "StopScaleButton", "frames 1");

		Assert.Equal(1.01f, Plane.localScale.x, 4);
		Assert.Equal(0.998f, Plane.localScale.z, 4);
		// ResetPicture puts back both the dragged position and the changed scale.
		player.Do("mouse down 650 410", "frames 1", "mouse move 730 450", "frames 1", "ResetPicture");
		Assert.Equal(new Vector3(0, -0.1f, 0), Plane.position);
		Assert.Equal(new Vector3(1, 1, 1), Plane.localScale);
	}

	[Fact]
	public void LoadPictureCutsTheMaskBackgroundOutOfTheCapture()
	{
		player.Mask(512);
		player.Picture("album.png", "ALBUM_PICTURE", 2, Red, Blue);
		player.Start(typeof(TestAjaDeh)).Do("BrowsePicture", "frames 1", "LoadPicture");

		Texture2D target = player.Field<Texture2D>("targetTex");
		Assert.Same(target, player.Field<Material>("targetPlaneRenderer").mainTexture);
		Assert.Equal(Color.clear, target.GetPixels()[0]);
		// In the 512 square the left half is the mask background: index 0 is its bottom-left pixel
		// and 512 * 511 + 255 the last left pixel of the top row, both cleared, while 256 starts
		// the right half.
		Assert.Equal(Color.clear, target.GetPixels()[512 * 511 + 255]);
		Assert.Equal(Blue, target.GetPixels()[256]);
		Assert.Equal(Blue, target.GetPixels()[512 * 512 - 1]);
	}
}
