using UnityEngine;

//Contains methods about changing the appearance of a texture

public class AlterTexture{
//Color Change

	#region Color Change
	public static Texture2D ChangeTextureColor( Texture2D originalTexture, float deltaHue, float deltaSaturation, float deltaBrightness ) {
		// Deltas are added in HSB space with hue as a fraction of a full turn, so a hue delta of
		// 0.5 shifts it by 180 degrees. MakeColor wraps the hue; saturation and brightness are not
		// clamped.
		Texture2D newTexture = new Texture2D( originalTexture.width, originalTexture.height, TextureFormat.RGBA32, false );
		Color[] originalColors = originalTexture.GetPixels(0);
		// This array is fetched only for its length, and every entry is overwritten below.
		Color[] newColors = newTexture.GetPixels(0);
		
		for ( int j=0; j < originalColors.Length; j++ ) {
			Vector4 hsba = MakeHSBA( originalColors[j] );
			hsba.x += deltaHue;
			hsba.y += deltaSaturation;
			hsba.z += deltaBrightness;
			newColors[j] = MakeColor( hsba );
		}		
		newTexture.SetPixels(newColors,0);
		newTexture.Apply();
		return newTexture;
	}
	#endregion

//Contrast

	#region ChangeTextureContrastLinear
	public static Texture2D ChangeTextureContrastLinear( Texture2D originalTexture, float contrast ) {
		Texture2D newTexture = new Texture2D( originalTexture.width, originalTexture.height, TextureFormat.RGBA32, false );
		Color[] originalColors = originalTexture.GetPixels(0);
		Color[] newColors = newTexture.GetPixels(0);
		
		//Get average gray value
		float averageGrayValue = 0;
		
		for ( int j=0; j < originalColors.Length; j++ ) {
			Color c = originalColors[j];
			averageGrayValue += c.r;
			averageGrayValue += c.g;
			averageGrayValue += c.b;
		}
		// Mean of all three channels over every pixel, e.g. pixels (1,0,0) and (0,0,1) give 2 / 6
		// = 0.33.
		averageGrayValue /= 3*(originalColors.Length);
		
		for ( int j=0; j < originalColors.Length; j++ ) {
			Color c = originalColors[j];
			float deltaRed = c.r - averageGrayValue;
			float deltaGreen = c.g - averageGrayValue;
			float deltaBlue = c.b - averageGrayValue;
			// Each channel's distance from the mean is scaled: 1 keeps the image, 0 flattens it to
			// the mean gray, and above 1 stretches it. Alpha is kept and results are not clamped.
			newColors[j] = new Color( averageGrayValue + deltaRed*contrast, averageGrayValue + deltaGreen*contrast, averageGrayValue + deltaBlue*contrast, c.a );
		}
		
		newTexture.SetPixels( newColors, 0 );
		newTexture.Apply();
		return newTexture;
	}
	#endregion

//Crop

	#region CropTexture
	// Crop margins are clamped so they stay non-negative and within the original image.
	public static Texture2D CropTexture( Texture2D originalTexture, Rect cropRect ) {
		// x is clamped before width so the width limit uses the clamped x, e.g. x = 120 on a
		// 100-wide image becomes 100 and the width becomes 0.
		cropRect.x = Mathf.Clamp( cropRect.x, 0, originalTexture.width );
		cropRect.width = Mathf.Clamp( cropRect.width, 0, originalTexture.width-cropRect.x );
		cropRect.y = Mathf.Clamp( cropRect.y, 0, originalTexture.height );
		cropRect.height = Mathf.Clamp( cropRect.height, 0, originalTexture.height-cropRect.y );
		
		// An empty crop returns null instead of a texture.
		if ( cropRect.height <= 0 || cropRect.width <= 0 ){
			return null;
		}
		// Fractional offsets and sizes are truncated by the int casts.
		Texture2D newTexture = new Texture2D( (int)cropRect.width, (int)cropRect.height, TextureFormat.RGBA32, false );
		Color[] pixels = originalTexture.GetPixels( (int) cropRect.x, (int) cropRect.y, (int) cropRect.width, (int) cropRect.height, 0 ); 
		newTexture.SetPixels( pixels );
		newTexture.Apply();
		return newTexture;
	}
	#endregion

//Conversions

	#region Conversions
	//color conversions
	public static Color MakeColor(Vector3 hsb){
		// Alpha defaults to fully opaque.
		return MakeColor(new Vector4(hsb.x, hsb.y, hsb.z, 1.0f));
	}


	/// <summary>
	/// Hue is a fraction of a full turn and the sector is i = floor(hue * 6). For example, hue 1/6
	/// gives i = 1 and f = 0, which yields yellow at full saturation. The sector wraps around the
	/// turn, so hue 1.25 is taken as 0.25 and -0.25 as 0.75, and sector 0 takes the last branch.
	/// Saturation 0 gives a gray at the brightness value.
	/// </summary>
	public static Color MakeColor(Vector4 hsba) {
	    float red = hsba.z;
	    float green = hsba.z;
	    float blue = hsba.z;
	    if (hsba.y > 0.0f) {
	        float h = hsba.x * 360.0f / 60.0f;
	        int i = Mathf.FloorToInt(h);
	        float f = h - i;
	        i = (i % 6 + 6) % 6;
	        float p = hsba.z * (1.0f - hsba.y);
	        float q = hsba.z * (1.0f - hsba.y * f);
	        float t = hsba.z * (1.0f - hsba.y * (1.0f - f));
	        if (i == 1) {
	            red = q;
	            green = hsba.z;
	            blue = p;
	        }
	        else if (i == 2) {
	            red = p;
	            green = hsba.z;
	            blue = t;
	        }
	        else if (i == 3) {
	            red = p;
	            green = q;
	            blue = hsba.z;
	        }
	        else if (i == 4) {
	            red = t;
	            green = p;
	            blue = hsba.z;
	        }
	        else if (i == 5) {
	            red = hsba.z;
	            green = p;
	            blue = q;
	        }
	        else {
	            red = hsba.z;
	            green = t;
	            blue = p;
	        }
	    }
	    return new Color(red, green, blue, hsba.w);
	}
	
	/// <summary>
	/// Returns hue scaled to 0..1, then saturation and brightness, e.g. (1, 0.5, 0) gives hue 30 /
	/// 360 = 0.083, saturation 1 and brightness 1.
	/// </summary>
	public static Vector3 MakeHSB(Color c){
		float min = Mathf.Min(c.r, Mathf.Min(c.g, c.b));
		float max = Mathf.Max(c.r, Mathf.Max(c.g, c.b));
		float delta = max - min;
		
		float hue = 0.0f;
		float saturation = 0.0f;
		float brightness = max;
		
		// A gray pixel always takes this branch, so delta = 0 is caught before any division.
		if (max == c.r){
			if (c.g >= c.b){
				if (delta == 0.0f){
					hue = 0.0f;
				}
				else{
					hue = 60.0f * (c.g - c.b) / delta;
				}
			}
			else if (c.g < c.b){
                hue = 60.0f * (c.g - c.b) / delta + 360.0f;
            }
		}
		else if (max == c.g){
			hue = 60.0f * (c.b - c.r) / delta + 120.0f;
		}
		else if (max == c.b){
			hue = 60.0f * (c.r - c.g) / delta + 240.0f;
		}
		
		// Black has no saturation, and this check also avoids dividing by zero.
		if (max == 0.0f){
			saturation = 0.0f;
		}
		else{
			saturation = 1.0f - min / max;
		}

		return new Vector3(hue / 360.0f, saturation, brightness);
	}
	
	/// <summary>
	/// Same conversion as MakeHSB, with alpha carried through in w.
	/// </summary>
	public static Vector4 MakeHSBA(Color c) {
	    float min = Mathf.Min(c.r, Mathf.Min(c.g, c.b));
	    float max = Mathf.Max(c.r, Mathf.Max(c.g, c.b));
	    float delta = max - min;
		float hue = 0.0f;
		float saturation = 0.0f;
		float brightness = max;
	    if (max == c.r) {
	        if (c.g >= c.b) {
	            if (delta == 0.0f) {
	                hue = 0.0f;
	            }
	            else {
	                hue = 60.0f * (c.g - c.b) / delta;
	            }
	        }
	        else if (c.g < c.b) {
	            hue = 60.0f * (c.g - c.b) / delta + 360.0f;
	        }
	    }
	    else if (max == c.g) {
	        hue = 60.0f * (c.b - c.r) / delta + 120.0f;
	    }
	    else if (max == c.b) {
	        hue = 60.0f * (c.r - c.g) / delta + 240.0f;
	    }
	    if (max == 0.0f) {
	        saturation = 0.0f;
	    }
	    else {

			saturation = 1.0f - min / max;
	    }
	    return new Vector4(hue / 360.0f, saturation, brightness, c.a);
	}
	#endregion

//Mirror

	#region MirrorTexture
	public static Texture2D MirrorTexture( Texture2D originalTexture, bool horizontal, bool vertical ) {
		Texture2D newTexture = new Texture2D( originalTexture.width, originalTexture.height, TextureFormat.RGBA32, false );
		Color[] pixels = originalTexture.GetPixels(0);
		
		Color[] mirroredPixels = newTexture.GetPixels(0);
		
		// Pixels are indexed row by row as y * width + x, matching the GetPixels layout. With both
		// flags false the result is a plain copy.
		for ( int y = 0; y < originalTexture.height; y++ ) {
			for ( int x = 0; x < originalTexture.width; x++ ) {
				int newX = ( horizontal ) ? ( newTexture.width - 1 - x ) : x;
				int newY = ( vertical )  ? ( newTexture.height - 1 - y ) : y;
				mirroredPixels[newY*newTexture.width+newX] = pixels[y*originalTexture.width+x];
			}
		}
		newTexture.SetPixels(mirroredPixels);
		newTexture.Apply();
		return newTexture;
	}
	#endregion

}
