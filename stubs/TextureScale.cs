// Stand-in for the community TextureScale script, which resizes a Texture2D in place. Only the
// nearest-neighbour Point resize is called.
using UnityEngine;

public class TextureScale
{
	public static void Point(Texture2D tex, int newWidth, int newHeight)
	{
		Color[] resized = Texture.Sample(tex.GetPixels(), tex.width, tex.height, newWidth, newHeight);
		tex.Resize(newWidth, newHeight);
		tex.SetPixels(resized);
		tex.Apply();
	}
}
