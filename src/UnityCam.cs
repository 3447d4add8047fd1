/*
 * Runs a one-scene Unity app through a fixed sequence of screens: opening, picking a male-led or
 * female-led lineup of five dancers, putting a photo face on each dancer, picking one of four
 * songs, watching the dance, and sharing the recorded video. The shared state is the static
 * Gamestate plus the private PhotoState and DanceState. Public button handlers such as
 * GotoSelchar, Male, SelPhoto, Capture, Next and Opor turn scene objects on or off and then
 * advance that state. Update does the per-frame work of the Dance, PreShare and Share screens. A
 * face comes either from the webcam, saved as a numbered PNG and read back, or from an album
 * picture that is read through renderTex and cut out by maskTex in ApplyPhoto; both paths write to
 * the face material chosen by the slot in Step or PhotoGallery. Kamcord records from the song pick
 * until the PreShare wait, and its upload callbacks supply the link and the success flag used by
 * the Facebook, Twitter and share-screen paths.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// Every public GameObject, Material and Texture field must be set in the inspector. The scene also
/// needs active objects named Sound, PosDanceCam, PosPhoto1..5, PosSong1..5, PosDance1..5 and
/// Debug, because Awake, Start, Update and the handlers use them without null checks.
/// </summary>
public class UnityCam : MonoBehaviour
{

	//deklarasi movie texture
	private WebCamTexture m_WebCamTexture;

	//deklarasi GameObject yang mana akan menjadi screen untuk menampilkan gambar dari kamera
	private GameObject m_Screen;

	//deklarasi string
	private string m_FileLocation;
	/// <summary>
	/// Filled by the device loop in Awake. When several devices share a facing, the last one listed
	/// is kept.
	/// </summary>
	private string m_BackCam;
	private string m_FrontCam;

	//deklarasi integer yang mana sebagai counter untuk photo diambil
	private int m_ImageID;
	

	//Debug testing Cam to Mask
	public Texture2D[] targetTex = new Texture2D[6];


	//deklarasi untuk muka cowok dan cewek
	//Cowok Muka
	public Material MukaCowok1;
	/// <summary>
	/// Male face materials are numbered by dancer slot. With indexPenari 1 the male slots are 1, 3
	/// and 5; with indexPenari 2 they are 2 and 4. This matches the prefabs InstantiatePenari
	/// loads.
	/// </summary>
	public Material MukaCowok2;
	public Material MukaCowok3;
	public Material MukaCowok4;
	public Material MukaCowok5;

	//Cewek Muka
	public Material MukaCewek1;
	/// <summary>
	/// Female face materials, numbered by slot in the same way. They cover slots 2 and 4 when
	/// indexPenari is 1, and slots 1, 3 and 5 when it is 2.
	/// </summary>
	public Material MukaCewek2;
	public Material MukaCewek3;
	public Material MukaCewek4;
	public Material MukaCewek5;

	//deklarasi bingkai untuk hasil foto id
	public GameObject Bingkai;

	// buat intantiate Cowok atau cewek dari pilihan user
	private GameObject Penari1;
	/// <summary>
	/// The five dancer instances are null until Male or Female calls InstantiatePenari. Most
	/// handlers reached after that point dereference them directly, so a lineup must exist before
	/// those screens are used.
	/// </summary>
	private GameObject Penari2;
	private GameObject Penari3;
	private GameObject Penari4;
	private GameObject Penari5;

	//deklarasi bingkai yang mana akan ada ketika klik button capture
	public GameObject CaptureSel;
	public GameObject CaptureSel2;

	//deklarasi texture yang nanti nya akan kita masukkan nilai nya didalam editor
	//yang mana texture pada model akan diganti dengan texture ini sebelum mengambil foto
	public Texture2D defaultTexture;
	/// <summary>
	/// defaultTexture goes on the female face materials and defaultTexture2 on the male ones.
	/// Awake, Male, Female and BtnCancel all follow this pairing.
	/// </summary>
	public Texture2D defaultTexture2;

	//set anchor anchor di masing masing content
	public GameObject AnchorOpening;
	/// <summary>
	/// Root objects of the screens. Each transition enables the root of the screen it moves to and
	/// disables the one it leaves; Share adds AnchorShare on top of AnchorDance.
	/// </summary>
	public GameObject AnchorSelchar;
	public GameObject AnchorTakePhoto;
	public GameObject AnchorTakeSong;
	public GameObject AnchorDance;
	public GameObject AnchorShare;



	//deklarasi objek yang mana bisa di instantiate  dengan mengikuti yang kita pilih pada indexPenari
	private GameObject Panggung;


	//set button navigasi di keranjang
	public GameObject BtnBack;
	public GameObject BtnNext;

	//deklarasi list kamera yang mana menjadi masukan pada GameController kita
	public GameObject CharCam;
	/// <summary>
	/// CharCam shows the character, photo and song screens, and DanceCam shows the dance. InDance
	/// swaps them, and ToOpening parks DanceCam back at PosDanceCam with its animation stopped.
	/// </summary>
	public GameObject DanceCam;

	//deklarasi bingkai item yang mana akan tampil pada saat start ambil foto
	public GameObject SiluetCam;

	//deklarasi button share button
	public GameObject BtnShare;

	//deklarasi gamestate
	public static GS Gamestate;
	/// <summary>
	/// Top-level screens in the order the buttons move through them. Update and Tut switch on it,
	/// and the navigation and song handlers check it first, so calling one of them on the wrong
	/// screen does nothing.
	/// </summary>
	public enum GS
	{
		Opening,
		SelChar,
		TakePhoto,
		TakeSong,
		Dance,
		/// <summary>
		/// Entered from Dance when the song stops. It stays here until a running recording is
		/// stopped, then moves to Share.
		/// </summary>
		PreShare,
		Share
	}

	/// <summary>
	/// Dancer slot 1 to 5 set by SelPenari1..5, and 0 after BtnOK. It names the camera PNG and
	/// picks the face material in OnSelectCapture and BtnCancel, and SelPhoto needs it non-zero.
	/// </summary>
	private int Step;

	//deklarasi pilihan state didalam photo & gallery
	private PS PhotoState;
	/// <summary>
	/// Sub-state of TakePhoto: IdlePhoto is the photo menu, Face the live camera, Gallery the album
	/// picture being placed, and Confirm the captured result.
	/// </summary>
	private enum PS
	{
		IdlePhoto,
		Gallery,
		Face,
		Confirm
	}

	//deklarasi untuk button Gallery yang mana berupa integer
	private int PhotoGallery;

	//state foto
	private int indexPhotoState;

	//atur posisi muka dan badan karakter
	private Vector3 CharPhotoScale;
	/// <summary>
	/// Dance-screen scales applied by InDance. The photo screen uses CharPhotoScale, and Next sets
	/// scale 1 for the song screen.
	/// </summary>
	private Vector3 P1Scale;
	private Vector3 P2Scale;
	private Vector3 P3Scale;
	private Vector3 P4Scale;
	private Vector3 P5Scale;

	//set logo m3 dan Talsator
	public GameObject ObjM3;
	public GameObject ObjTalsator;

	//integer index penari yang mana berupa pilihan cowok (1) atau cewek(2)
	private int indexPenari;

	//index penari buat lagu
	private AudioSource DanceSong;

	//set texture gameobject dari Gallery
	public GameObject Gallery;


	//service facebook post
	private bool shareClicked;
	/// <summary>
	/// Latches for the Facebook sequence that Update polls. They are set once and nothing in this
	/// class clears them, so the login and the feed each run at most once while this component
	/// exists.
	/// </summary>
	private bool fbInitialized;
	private bool fbLoggedIn;


	//resolution
	private string[] deviceName;

	//code untuk ambil foto
	private Rect PictureRect;
	public Texture2D SiluetText;

	//-------------------------------------------


	//deklarasi bar atas dan bawah yang mana berisi button gallery, selphoto dan capture
	public GameObject BarAtas;
	public GameObject BtnSelGallery;
	public GameObject BtnSelPhoto;
	public GameObject BtnCapture;
	public GameObject BarBawah;
	//-------
	public GameObject BingkaiPhoto;
	public GameObject ParPenari;
	public GameObject BGPhoto;
	public GameObject BtnBackDance;


	//audio
	public AudioClip Song1;
	/// <summary>
	/// Clips for songs 1 to 4. Opor, Santan, Telor and Komplit choose one through indexDance.
	/// </summary>
	public AudioClip Song2;
	public AudioClip Song3;
	public AudioClip Song4;

	//button btn
	public Sprite tutNor;
	public Sprite tutPress;
	/// <summary>
	/// Awake gives this button's Image the tutNor sprite.
	/// </summary>
	public GameObject TutBtn;

	private bool penari1awal;
	private bool penari2awal;
	private bool penari3awal;
	private bool penari4awal;
	private bool penari5awal;
	private bool penari1tengah;
	private bool penari2tengah;
	private bool penari3tengah;
	private bool penari4tengah;
	private bool penari5tengah;
	private bool penari1akhir;
	private bool penari2akhir;
	private bool penari3akhir;
	private bool penari4akhir;
	private bool penari5akhir;

	/// <summary>
	/// Per-dancer counters for the dance phases in Update. A counter rises by one on each frame its
	/// dancer's phase clip is found stopped and restarted. When all five exceed 3 the phase
	/// advances and all are zeroed.
	/// </summary>
	private int countpenari1;
	private int countpenari2;
	private int countpenari3;
	private int countpenari4;
	private int countpenari5;

	//digunakan untuk menentukan musik & lagu mana yang diplay
	private int indexDance;
	/// <summary>
	/// Dance phases. A clip name is indexDance followed by the phase name, so song 3 in Tengah
	/// plays "3Tengah". Akhir wraps back to Awal.
	/// </summary>
	private enum DS
	{
		Awal,
		Tengah,
		Akhir
	}
	private DS DanceState;

	//btn share 

	private int counterClickTut;

	/// <summary>
	/// TimerEffect and TimerSplash count seconds since the last flash and splash effects in Dance.
	/// Each resets when its effect fires, and both reset when Share is entered.
	/// </summary>
	private float TimerEffect;
	private float TimerSplash;
	private GameObject VFXSplash;
	private GameObject VFXFlash;
	private GameObject VFXStar;


	/// <summary>
	/// Enabled in the Share state only after Kamcord reports a successful upload, and hidden again
	/// by ToOpening.
	/// </summary>
	public GameObject FBBtnShare;
	public GameObject TwitterBtnShare;


	//pengetesan void kartu ucapan
	public GameObject KartuUcapan;
	public GameObject ECard;
	public GameObject BtnECard;
	//record buat RBT di fb
	public GameObject ParRBT;
	/// <summary>
	/// Wanted visibility of the greeting-card panel. Update copies it onto KartuUcapan every frame,
	/// so change this flag rather than the panel object. TimerEcard counts the seconds spent
	/// waiting in PreShare.
	/// </summary>
	private bool isShowKartuUcapan;
	private float TimerEcard;

	//pengetesan input ketik text
	[SerializeField] private InputField _userText;

	/// <summary>
	/// Gallery's transform as found in Start. BtnOK and the album branch of BtnCancel restore these
	/// values so each new placement starts from the same spot.
	/// </summary>
	private Vector3 StartPos;
	private Vector3 StartScale;
	private Vector3 StartRotate;
	public GameObject ParMask;
	/// <summary>
	/// fotoTex receives renderTex's pixels in Capture and LoadPicture. maskTex marks the face
	/// cutout applied in ApplyPhoto.
	/// </summary>
	public Texture2D fotoTex;
	public Texture2D maskTex;
	public RenderTexture renderTex;
	public Transform photoPlane;

	private bool isCanMove = false;

	/// <summary>
	/// Loop conditions for DoScale, DoMove and DoRotate. The Stop*Button handlers clear them, and a
	/// running loop ends on its next frame.
	/// </summary>
	private bool canDrag = false;
	private bool canScale = false;
	private bool canMove = false;
	private bool canRotate = false;

	private Vector3 DefaultPos;
	private Vector3 ObsPos;
	private Vector3 MousePos;

	private Vector3 Point;

	public GameObject ParMove;
	public GameObject ParScale;
	public GameObject ParRotate;
	private RaycastHit Handle;

	protected string status = "Ready";
	protected string lastResponse = string.Empty;
	/// <summary>
	/// Video URL reported by Kamcord when an upload begins. The Share screen shows it, the Facebook
	/// feed uses it as the link, and the Twitter intent appends it. ToOpening clears it.
	/// </summary>
	string kamcordShareID = string.Empty;
	string JudulLagu = string.Empty;
	string Penyanyi = string.Empty;
	string sexName = string.Empty;
	/// <summary>
	/// Name of the last button passed to OnClicked; RBT reads it.
	/// </summary>
	string btnName = string.Empty;
	/// <summary>
	/// Greeting text copied from the input field by UserRegInput. If it is non-empty when the song
	/// ends, the e-card is shown, and PreShare writes the text in upper case into TextUcapan1.
	/// </summary>
	string kata2KartuUcapan = string.Empty;
	/// <summary>
	/// Set when PreShare stops a recording. ShareSocial consumes it, so the Kamcord view opens once
	/// per finished recording.
	/// </summary>
	bool firstVideoRecorded;
	/// <summary>
	/// Result reported by the last Kamcord upload. It gates the Facebook and Twitter share paths
	/// and the share buttons.
	/// </summary>
	bool isShareYoutubeSuccess;



	//start
	void Start ()
	{
		// The Kamcord event handlers are attached before any song can start a recording. OnDestroy
		// detaches them through UnregisterCallbacks.
		EtceteraAndroid.initTTS();
		RegisterCallbacks ();
		Kamcord.WhitelistAll ();
		// Share targets are limited to YouTube. The upload callbacks from that share drive the
		// rest of the share flow.
		Kamcord.SetShareTargets(Kamcord.ShareTarget.Youtube);
		firstVideoRecorded = false;
		isShareYoutubeSuccess = false;
		isShowKartuUcapan = false;

		// Parks the dance camera at PosDanceCam with its animation stopped; Update's Dance branch
		// plays it later. ToOpening repeats this block and the hide list below, so keep the two
		// lists in step when adding UI.
		DanceCam.transform.position = GameObject.Find ("PosDanceCam").transform.position;
		DanceCam.animation.Stop ();
		AnchorOpening.SetActive (true);
		AnchorSelchar.SetActive (false);
		AnchorTakePhoto.SetActive (false);
		AnchorTakeSong.SetActive (false);
		AnchorDance.SetActive (false);
		AnchorShare.SetActive (false);

		ObjTalsator.SetActive (false);
		ObjM3.SetActive (false);
		CharCam.SetActive (true);
		DanceCam.SetActive (false);
		BarAtas.SetActive (false);
		BtnSelGallery.SetActive (false);
		BtnSelPhoto.SetActive (false);
		BtnCapture.SetActive (false);
		BarBawah.SetActive (false);
		BingkaiPhoto.SetActive (false);
		ParPenari.SetActive(false);
		SiluetCam.SetActive (false);
		BGPhoto.SetActive (false);
		BtnBackDance.SetActive (false);

		ECard.SetActive (false);
		KartuUcapan.SetActive (false);
		BtnECard.SetActive (false);
		ParRBT.SetActive (false);

		ParMove.SetActive(false);
		ParScale.SetActive(false);
		ParRotate.SetActive(false);

		//Set page state pada photo
		PhotoGallery = 3;

		// Step and PhotoGallery start on slot 3, so SelPhoto and SelGallery pass their non-zero
		// checks even before any SelPenari button is tapped.
		Step = 3;
		// Records Gallery's placement so it can be restored after the user moves, scales or
		// rotates the album picture.
		StartPos = Gallery.transform.position;
		StartRotate = Gallery.transform.localEulerAngles;
		StartScale = Gallery.transform.localScale;
	}
	
	//button ADD AND REMOVE Delegate
	// Add or remove this class from the Gallery selection events

	void OnEnable(){
		// Results from the album chooser and the photo chooser both go to textureLoaded, which
		// shows the picture on Gallery. OnDisable removes the same two handlers, so a disabled
		// component stops receiving picks.
		EtceteraAndroidManager.albumChooserSucceededEvent += textureLoaded;
		EtceteraAndroidManager.photoChooserSucceededEvent += textureLoaded;
	}

	void OnDisable(){
		// Remove all event handlers
		EtceteraAndroidManager.albumChooserSucceededEvent -= textureLoaded;
		EtceteraAndroidManager.photoChooserSucceededEvent -= textureLoaded;
	}

	//awake hanya dijalankan sekali
	void Awake ()
	{
		// Awake runs before OnEnable and Start. The references resolved here, such as DanceSong,
		// m_Screen and the webcam texture, are therefore ready before any button handler can run.
		shareClicked = false;
		fbInitialized = false;
		fbLoggedIn = false;

		//nonaktifin button back dan next di IdlePhoto
		BtnBack.SetActive (false);
		BtnNext.SetActive (false);
		FBBtnShare.SetActive (false);
		TwitterBtnShare.SetActive (false);

		ECard.SetActive (false);
		BtnECard.SetActive (false);
		TimerEcard = 0;

		//set bool yang mana menentukan orang udah pernah under awal, tengah, atau akhir
		penari1awal = false;
		penari2awal = false;
		penari3awal = false;
		penari4awal = false;
		penari5awal = false;

		penari1tengah = false;
		penari2tengah = false;
		penari3tengah = false;
		penari4tengah = false;
		penari5tengah = false;

		penari1akhir = false;
		penari2akhir = false;
		penari3akhir = false;
		penari4akhir = false;
		penari5akhir = false;

		TutBtn.GetComponent<UnityEngine.UI.Image> ().overrideSprite = tutNor;

		// The song player is found by the scene object named Sound. The Dance state ends on the
		// first frame this source is not playing.
		DanceSong = GameObject.Find ("Sound").GetComponent<AudioSource> ();

		// Photo-screen scale for all five dancers, applied by Male and Female.
		CharPhotoScale = new Vector3 (0.9123781f, 0.9123781f, 0.9123781f);

		P1Scale = new Vector3 (1.366847f, 1.366847f, 1.366847f);
		P2Scale = new Vector3 (1.366847f, 1.366847f, 1.366847f);
		P3Scale = new Vector3 (1.366847f, 1.366847f, 1.366847f);
		P4Scale = new Vector3 (1.366847f, 1.366847f, 1.366847f);
		P5Scale = new Vector3 (1.366847f, 1.366847f, 1.366847f);

        //karakter dengan default texture
        MukaCewek1.mainTexture = defaultTexture;
        // Gives every face material its default texture at launch, so no earlier photo shows until
        // a capture replaces it.
        MukaCewek2.mainTexture = defaultTexture;
        MukaCewek3.mainTexture = defaultTexture;
        MukaCewek4.mainTexture = defaultTexture;
        MukaCewek5.mainTexture = defaultTexture;

        MukaCowok1.mainTexture = defaultTexture2;
        MukaCowok2.mainTexture = defaultTexture2;
        MukaCowok3.mainTexture = defaultTexture2;
        MukaCowok4.mainTexture = defaultTexture2;
        MukaCowok5.mainTexture = defaultTexture2;

		//render gallery
		Gallery.renderer.enabled = false;

		//masukkin file pada transform (dibawah nya adalah buat nge-looping posisi dan assign game object)
		for (int i = 0; i < this.transform.childCount; i++) {
			// Takes the direct child named Screen as the webcam display. If no child has that
			// name, m_Screen stays null and assigning its material further down throws.
			GameObject Obj = this.transform.GetChild (i).gameObject;
			switch (Obj.name) {
			case "Screen":
				m_Screen = Obj.gameObject;
				break;
			}
		}


		// Setelah berhasil assign, masukkan lagi source-source lain nya (dibawah nya adalah memberikan fungsi untuk manipulasi gambar)
		WebCamDevice[] devices = WebCamTexture.devices;
		//Cam depan buat android
		m_WebCamTexture = new WebCamTexture (devices.Length > 1 ? devices [1].name : string.Empty, Screen.width, Screen.height, 60);

		//deklarasi untuk lokasi photo di sediakan di documents folder Unityimages (file photo berupa png)
		m_FileLocation = GetiPhoneDocumentsPath ();
		// The Unityimages folder must exist before OnSelectCapture writes a PNG into it.
		CreateImagesDirectory ();
		
		// Every device overwrites deviceName, so after this loop the texture targets the last
		// device in the list, whatever the constructor chose.
		for (int i = 0; i < devices.Length; i++) {
			if (devices [i].isFrontFacing) {
					m_FrontCam = devices [i].name;
					m_WebCamTexture.deviceName = m_FrontCam;
				} else {
					m_BackCam = devices [i].name;
					m_WebCamTexture.deviceName = m_BackCam;
				}				
		}
		
		//Assign source dari kamera pada screen supaya bisa tampil di kotak biru
		m_Screen.renderer.material.mainTexture = m_WebCamTexture;
		//Render kameranya supaya Off
		m_Screen.renderer.enabled = false;
		Bingkai.renderer.enabled = false;
		Resources.UnloadUnusedAssets ();
		//Awal state di Opening
		Gamestate = GS.Opening;
		// Starting sub-states. DanceState is set to Awal again each time a song is picked.
		PhotoState = PS.IdlePhoto;
		DanceState = DS.Awal;
	}

	void Update ()
	{
		Debug.Log (kata2KartuUcapan);
		// Applies the greeting-card flag every frame, so ShowKartuUcapan, OKKartuUcapan and the
		// song buttons only need to change the flag.
		if (isShowKartuUcapan) {
			KartuUcapan.SetActive (true);
		} else {
			KartuUcapan.SetActive (false);
		}

		// Facebook sharing runs as a polled sequence. ShareFB starts FB.Init; on a later frame
		// where the SDK reports initialized, login is requested; once logged in, the feed dialog
		// opens and shareClicked is cleared. The latches make each step fire on one frame only.
		if (shareClicked) {
			if (FB.IsInitialized == true && fbInitialized == false) {
				CallFBLogin ();
				fbInitialized = true;
			}
			
			if (FB.IsLoggedIn == true && fbLoggedIn == false) {
				CallFBFeed ();
				fbLoggedIn = true;
				shareClicked = false;
			}
		}

		//Instruksikan pada saat Gamestate beda, jadinya Texture nya akan beda disesuaikan si Gamestate
		switch (Gamestate) {
		case GS.Opening:
			break;

		case GS.SelChar:
			break;

		// The photo sub-states have no per-frame work here; the button handlers drive those
		// screens.
		case GS.TakePhoto:

			switch (PhotoState) {
			case PS.IdlePhoto:
					break;

			case PS.Face:
					break;

			case PS.Gallery:
					break;

			case PS.Confirm:
					break;
			}

			break;

		case GS.TakeSong:
			break;

		case GS.Dance:

		
			//instruksi untuk tiap tiap karakter dance pada saat id musik tertentu dipilih oleh user
			DanceCam.animation.Play ("DanceCam");
			
			// Phase machine for the five dancers. Example with song 2 in Awal: a dancer not
			// playing "2Awal" has its counter raised and "2Awal" cross-faded back in. Once all
			// five counters reach 4, they are zeroed, "2Tengah" is queued, and the state moves to
			// Tengah.
			switch (DanceState) {
				case DS.Awal:

					if (!Penari1.animation.IsPlaying (indexDance.ToString () + "Awal")) {
						countpenari1 += 1; 
						Penari1.animation.CrossFade (indexDance.ToString () + "Awal");
					} 
					if (!Penari2.animation.IsPlaying (indexDance.ToString () + "Awal")) {
						countpenari2 += 1; 
						Penari2.animation.CrossFade (indexDance.ToString () + "Awal");
					}
					if (!Penari3.animation.IsPlaying (indexDance.ToString () + "Awal")) {
						countpenari3 += 1; 
						Penari3.animation.CrossFade (indexDance.ToString () + "Awal");
					} 
					if (!Penari4.animation.IsPlaying (indexDance.ToString () + "Awal")) {
						countpenari4 += 1; 
						Penari4.animation.CrossFade (indexDance.ToString () + "Awal");
					} 
					if (!Penari5.animation.IsPlaying (indexDance.ToString () + "Awal")) {
						countpenari5 += 1; 
						Penari5.animation.CrossFade (indexDance.ToString () + "Awal");
					} 

					// All five counters must pass 3, so the dancer that restarts its clip least
					// often decides when the phase changes.
					if (countpenari1 > 3 && countpenari2 > 3 && countpenari3 > 3 && countpenari4 > 3 && countpenari5 > 3) {

						countpenari1 = 0;
						countpenari2 = 0;
						countpenari3 = 0;
						countpenari4 = 0;
						countpenari5 = 0;
						
						// A dancer that still reports its Awal clip as playing gets nothing queued
						// here. The Tengah branch cross-fades it in on the next frame, because it
						// is not playing the Tengah clip.
						if (!Penari1.animation.IsPlaying (indexDance.ToString () + "Awal")) {
							Penari1.animation.CrossFadeQueued (indexDance.ToString () + "Tengah");
						} 
						if (!Penari2.animation.IsPlaying (indexDance.ToString () + "Awal")) {
							Penari2.animation.CrossFadeQueued (indexDance.ToString () + "Tengah");
						} 
						if (!Penari3.animation.IsPlaying (indexDance.ToString () + "Awal")) {
							Penari3.animation.CrossFadeQueued (indexDance.ToString () + "Tengah");
						} 
						if (!Penari4.animation.IsPlaying (indexDance.ToString () + "Awal")) {
							Penari4.animation.CrossFadeQueued (indexDance.ToString () + "Tengah");
						} 
						if (!Penari5.animation.IsPlaying (indexDance.ToString () + "Awal")) {
							Penari5.animation.CrossFadeQueued (indexDance.ToString () + "Tengah");
						} 
						DanceState = DS.Tengah;
					}
				

					break;
				
				case DS.Tengah:

					if (!Penari1.animation.IsPlaying (indexDance.ToString () + "Tengah")) {
						countpenari1 += 1;
						Penari1.animation.CrossFade (indexDance.ToString () + "Tengah");
					} 
					if (!Penari2.animation.IsPlaying (indexDance.ToString () + "Tengah")) {
						countpenari2 += 1;
						Penari2.animation.CrossFade (indexDance.ToString () + "Tengah");
					}
					if (!Penari3.animation.IsPlaying (indexDance.ToString () + "Tengah")) {
						countpenari3 += 1;
						Penari3.animation.CrossFade (indexDance.ToString () + "Tengah");
					} 
					if (!Penari4.animation.IsPlaying (indexDance.ToString () + "Tengah")) {
						countpenari4 += 1;
						Penari4.animation.CrossFade (indexDance.ToString () + "Tengah");
					} 
					if (!Penari5.animation.IsPlaying (indexDance.ToString () + "Tengah")) {
						countpenari5 += 1;
						Penari5.animation.CrossFade (indexDance.ToString () + "Tengah");
					} 
				
					// Same rule as Awal: once all five counters pass 3, queue the Akhir clips and
					// move to Akhir.
					if (countpenari1 > 3 && countpenari2 > 3 && countpenari3 > 3 && countpenari4 > 3 && countpenari5 > 3) {
						
						countpenari1 = 0;
						countpenari2 = 0;
						countpenari3 = 0;
						countpenari4 = 0;
						countpenari5 = 0;
						
						if (!Penari1.animation.IsPlaying (indexDance.ToString() + "Tengah")) {
							Penari1.animation.CrossFadeQueued (indexDance.ToString () + "Akhir");
						} 
						if (!Penari2.animation.IsPlaying (indexDance.ToString() + "Tengah")) {
							Penari2.animation.CrossFadeQueued (indexDance.ToString () + "Akhir");
						} 
						if (!Penari3.animation.IsPlaying (indexDance.ToString() + "Tengah")) {
							Penari3.animation.CrossFadeQueued (indexDance.ToString () + "Akhir");
						} 
						if (!Penari4.animation.IsPlaying (indexDance.ToString() + "Tengah")) {
							Penari4.animation.CrossFadeQueued (indexDance.ToString () + "Akhir");
						} 
						if (!Penari5.animation.IsPlaying (indexDance.ToString() + "Tengah")) {
							Penari5.animation.CrossFadeQueued (indexDance.ToString () + "Akhir");
						} 
						DanceState = DS.Akhir;
					}
					
					break;
				
				case DS.Akhir:

					if (!Penari1.animation.IsPlaying (indexDance.ToString () + "Akhir")) {
						countpenari1 += 1;
						Penari1.animation.CrossFade (indexDance.ToString () + "Akhir");
					} 
					if (!Penari2.animation.IsPlaying (indexDance.ToString () + "Akhir")) {
						countpenari2 += 1;
						Penari2.animation.CrossFade (indexDance.ToString () + "Akhir");
					}
					if (!Penari3.animation.IsPlaying (indexDance.ToString () + "Akhir")) {
						countpenari3 += 1;
						Penari3.animation.CrossFade (indexDance.ToString () + "Akhir");
					}
					if (!Penari4.animation.IsPlaying (indexDance.ToString () + "Akhir")) {
						countpenari4 += 1;
						Penari4.animation.CrossFade (indexDance.ToString () + "Akhir");
					}
					if (!Penari5.animation.IsPlaying (indexDance.ToString () + "Akhir")) {
						countpenari5 += 1;
						Penari5.animation.CrossFade (indexDance.ToString () + "Akhir");
					} 
					
					// After Akhir the cycle returns to Awal, so a dance keeps looping through its
					// three phases until the song stops.
					if (countpenari1 > 3 && countpenari2 > 3 && countpenari3 > 3 && countpenari4 > 3 && countpenari5 > 3) {
						
						countpenari1 = 0;
						countpenari2 = 0;
						countpenari3 = 0;
						countpenari4 = 0;
						countpenari5 = 0;
						
						if (!Penari1.animation.IsPlaying (indexDance.ToString() + "Akhir")) {
							Penari1.animation.CrossFadeQueued (indexDance.ToString() + "Awal");
						} 
						if (!Penari2.animation.IsPlaying (indexDance.ToString() + "Akhir")) {
							Penari2.animation.CrossFadeQueued (indexDance.ToString() + "Awal");
						} 
						if (!Penari3.animation.IsPlaying (indexDance.ToString() + "Akhir")) {
							Penari3.animation.CrossFadeQueued (indexDance.ToString() + "Awal");
						} 
						if (!Penari4.animation.IsPlaying (indexDance.ToString() + "Akhir")) {
							Penari4.animation.CrossFadeQueued (indexDance.ToString() + "Awal");
						} 
						if (!Penari5.animation.IsPlaying (indexDance.ToString() + "Akhir")) {
							Penari5.animation.CrossFadeQueued (indexDance.ToString() + "Awal");
						} 
						DanceState = DS.Awal;
					}
					
					break;
				}
			//Gerak 
			TimerEffect += Time.deltaTime;
			if (TimerEffect > 0.2f) {
				int IndexNum = Random.Range (1, 6);
				VFXFlash = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Flash" + IndexNum));
				VFXFlash.transform.position = new Vector3 (Random.Range (-7.6f, 6.3f), Random.Range (-3.9f, 3.1f), -7.3f);
				TimerEffect = 0;
			}

			TimerSplash += Time.deltaTime;
			// Adds another Splash prefab every 10 s, on top of the one spawned when the song was
			// picked.
			if (TimerSplash > 10) {
				VFXSplash = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Splash"));
				TimerSplash = 0;
			}
			

			//apabila sudah selesai dance maka yang tadi nya ecard akan berubah menjadi share
			if (DanceSong.isPlaying == false) {

				// The e-card appears only if a greeting was entered through UserRegInput.
				if (kata2KartuUcapan != string.Empty) {
					ECard.SetActive (true);	
				}
				// Leaving Dance stops the phase machine and the effect timers. The recording keeps
				// running until PreShare stops it.
				Gamestate = GS.PreShare;	
			}
			break;

		case GS.PreShare:
			// GameObject.Find only returns active objects, so the label is filled only while the
			// e-card is shown.
			if (ECard.activeInHierarchy) {
				GameObject.Find ("TextUcapan1").GetComponent<Text> ().text = kata2KartuUcapan.ToUpper();
			}
			// Holds all dancers on Idle while PreShare waits.
			Penari1.animation.Play ("Idle");
			Penari2.animation.Play ("Idle");
			Penari3.animation.Play ("Idle");
			Penari4.animation.Play ("Idle");
			Penari5.animation.Play ("Idle");

			//untuk kirim kartu ucapan buat user di fb
			TimerEcard += Time.deltaTime;
			// Acts once more than 5 s have built up in PreShare. If Kamcord is neither recording
			// nor paused, nothing changes and the check repeats every frame, so the screen stays
			// in PreShare.
			if (TimerEcard > 5) {
				if ((Kamcord.IsRecording () || Kamcord.IsPaused ())) {
					Kamcord.StopRecording ();
					// Sets the title and metadata on the recording as it stops, before it can be
					// shared.
					Kamcord.SetVideoTitle ("Joget Ketupat");
					Kamcord.SetDeveloperMetadata (Kamcord.MetadataType.level, "Level", "1");
					Kamcord.SetDeveloperMetadata (Kamcord.MetadataType.score, "Score", "1000");
					
					Kamcord.SetDeveloperMetadata (Kamcord.MetadataType.other, "Key", "Value");
					Kamcord.SetDeveloperMetadataWithNumericValue (Kamcord.MetadataType.other, "Key", "Value", 1000);
					// Marks a finished recording for ShareSocial, opens the share screen and
					// clears the timers for the next dance.
					firstVideoRecorded = true;
                    
					AnchorShare.SetActive (true);
					TimerEcard = 0;
					TimerSplash = 0;
					TimerEffect = 0;
					Gamestate = GS.Share;
				}

			}
			break;

		case GS.Share:
				//memulai attach id kamcord pada saat Continue tertekan
				GameObject.Find ("KamcordID").GetComponent<Text>().text = kamcordShareID;
	
				//test string judul lagu yang mana akan berdasarkan pilihan user tentang pilihan lagu
				if (indexDance == 1) {
					GameObject.Find ("Judul Lagu").GetComponent<Text>().text = "Ramadhan Datang";
					GameObject.Find ("Penyanyi").GetComponent<Text>().text = "Tompi";
				}
				if (indexDance == 2) {
					GameObject.Find ("Judul Lagu").GetComponent<Text>().text = "Bersyukurlah";
					GameObject.Find ("Penyanyi").GetComponent<Text>().text = "Cita Citata";
				}
				if (indexDance == 3) {
					GameObject.Find ("Judul Lagu").GetComponent<Text>().text = "Jagalah Hati";
					GameObject.Find ("Penyanyi").GetComponent<Text>().text = "Snada";
				}
				if (indexDance == 4) {
					GameObject.Find ("Judul Lagu").GetComponent<Text>().text = "Assalamualaikum";
					GameObject.Find ("Penyanyi").GetComponent<Text>().text = "Opick";
				}
				// The share buttons appear on the first Share frame after the upload callback
				// reports success.
				if (isShareYoutubeSuccess) {
					FBBtnShare.SetActive (true);
					TwitterBtnShare.SetActive (true);
				}
			break;
		}

		//Debug test string apakah isRecording true atau false
		GameObject.Find ("Debug").GetComponent<Text> ().text = "" + Kamcord.IsRecording ();

		Debug.Log (PhotoGallery);
	}

	//function untuk facebook feed
    void CallFBFeed()
    {
        // The feed link is the Kamcord video URL. Update calls this only after the Facebook login
        // has succeeded.
        string linkShare = string.Empty + kamcordShareID;
		FB.Feed (string.Empty, linkShare, "Joget Ketupat", "Ayo rayakan ramadhan bersama yang tercinta", "Kirim ucapan ramadhanmu", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, null);
	}


	//Continues: pemilihan lokasi photo
	private string GetiPhoneDocumentsPath ()
	{
		// Returns persistentDataPath followed by /Documents/. The trailing slash lets callers
		// append "Unityimages/" directly.
		string path = Application.persistentDataPath + "/Documents/";
		return path;
	}
	
	private void CreateImagesDirectory ()
	{
		string saveLocation = m_FileLocation + "Unityimages/"; 
		
		//Kalau sudah ada file Directorynya, langsung bypass return nya
		if (Directory.Exists (m_FileLocation + "Unityimages")) {
			return;
			
		} else {

			DirectoryInfo newDir = new DirectoryInfo (m_FileLocation);
			newDir.CreateSubdirectory ("Unityimages");
		}
	}

	//void di bawah ini berfungsi pada saat user tekan select capture
	private void OnSelectCapture ()
	{
			// Saves the current webcam frame as <Step>.png in Unityimages, then loads it back for
			// both the face material and the Gallery preview. For example, Step 4 writes 4.png and
			// replaces any earlier capture for that slot.
			m_ImageID++;
			
			//file name di save otomatis pada document dan folder Unityimages di device
			string fileName = Step.ToString()+".png";
			
			
			//Di instansiate 2d texture
			Texture2D tex = new Texture2D (m_WebCamTexture.width, m_WebCamTexture.height, TextureFormat.RGB24, false);
			
			//disimpan di folder pixels
			Color32[] pix = m_WebCamTexture.GetPixels32 ();
			
			//dimasukkan didalam folder pixels
			tex.SetPixels32 (pix);
			tex.Apply ();
			
			//setelah itu diencode supaya dapet format png
			File.WriteAllBytes (m_FileLocation + "Unityimages/" + fileName, tex.EncodeToPNG ());
			
			//token yang mana menandakan sudah jadi
			Destroy (tex);
			
			// Slot parity picks the material: with indexPenari 1, odd slots are male and even
			// slots female; with indexPenari 2 it is the reverse. The x scale of -1 mirrors the
			// picture horizontally, and BtnCancel, Male, Female and ApplyPhoto set it back to 1.
			switch (fileName) {
			case "1.png":
                if (indexPenari == 1) {
                    MukaCowok1.mainTextureScale = new Vector2(-1,1);
                    MukaCowok1.mainTexture = LoadImage (fileName);
                }
                if (indexPenari == 2) {
                    MukaCewek1.mainTextureScale = new Vector2(-1,1);
					MukaCewek1.mainTexture = LoadImage (fileName);
				}
					//1
				Gallery.renderer.material.mainTexture = LoadImage (fileName);
                Gallery.renderer.material.mainTextureScale = new Vector2(-1,1);

				break;

			case "2.png":
				if (indexPenari == 1) {
                    MukaCewek2.mainTextureScale = new Vector2(-1,1);
					MukaCewek2.mainTexture = LoadImage (fileName);
				} 
				if (indexPenari == 2) {
					MukaCowok2.mainTextureScale = new Vector2(-1,1);
					MukaCowok2.mainTexture = LoadImage (fileName);
				} //2
				Gallery.renderer.material.mainTexture = LoadImage (fileName);
                Gallery.renderer.material.mainTextureScale = new Vector2(-1,1);
				break;			

			case "3.png":
				if (indexPenari == 1) {
					MukaCowok3.mainTextureScale = new Vector2(-1,1);
					MukaCowok3.mainTexture = LoadImage (fileName);
				}
				if (indexPenari == 2) {
                    MukaCewek3.mainTextureScale = new Vector2(-1,1);
					MukaCewek3.mainTexture = LoadImage (fileName);
				} //3
				Gallery.renderer.material.mainTexture = LoadImage (fileName);
                Gallery.renderer.material.mainTextureScale = new Vector2(-1,1);
				break;			
				
			case "4.png":
				if (indexPenari == 1) {
                    MukaCewek4.mainTextureScale = new Vector2(-1,1);
					MukaCewek4.mainTexture = LoadImage (fileName);
				} 
				if (indexPenari == 2) {
					MukaCowok4.mainTextureScale = new Vector2(-1,1);
					MukaCowok4.mainTexture = LoadImage (fileName);
				} //4
				Gallery.renderer.material.mainTexture = LoadImage (fileName);
                Gallery.renderer.material.mainTextureScale = new Vector2(-1,1);
				break;			
				
			case "5.png":
				if (indexPenari == 1) {
					MukaCowok5.mainTextureScale = new Vector2(-1,1);
					MukaCowok5.mainTexture = LoadImage (fileName);
				}
				if (indexPenari == 2) {
                    MukaCewek5.mainTextureScale = new Vector2(-1,1);
					MukaCewek5.mainTexture = LoadImage (fileName);
				} //5
				Gallery.renderer.material.mainTexture = LoadImage (fileName);
                Gallery.renderer.material.mainTextureScale = new Vector2(-1,1);
				break;			
			}
	}

	//pada saat kita select gallery, akan di load pada void di bawah ini
	private Texture2D LoadImage (string imageName)
	{
		// Builds the path inside Unityimages and returns a new texture decoded from it, or null if
		// the file does not exist. Texture2D.LoadImage replaces the 640x480 starting size with the
		// image's own size.
		Debug.Log (m_FileLocation);

		string path = m_FileLocation + "Unityimages/" + imageName;
		
		
		if (File.Exists (path)) {
			//byte poin akan di set dengan file yang mana diload dari path diatas
			byte[] bytes = File.ReadAllBytes (path);
			
			//Pada saat memvalidasi bytes poin, lalu jika mendapat sinyal true kita perlu bikin / re-create texture baru un photo in byte format
			//yang mana kayak gini
			Texture2D tex = new Texture2D (640, 480);
			
			//return hasil photo yang sudah dibuat texture nya
			tex.LoadImage (bytes);
			
			return tex;
		}
		
		//poin photo harus dikasih tahu dimana letak photo nya!
		return null;
	}

	/// <summary>
	/// Stores the greeting that PreShare later shows on the e-card.
	/// </summary>
	public void UserRegInput()
	{
		// dengan syarat InputTextField di Inspector harus di drag ke sini
		kata2KartuUcapan = _userText.text;
	}

	/// <summary>
	/// Scales IMGUI drawing from a 1280x800 reference layout. On a 1920x1200 screen the matrix
	/// scale is 1.5 by 1.5. The state switches below draw nothing.
	/// </summary>
	private void OnGUI ()
	{
		//Implement pengetesan movie texture di android resolutionnya
		Vector3 scale;
		float refScreenWidth = 1280;
		float refScreenHeight = 800; 
		scale.x = Screen.width / refScreenWidth; 
		scale.y = Screen.height / refScreenHeight; 
		scale.z = 1; 
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0, 0, 0), Quaternion.identity, scale); 



		PictureRect = new Rect (320, 5, 650, 650);
		
		
		switch (Gamestate) {
						case GS.TakePhoto:

								switch (PhotoState) {
								case PS.IdlePhoto:
										break;

								case PS.Face:
										switch (Step) {
										case 0:
												break;

										case 1:
										break;


								case 2:
										break;

								case 3:
										break;

								case 4:
										break;

								case 5:
										break;

								}
								break;

						case PS.Gallery:

								switch (PhotoGallery) {
								case 0:
										break;

								case 1:
										break;


								case 2:
										break;

								case 3:
										break;

								case 4:
										break;

								case 5:
										break;
								}
								break;

						case PS.Confirm:
							//Wajib ini, kamera mati pada saat di confirm

							break;
						}
			break;
		case GS.TakeSong:

			break;
			
		}
	}

    //Facebook init
    void CallFBInit()
    {
        // OnInitComplete only logs. Update detects the finished init by polling FB.IsInitialized.
        FB.Init(OnInitComplete, OnHideUnity);
    }

    void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in?" + FB.IsLoggedIn);
    }

    void OnHideUnity(bool isGameShown)
    {
        Debug.Log("Is Game Showing? " + isGameShown);
    }

	//Facebook login
	void CallFBLogin() {
        // Asks for the email and publish_actions permissions. LoginCallback records the outcome in
        // lastResponse, while Update polls FB.IsLoggedIn to continue the share.
        FB.Login("email,publish_actions", LoginCallback);
	}
	
    void LoginCallback(FBResult result)
    {
        // Checks run in order: an error first, then a login with no error but no session, treated
        // as cancelled, and otherwise success.
        if (result.Error != null) {
            lastResponse = "Error Response:\n" + result.Error;
        } else if (!FB.IsLoggedIn) {
            lastResponse = "Login cancelled by Player";
        } else {
            lastResponse = "Login Successful!";
        }
        
    }

	//Facebook Logout
	void CallFBLogout() {
        FB.Logout();
	}

	//Kartu ucapan / Ecard
	public void ShowKartuUcapan()
	{
        // Each call flips the flag; Update applies it to the panel on the next frame.
        isShowKartuUcapan = !isShowKartuUcapan;
	}

	public void OKKartuUcapan()
	{
		isShowKartuUcapan = false;
	}

	//Facebook button
	public void ShareFB()
	{
        // Starts the Facebook sequence only after a successful upload, since the feed link is the
        // uploaded video's URL.
        if (isShareYoutubeSuccess) {
			shareClicked = true;
			CallFBInit ();
		}
    }

    //untuk debug doang nhe!
    public void ShareFB2()
    {
		// Starts the same Facebook sequence without waiting for an upload.
		shareClicked = true;

		CallFBInit ();
    }

	//Twitter button
	public void ShareTwitter()
	{
		// Needs both a successful upload and a non-empty share URL before opening the tweet page
		// in the browser with that URL attached.
		if (isShareYoutubeSuccess) {
			if (kamcordShareID != string.Empty) {
				Application.OpenURL("http://twitter.com/intent/tweet?text=Ayo kirim ucapan kepada teman-teman mu&url=" + kamcordShareID + "&hashtags=#JogetKetupat");
				}
			}
	}

	//Share Social
	public void ShareSocial()
	{
		// Opens Kamcord's view once per finished recording. PreShare sets firstVideoRecorded again
		// when it stops the next recording.
		if (firstVideoRecorded) {
			Kamcord.ShowView ();
			firstVideoRecorded = false;
		}
	}

	//RBT
	public void OpenRBT()
	{
		ParRBT.SetActive (true);
	}

	public void CloseRBT()
	{
		ParRBT.SetActive (false);
	}

	/// <summary>
	/// Stores the clicked button's name for RBT. If RBT runs before OnClicked for the same click,
	/// it acts on the previous name.
	/// </summary>
	public void OnClicked(Button button)
	{
		//btnから名称を取得して表示
		btnName = button.name;
		Debug.Log(btnName);
	}

	public void RBT()
	{
		// Opens one of nine pages chosen by btnName RBT1..RBT9. Any other name, including one
		// never set, opens nothing.
		if (btnName == "RBT1") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=008573");
		}
		if (btnName == "RBT2") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=0026740");
		}
		if (btnName == "RBT3") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=01014597");
		}
		if (btnName == "RBT4") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=0226447");
		}
		if (btnName == "RBT5") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=0219753");
		}
		if (btnName == "RBT6") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=0278202");
		}
		if (btnName == "RBT7") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=0278207");
		}
		if (btnName == "RBT8") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=0226422");
		}
		if (btnName == "RBT9") {
			Application.OpenURL("http://ringtone.example/promo/confirm_asik.jsp?tid=TID_PLACEHOLDER&toneCode=0175167");
		}
	}

	//metode untuk keranjang navigasi cara
	//destroy dan instantiate anchor Start/Content-nya
	//PS: Ada Penari1-5 itu karena ada 5 orang karakter yang mana diinstantiate
	public void ToOpening ()
	{
		// Tears down the run: the dancers, the star effect and the stage are destroyed and both
		// choice indices cleared, so Male or Female and a song button must rebuild them. Flash and
		// splash instances are not destroyed here.
		Destroy (Penari1);
		Destroy (Penari2);
		Destroy (Penari3);
		Destroy (Penari4);
		Destroy (Penari5);
		Destroy (VFXStar);
		Destroy (Panggung);
		indexPenari = 0;
		indexDance = 0;
		// The next dance is a new recording: its share link and buttons wait for its own upload.
		isShareYoutubeSuccess = false;
		kamcordShareID = string.Empty;
		FBBtnShare.SetActive (false);
		TwitterBtnShare.SetActive (false);

		// Same screen reset as Start, returning the app to the opening screen.
		DanceCam.transform.position = GameObject.Find ("PosDanceCam").transform.position;
		DanceCam.animation.Stop ();
		AnchorOpening.SetActive (true);
		AnchorSelchar.SetActive (false);
		AnchorTakePhoto.SetActive (false);
		AnchorTakeSong.SetActive (false);
		AnchorDance.SetActive (false);
		AnchorShare.SetActive (false);
		ObjTalsator.SetActive (false);
		ObjM3.SetActive (false);
		CharCam.SetActive (true);
		DanceCam.SetActive (false);
		BarAtas.SetActive (false);
		BtnSelGallery.SetActive (false);
		BtnSelPhoto.SetActive (false);
		BtnCapture.SetActive (false);
		BarBawah.SetActive (false);
		BingkaiPhoto.SetActive (false);
		ParPenari.SetActive(false);
		SiluetCam.SetActive (false);
		BGPhoto.SetActive (false);
		BtnBackDance.SetActive (false);

		ECard.SetActive (false);
		KartuUcapan.SetActive (false);
		BtnECard.SetActive (false);
		ParRBT.SetActive (false);

		Resources.UnloadUnusedAssets ();
		Gamestate = GS.Opening;
	}

	public void BtnOK ()//Back balik ke TakePhoto
	{
		// Returns to the photo menu. Step and PhotoGallery go to 0, so the user must pick a slot
		// again before SelPhoto or SelGallery will act.
		BarAtas.SetActive (true);
		BtnSelGallery.SetActive (true);
		BtnSelPhoto.SetActive (true);

		BingkaiPhoto.SetActive (false);

		BtnBack.SetActive (true);
		BtnNext.SetActive (true);

		//Tombol Idle Photo 
		BarBawah.SetActive (false);
		BtnCapture.SetActive (false);
		Gallery.renderer.enabled = false;
		Step = 0;
		PhotoGallery = 0;

		BGPhoto.SetActive (true);

		//Matiin siluet
		SiluetCam.SetActive (false);

		Gallery.renderer.enabled = false;
		m_Screen.renderer.enabled = false;
		Bingkai.renderer.enabled = false;


		ParPenari.SetActive(true);
		// Re-shows the dancers that SelPhoto and SelGallery hid.
		Penari1.SetActive(true);
		Penari2.SetActive(true);
		Penari3.SetActive(true);
		Penari4.SetActive(true);
		Penari5.SetActive(true);
		
		CaptureSel.SetActive (false);
		CaptureSel2.SetActive (false);

		//mengatur posisi Penari, kalau ingin berdiri ngerepeat satu action di animator idle tinggal set ke looping di animation
		Penari1.animation.Play("Idle");
		Penari2.animation.Play("Idle");
		Penari3.animation.Play("Idle");
		Penari4.animation.Play("Idle");
		Penari5.animation.Play("Idle");


		// Stops the webcam if the camera path left it running.
		if (m_WebCamTexture.isPlaying) {
			m_WebCamTexture.Stop ();
		}


		//jagain kalau di move, nanti pada saat di reset bisa balik ke posisi default nya lagi
		ParMove.SetActive(false);
		ParScale.SetActive(false);
		ParRotate.SetActive(false);


		// Puts the album picture back at its start placement.
		Gallery.transform.localEulerAngles = StartRotate;
		Gallery.transform.position = StartPos;
		Gallery.transform.localScale = StartScale;

		PhotoState = PS.IdlePhoto;
	}

	public void BtnCancel ()//Back balik ke fase id, kalau user pencet batal di Gallery / Kamera, hilang token bingkainya
	{
		// indexPhotoState says which path was last opened: 1 is the camera, set by SelPhoto, and 2
		// is the album, set by SelGallery. On the camera path, the slot's face goes back to its
		// default texture with scale 1, undoing OnSelectCapture, and the live feed returns.
		if (indexPhotoState == 1) {
			m_Screen.renderer.enabled = true;
				
				Gallery.renderer.enabled = false;

			// Same slot parity as OnSelectCapture; for example, Step 2 with indexPenari 1 resets
			// MukaCewek2.
			if (Step == 1) {
                if (indexPenari == 1) {
                    MukaCowok1.mainTextureScale = new Vector2(1,1);
                    MukaCowok1.mainTexture = defaultTexture2;
                }
					
                if (indexPenari == 2) {
                    MukaCewek1.mainTextureScale = new Vector2(1,1);
                    MukaCewek1.mainTexture = defaultTexture;
                }
			}
			if (Step == 2) {
                if (indexPenari == 1) {
                    MukaCewek2.mainTextureScale = new Vector2(1,1);
                    MukaCewek2.mainTexture = defaultTexture; 
                }
					
                if (indexPenari == 2) {
                    MukaCowok2.mainTextureScale = new Vector2(1,1);
                    MukaCowok2.mainTexture = defaultTexture2;                    
                }
			}
			if (Step == 3) {
                if (indexPenari == 1) {
                    MukaCowok3.mainTextureScale = new Vector2(1,1);
                    MukaCowok3.mainTexture = defaultTexture2;
                }
					
                if (indexPenari == 2) {
                    MukaCewek3.mainTextureScale = new Vector2(1,1);
                    MukaCewek3.mainTexture = defaultTexture;
                }
			}
			if (Step == 4) {
                if (indexPenari == 1) {
                    MukaCewek4.mainTextureScale = new Vector2(1,1);
                    MukaCewek4.mainTexture = defaultTexture;
                }
					
                if (indexPenari == 2) {
                    MukaCowok4.mainTextureScale = new Vector2(1,1);
                    MukaCowok4.mainTexture = defaultTexture2;
                }
			}
			if (Step == 5) {
                if (indexPenari == 1) {
                    MukaCowok5.mainTextureScale = new Vector2(1,1);
                    MukaCowok5.mainTexture = defaultTexture2;
                }
					
                if (indexPenari == 2) {
                    MukaCewek5.mainTextureScale = new Vector2(1,1);
                    MukaCewek5.mainTexture = defaultTexture;
                }
			}

			//Update UI UX
			BarBawah.SetActive (false);
			BtnCapture.SetActive (true);

			BingkaiPhoto.SetActive (true);

			BtnBack.SetActive (false);
			BtnNext.SetActive (false);

            // Hides the photo tutorial balloon. Find needs these objects to be active, or
            // GetComponent is called on null.
            GameObject.Find("BalonTextPhoto").GetComponent<Image>().enabled = false;
            GameObject.Find("PhotoText").GetComponent<Text>().enabled = false;


            // Restarts the webcam for a retake if Capture stopped it.
            if (!m_WebCamTexture.isPlaying) {
				m_WebCamTexture.Play ();
			}

			PhotoState = PS.Face;
		}
		
		//Fase balek ke Gallery
		if (indexPhotoState == 2) {
			BarBawah.SetActive (false);
			BarAtas.SetActive (false);

			BingkaiPhoto.SetActive (true);

			BtnCapture.SetActive (true);

			BtnBack.SetActive (false);
			BtnNext.SetActive (false);

			ParMove.SetActive(true);
			ParScale.SetActive(true);
			ParRotate.SetActive(true);
			Gallery.transform.localEulerAngles = StartRotate;
			Gallery.transform.position = StartPos;
			Gallery.transform.localScale = StartScale;
			
			PhotoState = PS.Gallery;
		}

	}

	public void Tut ()
	{
		// Tutorial balloons toggle on the parity of counterClickTut: an odd count shows the
		// balloon and an even count hides it. Back, Next, Male and Female reset the counter to 0,
		// so the next tap shows the balloon. Every block whose condition holds counts the tap.
		if (Gamestate == GS.SelChar) {
			counterClickTut += 1;
			if (counterClickTut % 2 == 1) {
				GameObject.Find ("BalonTextGender").GetComponent<Image> ().enabled = true;
				GameObject.Find ("GenderText").GetComponent<Text> ().enabled = true;
				
			}
			if (counterClickTut % 2 == 0) {
				GameObject.Find ("BalonTextGender").GetComponent<Image> ().enabled = false;
				GameObject.Find ("GenderText").GetComponent<Text> ().enabled = false;

			}
		}
		if (Gamestate == GS.TakePhoto && PhotoState == PS.IdlePhoto) {
			counterClickTut += 1;
			if (counterClickTut % 2 == 1) {
				GameObject.Find ("BalonTextPhoto").GetComponent<Image> ().enabled = true;
				GameObject.Find ("PhotoText").GetComponent<Text> ().enabled = true;
				

			}
			if (counterClickTut % 2 == 0) {
				GameObject.Find ("BalonTextPhoto").GetComponent<Image> ().enabled = false;
				GameObject.Find ("PhotoText").GetComponent<Text> ().enabled = false;

			}
		}
		// The Face and Gallery checks read only PhotoState, not Gamestate.
		if (PhotoState == PS.Face) {
			counterClickTut += 1;
			if (counterClickTut % 2 == 1) {
                GameObject.Find ("BalonTextMerah").GetComponent<Image> ().enabled = true;
				GameObject.Find ("MerahText").GetComponent<Text> ().enabled = true;
				
			}
			if (counterClickTut % 2 == 0) {
				GameObject.Find ("BalonTextMerah").GetComponent<Image> ().enabled = false;
				GameObject.Find ("MerahText").GetComponent<Text> ().enabled = false;
				
			}
		}
		
		if (PhotoState == PS.Gallery) {
			counterClickTut += 1;
			if (counterClickTut % 2 == 1) {
				GameObject.Find ("BalonTextGallery").GetComponent<Image> ().enabled = true;
				GameObject.Find ("GalleryText").GetComponent<Text> ().enabled = true;
				
			}
			if (counterClickTut % 2 == 0) {
				GameObject.Find ("BalonTextGallery").GetComponent<Image> ().enabled = false;
				GameObject.Find ("GalleryText").GetComponent<Text> ().enabled = false;
				
				
			}
		}
		
		
		if (Gamestate == GS.TakeSong) {
			counterClickTut += 1;
			if (counterClickTut % 2 == 1) {
				GameObject.Find ("BalonTextLagu").GetComponent<Image> ().enabled = true;
				GameObject.Find ("LaguText").GetComponent<Text> ().enabled = true;
				
			}
			if (counterClickTut % 2 == 0) {
				GameObject.Find ("BalonTextLagu").GetComponent<Image> ().enabled = false;
				GameObject.Find ("LaguText").GetComponent<Text> ().enabled = false;
				
			}
		}
		
	}

	
	//void untuk button capture yang mana akan membuka kamera pada saat map face
	public void Capture ()
	{
		// Camera path: saves and applies the webcam frame, switches the preview from the live feed
		// to Gallery, stops the webcam and moves to Confirm. PhotoState is then Confirm, so the
		// album branch below is skipped in the same call.
		if (PhotoState == PS.Face) { 

			OnSelectCapture ();
			BingkaiPhoto.SetActive (true);

			m_Screen.renderer.enabled = false;
			Gallery.renderer.enabled = true;

			BarBawah.SetActive (true);
			
			BtnCapture.SetActive (false);
			BtnSelGallery.SetActive (false);
			BtnSelPhoto.SetActive (false);

			if (m_WebCamTexture.isPlaying) {
				m_WebCamTexture.Stop ();
			}

			PhotoState = PS.Confirm;

		} 

		if (PhotoState == PS.Gallery) {
			//button untuk ambil gambar dari Gallery
			RenderTexture.active = renderTex;
			fotoTex.ReadPixels (new Rect (0, 0, renderTex.width, renderTex.height), 0, 0);
			fotoTex.Apply ();
			
			ApplyPhoto ();//apply photo
			
			BingkaiPhoto.SetActive (true);

			m_Screen.renderer.enabled = false;
			Gallery.renderer.enabled = true;
			
			BarBawah.SetActive (true);
			
			BtnCapture.SetActive (false);
			BtnSelGallery.SetActive (false);
			BtnSelPhoto.SetActive (false);
			
			// Hides the placement controls once the picture is taken.
			ParMove.SetActive(false);
			ParScale.SetActive(false);
			ParRotate.SetActive(false);
			
			PhotoState = PS.Confirm;
			
		}

		// Hides all three tutorial balloons in every case, even when neither branch ran.
		GameObject.Find("BalonTextPhoto").GetComponent<Image>().enabled = false;
		GameObject.Find("PhotoText").GetComponent<Text>().enabled = false;
		GameObject.Find("BalonTextGallery").GetComponent<Image>().enabled = false;
		GameObject.Find("GalleryText").GetComponent<Text>().enabled = false;
		GameObject.Find("BalonTextMerah").GetComponent<Image>().enabled = false;
		GameObject.Find("MerahText").GetComponent<Text>().enabled = false;


	}

	public void Capture2 ()
	{
		// Shows the photo menu again and sets Confirm, without resetting Step, PhotoGallery or the
		// webcam.
		BarAtas.SetActive (true);
		BtnSelGallery.SetActive (true);
		BtnSelPhoto.SetActive (true);

		BingkaiPhoto.SetActive (false);
		
		BtnBack.SetActive (true);
		BtnNext.SetActive (true);

		PhotoState = PS.Confirm;

	}
	
	public void Gallery1 ()
	{//buat gallery bagian 1
		
	}
	
	public void Gallery2 ()
	{//gallery bagian 2
		
	}
	
	public void Gallery3 ()
	{
		
	}
	
	public void Gallery4 ()
	{
		
	}
	
	public void Gallery5 ()
	{
		
	}

	public void IntipGallery ()
	{
		// Opens the album chooser with the arguments 512, 512 and Foto.jpg. The picked picture
		// arrives through textureLoaded.
		EtceteraAndroid.promptForPictureFromAlbum (512, 512, "Foto.jpg");
	}

	//hapus dan instantiate component dari object
	private void InstantiatePenari ()
	{
		// Loads the five dancer prefabs from Resources. indexPenari 1 gives Cowo prefabs in slots
		// 1, 3 and 5 and Cewe in slots 2 and 4; indexPenari 2 gives the reverse. Any other value
		// leaves the fields unchanged. The face-material switches in this class depend on this
		// pattern.
		if (indexPenari == 1) {
			Penari1 = (GameObject)Instantiate (Resources.Load ("Prefab/Cowo/Penari1"));
			Penari2 = (GameObject)Instantiate (Resources.Load ("Prefab/Cewe/Penari2"));
			Penari3 = (GameObject)Instantiate (Resources.Load ("Prefab/Cowo/Penari3"));
			Penari4 = (GameObject)Instantiate (Resources.Load ("Prefab/Cewe/Penari4"));
			Penari5 = (GameObject)Instantiate (Resources.Load ("Prefab/Cowo/Penari5"));
			
		}
		
		if (indexPenari == 2) {
			Penari1 = (GameObject)Instantiate (Resources.Load ("Prefab/Cewe/Penari1"));
			Penari2 = (GameObject)Instantiate (Resources.Load ("Prefab/Cowo/Penari2"));
			Penari3 = (GameObject)Instantiate (Resources.Load ("Prefab/Cewe/Penari3"));
			Penari4 = (GameObject)Instantiate (Resources.Load ("Prefab/Cowo/Penari4"));
			Penari5 = (GameObject)Instantiate (Resources.Load ("Prefab/Cewe/Penari5"));
		}
	}
	
	public void Back ()
	{
		//balik dari photo ke select Char
		if (Gamestate == GS.TakePhoto) {
			// From TakePhoto: destroys the lineup so that picking Male or Female again builds a
			// fresh one, then returns to SelChar.
			Destroy (Penari1);
			Destroy (Penari2);
			Destroy (Penari3);
			Destroy (Penari4);
			Destroy (Penari5);

			BtnBack.SetActive (false);
			BtnNext.SetActive (false);
			counterClickTut = 0;
			AnchorSelchar.SetActive (true);
			CharCam.SetActive (true);

			BarAtas.SetActive (false);
			BtnSelGallery.SetActive (false);
			BtnSelPhoto.SetActive (false);
			ParPenari.SetActive(false);
			BGPhoto.SetActive (false);
			Resources.UnloadUnusedAssets ();
			Gamestate = GS.SelChar;
		}
		
		//balik dari pilih lagu ke Photo State
		if (Gamestate == GS.TakeSong) {
			AnchorTakeSong.SetActive (false);
			AnchorTakePhoto.SetActive (true);
			BtnBack.SetActive (true);
			BtnNext.SetActive (true);
			BtnBackDance.SetActive (false);
			counterClickTut = 0;
			GameObject.Find ("BalonTextLagu").GetComponent<Image> ().enabled = false;
			GameObject.Find ("LaguText").GetComponent<Text> ().enabled = false;
			
			//mirip idle
			BtnECard.SetActive (false);

			ParPenari.SetActive (true);
			// The dancers are already at their song positions, so only their animation returns to
			// Idle.
			Penari1.animation.Play ("Idle");
			Penari2.animation.Play ("Idle");
			Penari3.animation.Play ("Idle");
			Penari4.animation.Play ("Idle");
			Penari5.animation.Play ("Idle");
			Resources.UnloadUnusedAssets ();
			PhotoState = PS.IdlePhoto;
			Gamestate = GS.TakePhoto;
		}
	}
	
	public void Next ()
	{
		//Keluar dari photo state, next jadi ke pilih lagu
		if (Gamestate == GS.TakePhoto) {
			// Moves to TakeSong. The dancers go to scale 1 at PosSong1..5, and the e-card and
			// back-to-dance buttons appear.
			AnchorTakePhoto.SetActive (false);
			AnchorTakeSong.SetActive (true);
			BtnNext.SetActive (false);
			BtnBack.SetActive (false);
			counterClickTut = 0;
			GameObject.Find ("BalonTextPhoto").GetComponent<Image> ().enabled = false;
			GameObject.Find ("PhotoText").GetComponent<Text> ().enabled = false;
			
			//kalau pencet next di scene lagu, bisa ke button play, stop dan ecard
			BtnECard.SetActive (true);
			BtnBackDance.SetActive (true);
			Penari1.transform.localScale = new Vector3 (1f, 1f, 1f);
			Penari2.transform.localScale = new Vector3 (1f, 1f, 1f);
			Penari3.transform.localScale = new Vector3 (1f, 1f, 1f);
			Penari4.transform.localScale = new Vector3 (1f, 1f, 1f);
			Penari5.transform.localScale = new Vector3 (1f, 1f, 1f);
			

			Penari1.transform.position = GameObject.Find ("PosSong1").transform.position;
			Penari2.transform.position = GameObject.Find ("PosSong2").transform.position;
			Penari3.transform.position = GameObject.Find ("PosSong3").transform.position;
			Penari4.transform.position = GameObject.Find ("PosSong4").transform.position;
			Penari5.transform.position = GameObject.Find ("PosSong5").transform.position;

			// Logo position for the song screen; InDance later moves it to x 6.5.
			ObjM3.transform.position = new Vector3 (4.09f, -4.1f, -8.3f);
			CharCam.SetActive (true);

			Resources.UnloadUnusedAssets ();

			Gamestate = GS.TakeSong;
		}
	}

	//void MainState Selchar jadi Opening, Register
	public void GotoSelchar ()
	{// GS untuk gamestate
		if (Gamestate == GS.Opening) {//kalo di Opening
			// Acts only from Opening and shows the character-choice screen.
			AnchorOpening.SetActive (false);
            //Set Select Char AKtif
			AnchorSelchar.SetActive (true);
			CharCam.SetActive (true);

			Resources.UnloadUnusedAssets ();
			Gamestate = GS.SelChar;
		}
	}
	
	//pencetka select karakter
	public void Male ()
	{
		if (Gamestate == GS.SelChar) {// kalo mainstate di select char dan user tekan male

			// indexPenari must be set before InstantiatePenari, which reads it to choose the
			// prefabs.
			indexPenari = 1; //penari index male
			InstantiatePenari (); 

			BtnBack.SetActive (true);
			BtnNext.SetActive (true);
			
			AnchorSelchar.SetActive (false);
			AnchorTakePhoto.SetActive (true);
			
            //pakai static bg photo
			BGPhoto.SetActive (true);// static background photo
			ParPenari.SetActive (true);// parpenari

			Penari1.animation.Play ("Idle");
			Penari2.animation.Play ("Idle");
			Penari3.animation.Play ("Idle");
			Penari4.animation.Play ("Idle");
			Penari5.animation.Play ("Idle");


			Penari1.transform.localScale = CharPhotoScale; //scale char photo vector 3 --> point 3d
			Penari2.transform.localScale = CharPhotoScale;
			Penari3.transform.localScale = CharPhotoScale;
			Penari4.transform.localScale = CharPhotoScale;
			Penari5.transform.localScale = CharPhotoScale;

			// The scene anchors PosPhoto1..5 place the lineup, and Find needs them to be active.
			Penari1.transform.position = GameObject.Find ("PosPhoto1").transform.position; //posisi di photo
			Penari2.transform.position = GameObject.Find ("PosPhoto2").transform.position;
			Penari3.transform.position = GameObject.Find ("PosPhoto3").transform.position;
			Penari4.transform.position = GameObject.Find ("PosPhoto4").transform.position;
			Penari5.transform.position = GameObject.Find ("PosPhoto5").transform.position;

			//karakter dengan default texture
            MukaCewek1.mainTexture = defaultTexture;
            // Clears faces from any earlier run and removes the mirrored scale left by camera
            // captures.
            MukaCewek2.mainTexture = defaultTexture;
            MukaCewek3.mainTexture = defaultTexture;
            MukaCewek4.mainTexture = defaultTexture;
            MukaCewek5.mainTexture = defaultTexture;

            MukaCowok1.mainTexture = defaultTexture2;
            MukaCowok2.mainTexture = defaultTexture2;
            MukaCowok3.mainTexture = defaultTexture2;
            MukaCowok4.mainTexture = defaultTexture2;
            MukaCowok5.mainTexture = defaultTexture2;

            MukaCewek1.mainTextureScale = new Vector2(1,1);
            MukaCewek2.mainTextureScale = new Vector2(1,1);
            MukaCewek3.mainTextureScale = new Vector2(1,1);
            MukaCewek4.mainTextureScale = new Vector2(1,1);
            MukaCewek5.mainTextureScale = new Vector2(1,1);

            MukaCowok1.mainTextureScale = new Vector2(1,1);
            MukaCowok2.mainTextureScale = new Vector2(1,1);
            MukaCowok3.mainTextureScale = new Vector2(1,1);
            MukaCowok4.mainTextureScale = new Vector2(1,1);
            MukaCowok5.mainTextureScale = new Vector2(1,1);

			BarAtas.SetActive (true); // bar atas == titlenya
			BtnSelGallery.SetActive (true);
			BtnSelPhoto.SetActive (true);

			counterClickTut = 0;
			Resources.UnloadUnusedAssets ();
			PhotoState = PS.IdlePhoto;
			Gamestate = GS.TakePhoto; // boleh foto
		}
	}
	
	public void Female ()
	{
		if (Gamestate == GS.SelChar) {

			// Same as Male but with indexPenari 2, which swaps the slot pattern of male and female
			// dancers.
			indexPenari = 2;
			
			InstantiatePenari ();


			BtnBack.SetActive (true);
			BtnNext.SetActive (true);
			
			AnchorSelchar.SetActive (false);
			AnchorTakePhoto.SetActive (true);

			BGPhoto.SetActive (true);
			ParPenari.SetActive(true);

			Penari1.animation.Play ("Idle");
			Penari2.animation.Play ("Idle");
			Penari3.animation.Play ("Idle");
			Penari4.animation.Play ("Idle");
			Penari5.animation.Play ("Idle");
			
			Penari1.transform.localScale = CharPhotoScale;
			Penari2.transform.localScale = CharPhotoScale;
			Penari3.transform.localScale = CharPhotoScale;
			Penari4.transform.localScale = CharPhotoScale;
			Penari5.transform.localScale = CharPhotoScale;
			
			Penari1.transform.position = GameObject.Find ("PosPhoto1").transform.position;
			Penari2.transform.position = GameObject.Find ("PosPhoto2").transform.position;
			Penari3.transform.position = GameObject.Find ("PosPhoto3").transform.position;
			Penari4.transform.position = GameObject.Find ("PosPhoto4").transform.position;
			Penari5.transform.position = GameObject.Find ("PosPhoto5").transform.position;

            MukaCewek1.mainTexture = defaultTexture;
            MukaCewek2.mainTexture = defaultTexture;
            MukaCewek3.mainTexture = defaultTexture;
            MukaCewek4.mainTexture = defaultTexture;
            MukaCewek5.mainTexture = defaultTexture;

            MukaCowok1.mainTexture = defaultTexture2;
            MukaCowok2.mainTexture = defaultTexture2;
            MukaCowok3.mainTexture = defaultTexture2;
            MukaCowok4.mainTexture = defaultTexture2;
            MukaCowok5.mainTexture = defaultTexture2;

            MukaCewek1.mainTextureScale = new Vector2(1,1);
            MukaCewek2.mainTextureScale = new Vector2(1,1);
            MukaCewek3.mainTextureScale = new Vector2(1,1);
            MukaCewek4.mainTextureScale = new Vector2(1,1);
            MukaCewek5.mainTextureScale = new Vector2(1,1);

            MukaCowok1.mainTextureScale = new Vector2(1,1);
            MukaCowok2.mainTextureScale = new Vector2(1,1);
            MukaCowok3.mainTextureScale = new Vector2(1,1);
            MukaCowok4.mainTextureScale = new Vector2(1,1);
            MukaCowok5.mainTextureScale = new Vector2(1,1);

			BarAtas.SetActive (true);
			BtnSelGallery.SetActive (true);
			BtnSelPhoto.SetActive (true);

			counterClickTut = 0;
			Resources.UnloadUnusedAssets ();
			PhotoState = PS.IdlePhoto;
			Gamestate = GS.TakePhoto;
		}
	}
	
	//-------
	//Handle gallery & siluet
	public void SelPenari1 ()
	{
		// Step names the camera file and PhotoGallery indexes targetTex. After any SelPenari call
		// both hold the same slot number.
		Step = 1;
		PhotoGallery = 1;
	}
	
	public void SelPenari2 ()
	{
		Step = 2;
		PhotoGallery = 2;
	}
	
	public void SelPenari3 ()
	{
		Step = 3;
		PhotoGallery = 3;
	}
	
	public void SelPenari4 ()
	{
		Step = 4;
		PhotoGallery = 4;
	}
	
	public void SelPenari5 ()
	{
		Step = 5;
		PhotoGallery = 5;
	}
	
	public void SelPhoto ()
	{//Pada saat user tekan select photo
		// Needs a slot: with Step 0, as left by BtnOK, the tap does nothing.
		if (Step != 0) {
			BarBawah.SetActive (false);
			BarAtas.SetActive (false);

			BingkaiPhoto.SetActive (true);

			BtnCapture.SetActive (true);

			BtnBack.SetActive (false);
			BtnNext.SetActive (false);
			BtnSelGallery.SetActive (false);
			BtnSelPhoto.SetActive (false);
			
			// Shows the silhouette frame over the live feed and hides the lineup and the photo
			// background.
			SiluetCam.SetActive (true);
			ParPenari.SetActive(false);
			BGPhoto.SetActive (false);

			m_Screen.renderer.enabled = true;
			
			Penari1.SetActive(false);
			Penari2.SetActive(false);
			Penari3.SetActive(false);
			Penari5.SetActive(false);
			Penari4.SetActive(false);

			GameObject.Find ("BalonTextPhoto").GetComponent<Image> ().enabled = false;
			GameObject.Find ("PhotoText").GetComponent<Text> ().enabled = false;
				
			//--------
			indexPhotoState = 1;

			// Starts the webcam if it is not already running. Capture and BtnOK stop it.
			if (!m_WebCamTexture.isPlaying) {
				m_WebCamTexture.Play ();
			}
			
			PhotoState = PS.Face;
		}
	}
	
	public void SelGallery ()
	{
		//Ini pada saat user tekan gallery pada photo scene
		if (PhotoGallery != 0) {

			// Asks the album chooser for a picture with the arguments 256, 256 and Foto.png. The
			// picture arrives later through textureLoaded, so until then Gallery shows its current
			// texture.
			EtceteraAndroid.promptForPictureFromAlbum (256, 256, "Foto.png");

			//Update UI
			BarBawah.SetActive (false);
			BarAtas.SetActive (false);
			BingkaiPhoto.SetActive (true);
			BtnCapture.SetActive (true);
			BtnBack.SetActive (false);
			BtnNext.SetActive (false);
			BtnSelGallery.SetActive (false);
			BtnSelPhoto.SetActive (false);

			// Lets BtnCancel return to the album path.
			indexPhotoState = 2;

			//Select Gallery - Photo	
			Gallery.renderer.enabled = true;
			
			Penari1.SetActive(false);
			Penari2.SetActive(false);
			Penari3.SetActive(false);
			Penari4.SetActive(false);
			Penari5.SetActive(false);
			
			isCanMove = true;
			
			// Shows the controls whose buttons start DoMove, DoScale and DoRotate.
			ParMove.SetActive(true);
			ParScale.SetActive(true);
			ParRotate.SetActive(true);

			SiluetCam.SetActive (true);
			ParPenari.SetActive(false);
			BGPhoto.SetActive (false);
			m_Screen.renderer.enabled = false;
			Gallery.renderer.enabled = true;
			Bingkai.renderer.enabled = false;
			
			
			PhotoState = PS.Gallery;
		}
	}
	
	//Goto Case
	public void Opor ()
	{
		if (Gamestate == GS.TakeSong) { //state di takesong
			// Song 1. indexDance is set before any clip name is built; "1Awal" starts on all
			// dancers, the audio starts and the stage is built. The audio must be playing before
			// Gamestate becomes Dance, because Update leaves Dance on the first frame DanceSong is
			// not playing.
			isShowKartuUcapan = false;
			BtnECard.SetActive (false); //kartu ucapan dihide dulu sampe sampe airing lagu selesai
			
			indexDance = 1; //index memilih lagu

			Penari1.animation.CrossFade ("1Awal");
			Penari2.animation.CrossFade ("1Awal");
			Penari3.animation.CrossFade ("1Awal");
			Penari4.animation.CrossFade ("1Awal");
			Penari5.animation.CrossFade ("1Awal");

			DanceState = DS.Awal;
			
			DanceSong.clip = Song1;
			DanceSong.Play ();
			Panggung = (GameObject)Instantiate (Resources.Load ("Prefab/Panggung/Panggung1"));

			// Starts a recording only when none is running or paused. PreShare stops it.
			if (Kamcord.IsRecording () || Kamcord.IsPaused ()) {
				//Do not record we are already recording
			} else {
				//Otherwise start recording. The previous recording will have been stopped.
				Kamcord.StartRecording ();
			}
			
			// VFXStar is destroyed by ToOpening; the splash instance is not tracked after this.
			VFXSplash = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Splash"));
			VFXStar = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Star"));
			InDance ();
			Resources.UnloadUnusedAssets ();
			Gamestate = GS.Dance;
		}
	}
	
	public void Santan ()
	{
		// Song 2: the same sequence as Opor, using "2Awal", Song2 and Panggung2.
		if (Gamestate == GS.TakeSong) {
			isShowKartuUcapan = false;
			BtnECard.SetActive (false);

			indexDance = 2;

			Penari1.animation.CrossFade ("2Awal");
			Penari2.animation.CrossFade ("2Awal");
			Penari3.animation.CrossFade ("2Awal");
			Penari4.animation.CrossFade ("2Awal");
			Penari5.animation.CrossFade ("2Awal");

			DanceState = DS.Awal;

			DanceSong.clip = Song2;
			DanceSong.Play ();
			Panggung = (GameObject)Instantiate (Resources.Load ("Prefab/Panggung/Panggung2"));
			if (Kamcord.IsRecording () || Kamcord.IsPaused ()) {
				//Do not record we are already recording
			} else {
				//Otherwise start recording. The previous recording will have been stopped.
				Kamcord.StartRecording ();
			}

			VFXSplash = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Splash"));
			VFXStar = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Star"));
			InDance ();
			Resources.UnloadUnusedAssets ();
			Gamestate = GS.Dance;
		}
	}
	
	public void Telor ()
	{
		// Song 3: the same sequence as Opor, using "3Awal", Song3 and Panggung3.
		if (Gamestate == GS.TakeSong) {
			isShowKartuUcapan = false;
			BtnECard.SetActive (false);

			indexDance = 3;

			Penari1.animation.CrossFade ("3Awal");
			Penari2.animation.CrossFade ("3Awal");
			Penari3.animation.CrossFade ("3Awal");
			Penari4.animation.CrossFade ("3Awal");
			Penari5.animation.CrossFade ("3Awal");

			DanceState = DS.Awal;

			DanceSong.clip = Song3;
			DanceSong.Play ();
			Panggung = (GameObject)Instantiate (Resources.Load ("Prefab/Panggung/Panggung3"));
			if (Kamcord.IsRecording () || Kamcord.IsPaused ()) {
				//Do not record we are already recording
			} else {
				//Otherwise start recording. The previous recording will have been stopped.
				Kamcord.StartRecording ();
			}

			VFXSplash = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Splash"));
			VFXStar = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Star"));

			InDance ();
			Resources.UnloadUnusedAssets ();
			Gamestate = GS.Dance;
		}
	}
	
	public void Komplit()
		{
		// Song 4: the same sequence as Opor, using "4Awal", Song4 and Panggung4.
		if (Gamestate == GS.TakeSong) {
			isShowKartuUcapan = false;
			BtnECard.SetActive (false);

			indexDance = 4;

			Penari1.animation.CrossFade ("4Awal");
					Penari2.animation.CrossFade ("4Awal");
					Penari3.animation.CrossFade ("4Awal");
					Penari4.animation.CrossFade ("4Awal");
					Penari5.animation.CrossFade ("4Awal");

					DanceState = DS.Awal;
					
					DanceSong.clip = Song4;
					DanceSong.Play ();
			Panggung = (GameObject)Instantiate (Resources.Load ("Prefab/Panggung/Panggung4"));

			if (Kamcord.IsRecording () || Kamcord.IsPaused ()) {
				//Do not record we are already recording
			} else {
				//Otherwise start recording. The previous recording will have been stopped.
				Kamcord.StartRecording ();
			}
			VFXSplash = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Splash"));
			VFXStar = (GameObject)Instantiate (Resources.Load ("Prefab/Effect/Star"));

					InDance ();
					Resources.UnloadUnusedAssets ();
					Gamestate = GS.Dance;
				}
		}

	private void InDance ()
	{
		// Switches from the song screen to the dance screen. It hides the photo previews and
		// navigation, enables only AnchorDance among the screen roots, places the dancers at
		// PosDance1..5 with the dance scales, and swaps CharCam for DanceCam.
		Gallery.renderer.enabled = false;
		m_Screen.renderer.enabled = false;
		Bingkai.renderer.enabled = false;
		BtnBack.SetActive (false);
		BtnNext.SetActive (false);
		
		AnchorOpening.SetActive (false);
		AnchorSelchar.SetActive (false);
		AnchorTakePhoto.SetActive (false);
		AnchorTakeSong.SetActive (false);
		AnchorDance.SetActive (true);
		
		Penari1.transform.localScale = P1Scale;
		Penari2.transform.localScale = P2Scale;
		Penari3.transform.localScale = P3Scale;
		Penari4.transform.localScale = P4Scale;
		Penari5.transform.localScale = P5Scale;

		Penari1.transform.position = GameObject.Find ("PosDance1").transform.position;
		Penari2.transform.position = GameObject.Find ("PosDance2").transform.position;
		Penari3.transform.position = GameObject.Find ("PosDance3").transform.position;
		Penari4.transform.position = GameObject.Find ("PosDance4").transform.position;
		Penari5.transform.position = GameObject.Find ("PosDance5").transform.position;
		
		ObjTalsator.SetActive (false);
		ObjM3.SetActive (false);
		// Logo position for the dance screen, used while the logo object is hidden.
		ObjM3.transform.position = new Vector3 (6.5f, -4.1f, -8.3f);
		
		CharCam.SetActive (false);
		DanceCam.SetActive (true);
		
		GameObject.Find ("BalonTextLagu").GetComponent<Image> ().enabled = false;
		GameObject.Find ("LaguText").GetComponent<Text> ().enabled = false;
	}
	
	void hideProgress ()
	{
		EtceteraAndroid.hideProgressDialog ();
	}

	//Move Code
	public void textureLoaded(string imagePath, Texture2D texture)
	{
		// Shows the picked album picture on Gallery; imagePath is not used. The picture reaches a
		// face only when Capture or LoadPicture reads it back through renderTex.
		Gallery.renderer.material.mainTexture = texture;
		
	}
	
	//extention for this action step is to initialize when to open zoom fitur
	#region New Move Methods
	public void StopScaleButton()
	{
		// Clearing canScale ends the DoScale loop on its next frame.
		canScale = false;
		StopCoroutine("DoScale");
	}
	
	public void StopMoveButton()
	{
		canMove = false;
		StopCoroutine("DoMove");
	}
	
	public void StopRotateButton()
	{
		canRotate = false;
		StopCoroutine("DoRotate");
	}
	
	public void MoveButton(string buttonName)
	{
		// Each call starts another DoMove. Until a stop call clears canMove, every running DoMove
		// keeps stepping.
		canMove = true;
		StartCoroutine(DoMove(buttonName));
	}
	
	public void ScaleButton(string buttonName)
	{
		canScale = true;
		StartCoroutine(DoScale(buttonName));
	}
	
	public void RotateButton(string buttonName)
	{
		canRotate = true;
		StartCoroutine(DoRotate(buttonName));
	}

	IEnumerator DoScale(string buttonName)
	{
		
		// Runs once per frame while canScale is true. ScaleUp and ScaleDown change the local z
		// scale by 0.01, and ScaleRight and ScaleLeft change x. Holding ScaleRight for 60 frames
		// adds 0.6 to x. Any other name loops without changing anything.
		while(canScale)
		{
			switch(buttonName)
			{
				case "ScaleUp":
					Gallery.transform.localScale += new Vector3(0f, 0f, 0.01f);
					break;
				case "ScaleDown":
					Gallery.transform.localScale += new Vector3(0f, 0f, -0.01f);
					break;
				case "ScaleRight":
					Gallery.transform.localScale += new Vector3(0.01f, 0f, 0f);
					break;
				case "ScaleLeft":
					Gallery.transform.localScale += new Vector3(-0.01f,0f, 0f);
					break;
			}
			// Yielding 0 waits one frame, so the step size is per frame, not per second.
			yield return 0;
		}
	}
	
	IEnumerator DoMove(string buttonName)
	{
		
		// Moves in world space by 0.01 per frame. At 60 fps, holding MoveUp for one second raises
		// Gallery by 0.6 units.
		while(canMove)
		{
			switch(buttonName)
			{
				case "MoveUp":
					Gallery.transform.position += new Vector3 (0f, 0.01f, 0f);
					break;
				case "MoveDown":
					Gallery.transform.position += new Vector3 (0f, -0.01f, 0f);
					break;
				case "MoveRight":
					Gallery.transform.position += new Vector3 (0.01f, 0f, 0f);
					break;
				case "MoveLeft":
					Gallery.transform.position += new Vector3 (-0.01f, 0f, 0f);
					break;
			}
			yield return 0;
		}
	}
	
	IEnumerator DoRotate(string buttonName)
	{
		// Turns Gallery by 1 degree per frame about its local y axis; RotateRight uses the
		// negative direction.
		while(canRotate)
		{
			switch(buttonName)
			{
				case "RotateRight":
					Gallery.transform.Rotate (0f,-1f,0f);
					break;
				case "RotateLeft":
					Gallery.transform.Rotate (0f,1f,0f);
					break;		
			}
			yield return 0;
		}
	}	

	public void LoadPicture()
	{
		// Same read-back as Capture's album path, without the UI changes. RenderTexture.active
		// must be renderTex so that ReadPixels reads from it.
		RenderTexture.active = renderTex;
		fotoTex.ReadPixels(new Rect(0, 0, renderTex.width, renderTex.height), 0, 0);
		fotoTex.Apply();
		ApplyPhoto();
	}

	public void ResetPicture()
	{
		// Puts Gallery at local (0, -0.1, 0) with x scale -1, which mirrors it. This differs from
		// the StartPos and StartScale that BtnOK restores.
		Gallery.transform.localPosition = new Vector3(0,-0.1f,0);
		Gallery.transform.localScale = new Vector3 (-1f, 1f, 1f);
	}
	#endregion

	
	//apply photo pada step foto jadi bisa tampil bingkai untuk masing masing karakter
	void ApplyPhoto()
	{
		// Copies fotoTex into a temporary ARGB32 texture so it can be resized without changing
		// fotoTex.
		Texture2D temp = new Texture2D(fotoTex.width, fotoTex.height, TextureFormat.ARGB32, false);
		
		Color[] fotoPixel = fotoTex.GetPixels();
		
		temp.SetPixels(fotoPixel);
		temp.Apply();
		
		// Passes the copy to TextureScale.Point with 256 and 256. Its pixels are then written into
		// targetTex[PhotoGallery], whose pixel count must equal the length of the array read back.
		TextureScale.Point(temp, 256, 256);
		
		fotoPixel = temp.GetPixels();
		Destroy(temp);
		// PhotoGallery, 1 to 5 after a SelPenari call, picks the targetTex entry; the array has
		// six entries.
		targetTex[PhotoGallery].SetPixels(fotoPixel);
		targetTex[PhotoGallery].Apply();
		
		// Cutout: each target pixel becomes transparent where the mask's colour equals the mask's
		// first pixel, which is bottom-left in GetPixels order. The mask's background colour
		// therefore defines the area outside the face.
		Color[] maskPixel = maskTex.GetPixels();
		Color[] targetPixel = targetTex[PhotoGallery].GetPixels();
		
		// One index x walks maskTex row by row and is used for both arrays, so the mask and the
		// target must be the same size; at 256x256 that is 65536 pixels.
		int x = 0;
		for (int row = 0; row < maskTex.height; row++)
		{
			for (int col = 0; col < maskTex.width; col++)
			{
				if(maskPixel[x] == maskPixel[0])
				{
					targetPixel[x] = Color.clear;
				}
				x++;
			}
		}
		
		targetTex[PhotoGallery].SetPixels(targetPixel,0); //apply the pixels that form areas of the drawing
		targetTex[PhotoGallery].Apply(false);
		
		// Writes the cutout to the slot's face with scale 1, so it is not mirrored like a camera
		// capture. The slot parity is the same as in OnSelectCapture.
		switch(PhotoGallery)
		{
		case 1: 
			if (indexPenari == 1)
            {
                MukaCowok1.mainTextureScale = new Vector2(1, 1);
                MukaCowok1.mainTexture = targetTex[PhotoGallery];
            } 
			
			if (indexPenari == 2)
            {
                MukaCewek1.mainTextureScale = new Vector2(1, 1);
                MukaCewek1.mainTexture = targetTex[PhotoGallery];
            }
			Debug.Log("satu");
			break;
		case 2: 
			if (indexPenari == 1)
            {
                MukaCewek2.mainTextureScale = new Vector2(1, 1);
                MukaCewek2.mainTexture = targetTex[PhotoGallery];
            } 
			if (indexPenari == 2)
            {
                MukaCowok2.mainTextureScale = new Vector2(1, 1);
                MukaCowok2.mainTexture = targetTex[PhotoGallery];
            }
			Debug.Log("dua");
			break;
		case 3: 
			if (indexPenari == 1)
            {
                MukaCowok3.mainTextureScale = new Vector2(1, 1);
                MukaCowok3.mainTexture = targetTex[PhotoGallery];
            } 
			if (indexPenari == 2)
            {
                MukaCewek3.mainTextureScale = new Vector2(1, 1);
                MukaCewek3.mainTexture = targetTex[PhotoGallery];
            }
			break;
		case 4: 
			if (indexPenari == 1)
            {
                MukaCewek4.mainTextureScale = new Vector2(1, 1);
                MukaCewek4.mainTexture = targetTex[PhotoGallery];
            } 
			
			if (indexPenari == 2)
            {
                MukaCowok4.mainTextureScale = new Vector2(1, 1);
                MukaCowok4.mainTexture = targetTex[PhotoGallery];
            }
			break;
		case 5: 
			
			if (indexPenari == 1)
            {
                MukaCowok5.mainTextureScale = new Vector2(1, 1);
                MukaCowok5.mainTexture = targetTex[PhotoGallery];
            } 
			
			if (indexPenari == 2)
            {
                MukaCewek5.mainTextureScale = new Vector2(1, 1);
                MukaCewek5.mainTexture = targetTex[PhotoGallery];
            }
			break;
		}
	}

	#region KamcordCallBackListener
	void RegisterCallbacks()
	{
		// Called from Start. Every += here has a matching -= in UnregisterCallbacks, so the
		// Kamcord events stop calling this component once it is destroyed.
		Kamcord.kamcordDidStartRecording   += MyKamcordDidStartRecording;
		Kamcord.kamcordDidStopRecording    += MyKamcordDidStopRecording;
		Kamcord.kamcordViewDidAppear       += MyKamcordViewDidAppear;
		Kamcord.kamcordViewWillDisappear   += MyKamcordViewWillDisappear;
		Kamcord.kamcordViewDidDisappear    += MyKamcordViewDidDisappear;
		Kamcord.kamcordViewDidNotAppear    += MyKamcordViewDidNotAppear;
		Kamcord.kamcordWatchViewDidAppear  += MyKamcordWatchViewDidAppear;
		Kamcord.kamcordWatchViewWillDisappear += MyKamcordWatchViewWillDisappear;
		Kamcord.kamcordWatchViewDidDisappear += MyKamcordWatchViewDidDisappear;
		Kamcord.videoThumbnailReadyAtFilePath += MyVideoThumbnailReadyAtFilePath;
		Kamcord.shareButtonPressed         += MyShareButtonPressed;
		Kamcord.videoWillBeginUploading    += MyVideoWillBeginUploading;
		Kamcord.videoUploadProgressed      += MyVideoUploadProgressed;
		Kamcord.videoFinishedUploading     += MyVideoFinishedUploading;
		Kamcord.videoSharedToFacebook      += MyVideoSharedToFacebook;
		Kamcord.videoSharedToTwitter       += MyVideoSharedToTwitter;
		Kamcord.videoSharedToYoutube       += MyVideoSharedToYoutube;
		Kamcord.videoSharedToNicoNico      += MyVideoSharedToNicoNico;
		Kamcord.snapshotReadyAtFilePath    += MySnapshotReadyAtFilePath;
		Kamcord.pushNotifCallToActionButtonPressed += MyPushNotifCallToActionButtonPressed;
		Kamcord.adjustAndroidWhitelist     += MyAdjustAndroidWhitelist;
		Kamcord.isEnabledChanged           += MyIsEnabledChanged;
	}
	
	void OnDestroy()
	{
		// Detaches the Kamcord handlers when this component is destroyed.
		UnregisterCallbacks();
	}
	
	void UnregisterCallbacks()
	{
		Kamcord.kamcordDidStartRecording   -= MyKamcordDidStartRecording;
		Kamcord.kamcordDidStopRecording    -= MyKamcordDidStopRecording;
		Kamcord.kamcordViewDidAppear       -= MyKamcordViewDidAppear;
		Kamcord.kamcordViewWillDisappear   -= MyKamcordViewWillDisappear;
		Kamcord.kamcordViewDidDisappear    -= MyKamcordViewDidDisappear;
		Kamcord.kamcordViewDidNotAppear    -= MyKamcordViewDidNotAppear;
		Kamcord.kamcordWatchViewDidAppear  -= MyKamcordWatchViewDidAppear;
		Kamcord.kamcordWatchViewWillDisappear -= MyKamcordWatchViewWillDisappear;
		Kamcord.kamcordWatchViewDidDisappear -= MyKamcordWatchViewDidDisappear;
		Kamcord.videoThumbnailReadyAtFilePath -= MyVideoThumbnailReadyAtFilePath;
		Kamcord.shareButtonPressed         -= MyShareButtonPressed;
		Kamcord.videoWillBeginUploading    -= MyVideoWillBeginUploading;
		Kamcord.videoUploadProgressed      -= MyVideoUploadProgressed;
		Kamcord.videoFinishedUploading     -= MyVideoFinishedUploading;
		Kamcord.videoSharedToFacebook      -= MyVideoSharedToFacebook;
		Kamcord.videoSharedToTwitter       -= MyVideoSharedToTwitter;
		Kamcord.videoSharedToYoutube       -= MyVideoSharedToYoutube;
		Kamcord.videoSharedToNicoNico      -= MyVideoSharedToNicoNico;
		Kamcord.snapshotReadyAtFilePath    -= MySnapshotReadyAtFilePath;
		Kamcord.pushNotifCallToActionButtonPressed -= MyPushNotifCallToActionButtonPressed;
		Kamcord.adjustAndroidWhitelist     -= MyAdjustAndroidWhitelist;
		Kamcord.isEnabledChanged           -= MyIsEnabledChanged;
	}

	//Called when a video has successfully started recording
	void MyKamcordDidStartRecording() {
		// Most handlers below only log. The upload handlers are the ones that feed the share flow.
		Debug.Log("Hello MyKamcordDidStartRecording");
	}
	
	void MyKamcordDidStopRecording() {
		Debug.Log("Hello MyKamcordDidStopRecording");
	}
	
	void MyKamcordViewDidAppear() {
		Debug.Log("Hello MyKamcordViewDidAppear");
	}
	
	void MyKamcordViewWillDisappear() {
		Debug.Log("Hello MyKamcordViewWillDisappear");
	}
	
	void MyKamcordViewDidDisappear() {
		Debug.Log("Hello MyKamcordViewDidDisappear");
	}
	
	void MyKamcordViewDidNotAppear() {
		Debug.Log("Hello MyKamcordViewDidNotAppear");
	}
	
	void MyKamcordWatchViewDidAppear() {
		Debug.Log("Hello MyKamcordWatchViewDidAppear");
	}
	
	void MyKamcordWatchViewWillDisappear() {
		Debug.Log("Hello MyKamcordWatchViewWillDisappear");
	}
	
	void MyKamcordWatchViewDidDisappear() {
		Debug.Log("Hello MyKamcordWatchViewDidDisappear");
	}
	
	// When the thumbnail image ready is ready at the given filepath. Asynchronous.
	void MyVideoThumbnailReadyAtFilePath(string filepath) {
		Debug.Log("Thumbnail ready at: " + filepath);
	}
	
	void MyShareButtonPressed() {
		Debug.Log("ShareButtonPressed.");
	}
	
	void MyVideoWillBeginUploading(string videoID, string url) {
		// Stores the video URL when the upload begins, before it finishes. The share label, the
		// Facebook feed and the Twitter link all read it.
		kamcordShareID = url;
		Debug.Log("Video " + videoID + " will begin uploading: " + url);
	}
	
	void MyVideoUploadProgressed (string videoID, float progress) {
		Debug.Log("Video " + videoID + " upload progressed: " + progress);
	}
	
	void MyVideoFinishedUploading (string videoID, bool success) {
		// Success enables the share buttons on the Share screen and opens the ShareFB and
		// ShareTwitter paths. A failed upload leaves them closed.
		isShareYoutubeSuccess = success;
		Debug.Log("Video " + videoID + " finished uploading: " + success);
	}
	
	void MyVideoSharedToFacebook (string videoID, bool success) {
		Debug.Log("VideoSharedToFacebook: " + videoID);
	}
	
	void MyVideoSharedToTwitter (string videoID, bool success) {
		Debug.Log("VideoSharedToTwitter: " + videoID);
	}
	
	void MyVideoSharedToYoutube (string videoID, bool success) {
		Debug.Log("VideoSharedToYoutube: " + videoID);
	}
	
	void MyVideoSharedToNicoNico (string videoID, bool success) {
		Debug.Log("VideoSharedToNicoNico: " + videoID);
	}
	
	void MySnapshotReadyAtFilePath (string filepath) {
		Debug.Log("Snapshot ready at filepath: " + filepath);
	}
	
	void MyPushNotifCallToActionButtonPressed () {
		Debug.Log("PushNotifCallToActionButtonPressed");
	}
	
	void MyAdjustAndroidWhitelist () {
		
	}
	
	void MyIsEnabledChanged (bool enabled) {
		Debug.Log("IsEnabledChanged: " + enabled);
	}
	#endregion
	
}
