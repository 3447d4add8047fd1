/*
 * Lets the user move and stretch a photo plane and loads a chosen or rendered photo into a masked
 * target texture. While the toggle is on, a mouse press on the plane starts a drag that follows
 * the pointer in x and y. Scale buttons run a per-frame coroutine until the stop button clears its
 * flag. LoadPicture copies renderTex into fotoTex, and ApplyPhoto moves that image into targetTex
 * and clears the pixels picked out by the mask.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class TestAjaDeh : MonoBehaviour 
{
	public Texture2D fotoTex;
	public Texture2D maskTex;
	public Texture2D targetTex;
	public Material targetPlaneRenderer;
	public RenderTexture renderTex;
	
	public Transform photoPlane;
	
	public Toggle canMoveToggle;
	
	private bool isCanMove;
	private bool canDrag;
	private bool canScale;
	private Vector3 DefaultPos;
	private Vector3 ObsPos;
	private Vector3 MousePos;
	private Vector3 Point;
	public Plane myPlane;
	private RaycastHit Handle;
	
	private float newPos;

	void Start()
	{
		EtceteraAndroid.initTTS();
	}
	
	void OnEnable()
	{
		// Album and photo results go to the same handler, and OnDisable removes both
		// subscriptions.
		EtceteraAndroidManager.albumChooserSucceededEvent += textureLoaded;
		EtceteraAndroidManager.photoChooserSucceededEvent += textureLoaded;
	}
	
	void OnDisable()
	{
		EtceteraAndroidManager.albumChooserSucceededEvent -= textureLoaded;
		EtceteraAndroidManager.photoChooserSucceededEvent -= textureLoaded;
	}
	
	public void textureLoaded( string imagePath, Texture2D texture )
	{
		photoPlane.renderer.material.mainTexture = texture;
	}
    
	void Update(){
		isCanMove = canMoveToggle.isOn;
		
		if(isCanMove){
			if(Input.GetMouseButtonDown(0)){
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit))
				{
					// Only a hit on an object named PhotoPlane starts a drag; the hit, the plane's
					// start position and the pointer's world point at the near clip plane are
					// saved as the drag origin.
					if(hit.collider.gameObject.name == "PhotoPlane"){
						Handle = hit;
						ObsPos = hit.transform.position;
						Point = Input.mousePosition;
						Point.z = Camera.main.nearClipPlane;
						MousePos = Camera.main.ScreenToWorldPoint(Point);
						canDrag = true;
					}
				}
			}	
			
			if(canDrag){
				Point = Input.mousePosition;
				Point.z = Camera.main.nearClipPlane;
				Vector3 Temp = Camera.main.ScreenToWorldPoint(Point);
				// The plane moves by the pointer's world shift in x and y, and its z stays fixed;
				// for example, a pointer moving from x 1.0 to 1.2 gives Dis.x = -0.2 and moves the
				// plane to ObsPos.x + 0.2.
				Vector3 Dis = new Vector3((MousePos.x - Temp.x), (MousePos.y - Temp.y), (MousePos.z));
				Handle.transform.position = new Vector3(ObsPos.x - Dis.x, ObsPos.y - Dis.y, ObsPos.z);
			}
			
			if(Input.GetMouseButtonUp(0)){
				canDrag = false;
			}
		}
	}
	
	public void StopScaleButton(){
		// Clearing the flag ends every running DoScale loop on its next pass.
		canScale = false;
		StopCoroutine("DoScale");
	}
	
	public void ScaleButton(string buttonName){
		canScale = true;
		StartCoroutine(DoScale(buttonName));
	}
	
	IEnumerator DoScale(string buttonName){
		// Each frame changes the local scale by 0.001 on z or x, and any other name loops without
		// changing it.
		while(canScale){
			switch(buttonName){
				case "AtasUp":
					photoPlane.localScale += new Vector3(0,0,0.001f);
					break;
				case "AtasDown":
					photoPlane.localScale += new Vector3(0,0,-0.001f);
					break;
				case "KananRight":
					photoPlane.localScale += new Vector3(0.001f,0,0);
					break;
				case "KananLeft":
					photoPlane.localScale += new Vector3(-0.001f,0,0);
					break;
			}
			yield return 0;
		}
	}
	
	public void BrowsePicture(){
		if(Application.platform == RuntimePlatform.Android){
			EtceteraAndroid.promptForPictureFromAlbum(512, 512, "FotoMuka");
		}
	}
	
	public void LoadPicture(){
		// ReadPixels reads from the active render target, so renderTex must be made active first.
		RenderTexture.active = renderTex;
		fotoTex.ReadPixels(new Rect(0, 0, renderTex.width, renderTex.height), 0, 0);
		fotoTex.Apply();
		ApplyPhoto();
	}
	
	public void ResetPicture(){
		photoPlane.localPosition = new Vector3(0f,-0.1f,0f);
		photoPlane.localScale = new Vector3(1,1,1);
	}
	
	void ApplyPhoto(){
		Texture2D fotoThumb = new Texture2D(fotoTex.width, fotoTex.height, TextureFormat.ARGB32, false);
		Color[] img = fotoTex.GetPixels();
		fotoThumb.SetPixels(img);
		fotoThumb.Apply();
		TextureScale.Point(fotoThumb, 512, 512);
		img = fotoThumb.GetPixels();
		Destroy(fotoThumb);
		targetTex.SetPixels(img);
		targetTex.Apply();
		
		Color[] masking = maskTex.GetPixels();
		Color[] target = targetTex.GetPixels();
		// One index walks the mask row by row and indexes target too, so target needs at least as
		// many pixels as the mask.
		int indX = 0;
		
		for (int y = 0; y < maskTex.height; y++)
		{
			for (int x = 0; x < maskTex.width; x++)
			{
				// The mask's first pixel is the key colour, and every exactly matching pixel
				// becomes transparent.
				if(masking[indX] == masking[0]){
					target[indX] = Color.clear;
				}
				indX++;
			}
		}
		
		targetTex.SetPixels(target, 0);
		targetTex.Apply(false);
		targetPlaneRenderer.mainTexture = targetTex;
	}
}
