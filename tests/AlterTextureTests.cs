/*
 * Checks AlterTexture's colour and shape operations on tiny textures built in place: HSB shifts,
 * contrast scaling, cropping, mirroring and the RGB/HSB conversions. Pixels run row by row from
 * the bottom left, so index y * width + x is column x of row y.
 */
using UnityEngine;
using Xunit;

public class AlterTextureTests
{
	static readonly Color Red = new Color(1, 0, 0, 1);

	// A width x height texture of the given pixels, row by row from the bottom left.
	static Texture2D Make(int width, params Color[] pixels)
	{
		// Height is the pixel count divided by the width with integer division, so the count
		// should be a multiple of the width.
		Texture2D texture = new Texture2D(width, pixels.Length / width);
		texture.SetPixels(pixels);
		return texture;
	}

	/// <summary>
	/// Compares each channel to four decimal places, since the HSB round trips do not give exact
	/// floats.
	/// </summary>
	static void Near(Color expected, Color actual)
	{
		Assert.Equal(expected.r, actual.r, 4);
		Assert.Equal(expected.g, actual.g, 4);
		Assert.Equal(expected.b, actual.b, 4);
		Assert.Equal(expected.a, actual.a, 4);
	}

	[Fact]
	public void ChangeTextureColorShiftsHueSaturationAndBrightness()
	{
		// Each shift adds to one HSB component: red (0, 1, 1) becomes (1/3, 0.5, 0.75), a green
		// whose largest channel is 0.75 and smallest 0.375.
		Texture2D result = AlterTexture.ChangeTextureColor(Make(3, Red, new Color(0.5f, 0.25f, 0.25f, 0.5f), new Color(1, 0, 0.5f, 1)), 1 / 3f, -0.5f, -0.25f);

		Near(new Color(0.375f, 0.75f, 0.375f, 1), result.GetPixels()[0]);
		// Saturation 0.5 minus 0.5 reaches zero, so the pixel turns gray at brightness 0.25, and
		// its alpha of 0.5 passes through.
		Near(new Color(0.25f, 0.25f, 0.25f, 0.5f), result.GetPixels()[1]);
		// Hue 11/12 shifted past the full turn wraps to 1/4.
		Near(new Color(0.5625f, 0.75f, 0.375f, 1), result.GetPixels()[2]);
	}

	[Fact]
	public void ChangeTextureContrastLinearScalesAroundTheMeanGrayAndKeepsAlpha()
	{
		Texture2D result = AlterTexture.ChangeTextureContrastLinear(Make(2, Red, new Color(0, 0, 1, 0.5f)), 0.5f);

		// The mean is taken over the red, green and blue values of every pixel, (1 + 1) / 6 = 1/3,
		// so 1 maps to 1/3 + 2/3 * 0.5 = 2/3 and 0 maps to 1/6.
		Near(new Color(2 / 3f, 1 / 6f, 1 / 6f, 1), result.GetPixels()[0]);
		Near(new Color(1 / 6f, 1 / 6f, 2 / 3f, 0.5f), result.GetPixels()[1]);
	}

	static Texture2D Grid()
	{
		// A 4 x 3 grid whose red channel is index / 12, so each pixel's position can be read back
		// from its colour.
		Color[] pixels = new Color[12];
		for (int i = 0; i < pixels.Length; i++) {
			pixels[i] = new Color(i / 12f, 0, 0, 1);
		}
		return Make(4, pixels);
	}

	[Fact]
	public void CropTextureCutsTheRectangle()
	{
		// Columns 1 and 2 of rows 1 and 2 are indices 5, 6, 9 and 10.
		Texture2D result = AlterTexture.CropTexture(Grid(), new Rect(1, 1, 2, 2));

		Assert.Equal(2, result.width);
		Assert.Equal(new[] { 5 / 12f, 6 / 12f, 9 / 12f, 10 / 12f }, System.Array.ConvertAll(result.GetPixels(), c => c.r));
	}

	[Fact]
	public void CropTextureClampsTheMarginsToTheImageAndTruncates()
	{
		// The negative x and oversized width are clamped to the four columns, and the result is
		// one row starting at row 1, index 4.
		Texture2D result = AlterTexture.CropTexture(Grid(), new Rect(-5, 1.7f, 100, 100));

		Assert.Equal(4, result.width);
		Assert.Equal(1, result.height);
		Assert.Equal(4 / 12f, result.GetPixels()[0].r);
	}

	[Theory]
	[InlineData(120, 0, 2, 2)]
	[InlineData(1, 1, 0, 2)]
	[InlineData(1, 3, 2, 2)]
	public void CropTextureGivesNullForAnEmptyCrop(float x, float y, float width, float height)
	{
		Assert.Null(AlterTexture.CropTexture(Grid(), new Rect(x, y, width, height)));
	}

	[Fact]
	public void ConversionsGoBetweenRgbAndHsb()
	{
		Vector3 hsb = AlterTexture.MakeHSB(new Color(1, 0.5f, 0, 1));
		Vector4 hsba = AlterTexture.MakeHSBA(new Color(1, 0.5f, 0, 0.25f));

		Assert.Equal(new[] { 30 / 360f, 1, 1 }, new[] { hsb.x, hsb.y, hsb.z });
		Assert.Equal(new[] { 30 / 360f, 1, 1, 0.25f }, new[] { hsba.x, hsba.y, hsba.z, hsba.w });
		Near(new Color(1, 0.5f, 0, 1), AlterTexture.MakeColor(hsb));
		Near(new Color(1, 0.5f, 0, 0.25f), AlterTexture.MakeColor(hsba));
	}

	// One hue in each sector of MakeColor; sector 6 (hue 1) falls to the branch of sector 0.
	[Theory]
	[InlineData(0.5f / 6, 1, 0.5f, 0)]
	[InlineData(1.5f / 6, 0.5f, 1, 0)]
	[InlineData(2.5f / 6, 0, 1, 0.5f)]
	[InlineData(3.5f / 6, 0, 0.5f, 1)]
	[InlineData(4.5f / 6, 0.5f, 0, 1)]
	[InlineData(5.5f / 6, 1, 0, 0.5f)]
	[InlineData(1, 1, 0, 0)]
	public void MakeColorTakesTheHueSector(float hue, float r, float g, float b)
	{
		// Each hue sits mid-sector, so one channel is at full brightness, one at zero and the
		// third halfway.
		Near(new Color(r, g, b, 1), AlterTexture.MakeColor(new Vector3(hue, 1, 1)));
	}

	[Fact]
	public void MakeColorWithNoSaturationGivesGray()
	{
		Near(new Color(0.4f, 0.4f, 0.4f, 1), AlterTexture.MakeColor(new Vector3(0.7f, 0, 0.4f)));
	}

	[Theory]
	[InlineData(0.5f, 0.5f, 0.5f, 0, 0, 0.5f)]
	[InlineData(0, 0, 0, 0, 0, 0)]
	[InlineData(1, 0, 0.5f, 330 / 360f, 1, 1)]
	[InlineData(0, 1, 0, 120 / 360f, 1, 1)]
	[InlineData(0, 0.5f, 1, 210 / 360f, 1, 1)]
	public void MakeHSBTakesTheBranchOfTheLargestChannel(float r, float g, float b, float hue, float saturation, float brightness)
	{
		// Red largest with blue above green gives a negative hue, which wraps to 330 degrees.
		Vector3 hsb = AlterTexture.MakeHSB(new Color(r, g, b, 1));
		Vector4 hsba = AlterTexture.MakeHSBA(new Color(r, g, b, 1));

		Assert.Equal(new[] { hue, saturation, brightness }, new[] { hsb.x, hsb.y, hsb.z });
		Assert.Equal(new[] { hue, saturation, brightness }, new[] { hsba.x, hsba.y, hsba.z });
	}

	[Theory]
	[InlineData(true, false, 1, 0, 3, 2)]
	[InlineData(false, true, 2, 3, 0, 1)]
	[InlineData(true, true, 3, 2, 1, 0)]
	[InlineData(false, false, 0, 1, 2, 3)]
	public void MirrorTextureFlipsTheChosenAxes(bool horizontal, bool vertical, int p0, int p1, int p2, int p3)
	{
		// Grid4 holds labels 0 and 1 in the bottom row and 2 and 3 above it: a horizontal flip
		// swaps within rows, a vertical one swaps the rows.
		Texture2D result = AlterTexture.MirrorTexture(Grid4(), horizontal, vertical);

		Assert.Equal(new float[] { p0, p1, p2, p3 }, System.Array.ConvertAll(result.GetPixels(), c => c.r));
	}

	static Texture2D Grid4()
	{
		return Make(2, new Color(0, 0, 0, 1), new Color(1, 0, 0, 1), new Color(2, 0, 0, 1), new Color(3, 0, 0, 1));
	}
}
