/*
 * Runs the title scene: on first launch it plays a timed picture-and-text opening, and on later
 * launches it goes straight to the title screen, then waits for the player to start. `Awake` makes
 * the fading elements transparent and picks the music and panels. `Start` sets up Google Play
 * Games and starts either `OpeningAction` or `FadeIntro`. The opening ends in `OpeningLast`,
 * reached either at the end of the timeline or from `Skip`. `OpeningLast` records that the opening
 * was seen and joins the same title state. `FadeIntro` arms `btnFlag` and blinks the start text
 * until `OpenMainScene` either shows the character popup or fades out and loads MainScene.
 * Coroutines share the flags `btnFlag`, `tiktok`, `OpeningStop`, `OpeningStep` and
 * `RotationRoutine`, along with the stored coroutine handles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class IntroManager : MonoBehaviour {

	/// <summary>
	/// Shown instead of loading the next scene when no saved user data exists.
	/// </summary>
	public NpcSelectPop NpcSelectPop;

	/// <summary>
	/// Only set by the search in `getInstance`; `Awake` does not assign it.
	/// </summary>
	private static IntroManager mInstance = null;

	/// <summary>
	/// Gate for `OpenMainScene`. `FadeIntro` sets it once the title is shown, and the first
	/// accepted press clears it, so repeated taps are ignored.
	/// </summary>
	bool btnFlag = false;

	public AudioClip IntroBgm;
	public AudioClip OpeningBgm;
	public AudioClip SkipEfm;
	public AudioClip StartEfm;
	public AudioClip ClickEfm;
	public ParticleSystem Smoke;
	public ParticleSystem Light;
	public ParticleSystem LightSword;

	public GameObject OpeningBorder;
	public GameObject BgBorder;
	public GameObject Title;
	public GameObject Etc;

	public Image[] OpeningImage;
	public Text[] OpeningText;

	public Image Title1;	// 적색원
	public Image Title2;	// 흑색원
	public Image Title3;	// 검은닌자
	
	
	public Image Backgroud;
	public Image Sword1;
	public Image Sword2;
	public Image Sword3;
	public Image Sword4;	// 표창제외
	public Image LoadingIcon;
	public Image LoadingText;
	
	public Text Co;
	public Text StartText;
	public Text SkipBtn;
	
	public AudioSource Bgm;
	public AudioSource Efm;

	Coroutine FadeTextRoutine;
	Coroutine FadeImage1Routine;
	Coroutine FadeImage2Routine;
	Coroutine FadeImage3Routine;
	Coroutine OpeningRoutine;

	/// <summary>
	/// Keeps `RotationImage` sweeping. `OpeningLast` clears it after the background has faded in.
	/// </summary>
	bool RotationRoutine;

	/// <summary>
	/// Set once by `Skip`, so later calls to `Skip` do nothing. `OpeningAction` checks it after its
	/// waits and then waits a further 10 seconds.
	/// </summary>
	bool OpeningStop = false;
	/// <summary>
	/// Index of the opening panel now showing, from 0 to 4. `OpeningAction` sets it and `Skip`
	/// reads it to decide what to fade out.
	/// </summary>
	int OpeningStep = 0;
	

	/// <summary>
	/// Keeps the start-text blink loop in `FadeIntro` alive. `OpenMainScene` clears it.
	/// </summary>
	bool tiktok = true;

	/// <summary>
	/// The latest Y angle written by `RotationImage`, reset to 0 when that routine ends. It is
	/// public static, so other code can read it without an instance.
	/// </summary>
	public static float LoadingRotation = 0;
	
	/// <summary>
	/// Searches the scene only while the field is null or destroyed, and returns null if no
	/// IntroManager is present.
	/// </summary>
	public static IntroManager getInstance() {
		if(mInstance == null) {
			// 맨 처음 호출하였을 때는 mInstance에 아무 값이 없기 때문에 
			// 하이리어키(게임 오브젝트 목록)에서 IntroManager타입의 오브젝트를 찾는다.
			if(!mInstance) {        
				mInstance = (IntroManager)FindObjectOfType(typeof( IntroManager));
			}
		}
		
		return mInstance;
	}


	/// <summary>
	/// Stops the blink and fades the music out over 2 s. A null user object means nothing was saved
	/// yet, so the start text is hidden and the character popup opens instead of the scene change.
	/// </summary>
	public void OpenMainScene(){
		if(btnFlag==false){
			return;
		}
		btnFlag = false;
		tiktok = false;

		StartCoroutine(AudioFadeOut(Bgm,2.0f));

		UserData userData = (UserData)PrefUtility.getPrefObj(PrefData.EDATA_USER_DATA);
		if(userData == null) {
            StartText.gameObject.SetActive(false);
            NpcSelectPop.PopupShow();
		}else{
			PlayStartSound();
			FadeBackgroundAction();
		}
	}

	/// <summary>
	/// Sound effects play only when the `EDATA_EFM_YN_DATA` pref reads false; the other two play
	/// methods use the same check.
	/// </summary>
	public void PlayClickSound02(){
		if(!PrefUtility.getPrefBool (PrefData.EDATA_EFM_YN_DATA)) {
			Efm.clip = SkipEfm;
			Efm.Play();
		}
	}

	public void PlayStartSound(){
		if(!PrefUtility.getPrefBool (PrefData.EDATA_EFM_YN_DATA)) {
			Efm.clip = StartEfm;
			Efm.Play();
		}
	}
	public void PlayClickSound(){
		if(!PrefUtility.getPrefBool (PrefData.EDATA_EFM_YN_DATA)) {
			Efm.clip = ClickEfm;
			Efm.Play();
		}
	}

	public void FadeBackgroundAction(){
		StartCoroutine(FadeBackground());
	}
	
	/// <summary>
	/// Forces a garbage collection when this object is destroyed, for example when `LoadScene`
	/// replaces the scene.
	/// </summary>
	void OnDestroy() {
		System.GC.Collect();
	}

	/// <summary>
	/// Runs before `Start`, so every element that a coroutine later fades in already starts at
	/// alpha 0. Time scale is reset to 1, the screen is kept awake, and the game keeps running in
	/// the background.
	/// </summary>
	void Awake() {
		Time.timeScale = 1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.runInBackground = true;

		Title1.color = new Color (1, 1, 1, 0);
		Title2.color = new Color (1, 1, 1, 0);
		Title3.color = new Color (1, 1, 1, 0);
		LoadingIcon.color = new Color (1, 1, 1, 0);
		LoadingText.color = new Color (1, 1, 1, 0);
		StartText.color = new Color (StartText.color.r, StartText.color.g, StartText.color.b, 0);
		Co.color = new Color (Co.color.r, Co.color.g, Co.color.b, 0);
		SkipBtn.color = new Color (SkipBtn.color.r, SkipBtn.color.g, SkipBtn.color.b, 0);


		// False until `OpeningLast` stores true, so only the first launch, or one where the
		// opening was never finished or skipped, takes the opening branch.
		bool openingFlag = PrefUtility.getPrefBool(PrefData.EDATA_OPENING_DATA);

		if(!openingFlag) {
			for(int i=0; i<OpeningImage.Length; i++)
			{
				OpeningImage[i].color = new Color (1, 1, 1, 0);
			}
			for(int i=0; i<OpeningText.Length; i++)
			{
				OpeningText[i].color = new Color (1, 1, 1, 0);
			}
			
			Backgroud.color = new Color (Backgroud.color.r, Backgroud.color.g, Backgroud.color.b, 0);

			Bgm.clip = OpeningBgm;
			Bgm.volume = 0.8f;
			// Music likewise plays only while the `EDATA_BGM_YN_DATA` pref reads false.
			if(!PrefUtility.getPrefBool(PrefData.EDATA_BGM_YN_DATA)){
				Bgm.Play();
			}

			OpeningBorder.SetActive(true);
			BgBorder.SetActive(false);
			Title.SetActive(false);
			Etc.SetActive(false);

		} else {

			Bgm.clip = IntroBgm;
			Bgm.volume = 0.8f;
			if(!PrefUtility.getPrefBool(PrefData.EDATA_BGM_YN_DATA)){
				Bgm.Play();
			}

			OpeningBorder.SetActive(false);
			BgBorder.SetActive(true);
			Title.SetActive(true);
			Etc.SetActive(true);
			Smoke.Play();
		}
	}

	/// <summary>
	/// Configures Play Games to request an ID token, email and a server auth code, makes it the
	/// active `Social` platform, and starts sign-in. The sign-in result is ignored, and any
	/// exception is swallowed, so the intro continues either way.
	/// </summary>
	void InitGoogleGames()
	{
        // PlayGames 초기화 
        try
        {
		GooglePlayGames.BasicApi.PlayGamesClientConfiguration config =
			new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder()
				.RequestIdToken()
				.RequestEmail()
			        .RequestServerAuthCode(/*forceRefresh=*/false)
				.Build();

		GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);

		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;
		GooglePlayGames.PlayGamesPlatform.Activate();
		
		Social.localUser.Authenticate((bool success) => {
		});

        }catch (System.Exception){

        }


	}

	/// <summary>
	/// Play Games setup comes first; then the same opening pref that `Awake` used decides which
	/// sequence starts.
	/// </summary>
	void Start() {
		InitGoogleGames();
		bool openingFlag = PrefUtility.getPrefBool(PrefData.EDATA_OPENING_DATA);
		
		if(!openingFlag) {
			InitOpening();
		} else {
			InitIntro();
		}
	}
	
	/// <summary>
	/// `FadeIntro` runs with its default `title=true`, so it fades the title images itself.
	/// `LightRoutine` replays the light effect every 8 s.
	/// </summary>
	void InitIntro() {
		StartCoroutine(FadeIntro());
		
		StartCoroutine(LightRoutine());
	}
	
	void InitOpening() {
		// The handle is kept so that `Skip` can stop the timeline.
		OpeningRoutine = StartCoroutine(OpeningAction());
	}
	

	/// <summary>
	/// Only the first call does anything besides playing the click sound. It stops the timeline and
	/// any in-flight fades, then fades out whatever the current step shows. For example, at step 3
	/// that is text 3 and images 2 to 4. Finally it runs `OpeningLast`, the same ending the
	/// timeline reaches on its own.
	/// </summary>
	public void Skip() {
		PlayClickSound02();
		if(!OpeningStop) {
			OpeningStop = true;
			
			SkipBtn.gameObject.SetActive(false);
			
			if(OpeningRoutine!=null)StopCoroutine(OpeningRoutine);
			StartCoroutine(AudioFadeOut(Bgm,3.0f));
			if(FadeTextRoutine!=null)StopCoroutine(FadeTextRoutine);
			if(FadeImage1Routine!=null)StopCoroutine(FadeImage1Routine);
			if(FadeImage2Routine!=null)StopCoroutine(FadeImage2Routine);
			if(FadeImage3Routine!=null)StopCoroutine(FadeImage3Routine);
			
			if(OpeningStep == 0) {
				StartCoroutine(FadeOutText(OpeningText[0]));
				StartCoroutine(FadeOutImage(OpeningImage[0]));
			}
			else if(OpeningStep == 1) {
				StartCoroutine(FadeOutText(OpeningText[1]));
				StartCoroutine(FadeOutImage(OpeningImage[1]));
			}
			else if(OpeningStep == 2) {
				// Step 2 shows text only, so no image is faded here.
				StartCoroutine(FadeOutText(OpeningText[2]));
			}
			else if(OpeningStep == 3) {
				StartCoroutine(FadeOutText(OpeningText[3]));
				StartCoroutine(FadeOutImage(OpeningImage[2]));
				StartCoroutine(FadeOutImage(OpeningImage[3]));
				StartCoroutine(FadeOutImage(OpeningImage[4]));
			}
			else if(OpeningStep == 4) {
				StartCoroutine(FadeOutText(OpeningText[4]));
				StartCoroutine(FadeOutImage(OpeningImage[5]));
			}
			
			StartCoroutine(OpeningLast());
		}
	}
	
	// 검정원 회전
	IEnumerator RotationImage(Image image) {
		// The y value that is compared, and used as the loop start, is the quaternion component,
		// not an angle in degrees. Each for loop moves the Y angle by 100 degrees per second, so a
		// sweep from 0 to 180 takes about 1.8 s. `RotationRoutine` is only checked between sweeps,
		// so a stop takes effect at the end of the current sweep.
		RotationRoutine = true;
		
		RectTransform trans = image.GetComponent<RectTransform>();
		trans.localRotation = Quaternion.Euler(0, 0, 0);
		while (RotationRoutine) {
			if(trans.rotation.y >= 0) {
				for(float i = trans.localRotation.y; i <= 180; i += 100 * Time.deltaTime)
				{
					trans.localRotation = Quaternion.Euler(0, i, 0);
					LoadingRotation = i;
					yield return null;
				}
			} else {
				for(float i = trans.localRotation.y; i >= 0; i -= 100 * Time.deltaTime)
				{
					trans.localRotation = Quaternion.Euler(0, i, 0);
					LoadingRotation = i;
					yield return null;
				}
			}
		}
		trans.localRotation = Quaternion.Euler(0, 0, 0);
		LoadingRotation = 0;
	}
	
	IEnumerator OpeningLast() {
		// Storing true here makes later launches skip the opening.
		PrefUtility.setPrefObj(PrefData.EDATA_OPENING_DATA,true);
		
		StartCoroutine(FadeInImage(LoadingIcon));
		StartCoroutine(FadeInImage(LoadingText));
		
		StartCoroutine(RotationImage(LoadingIcon));
		
		// The loading spinner shows for 3 s before the title appears.
		yield return new WaitForSeconds(3.0f);
		
		// Passing true keeps these objects active after they fade out, because `FadeBackground`
		// fades the same icon and text in again later.
		StartCoroutine(FadeOutImage(LoadingIcon, true));
		StartCoroutine(FadeOutImage(LoadingText, true));
		
		OpeningBorder.SetActive(false);
		Title.SetActive(true);
		Bgm.clip = IntroBgm;
		StartCoroutine(AudioFadeIn(Bgm,2.0f));
		
		// Alpha rises by `Time.deltaTime` each frame, so the fade takes about 1 s.
		for(float i = 0; i <= 1; i += Time.deltaTime)
		{
			Title1.color = new Color (1, 1, 1, i);
			Title2.color = new Color (1, 1, 1, i);
			Title3.color = new Color (1, 1, 1, i);
			yield return null;
		}
		
		BgBorder.SetActive(true);
		
		StartCoroutine(FadeInImage(Backgroud));
		
		yield return new WaitForSeconds(1.0f);
		
		RotationRoutine = false;
		
		Etc.SetActive(true);
		Smoke.Play();
		
		// With `false`, `FadeIntro` skips the title fade already done above and goes straight to
		// arming the start button.
		StartCoroutine(FadeIntro(false));
		
		StartCoroutine(LightRoutine());
	}

	/// <summary>
	/// Timeline of the first-run opening. Tracing the first panel: text 0 fades in at 1 s and image
	/// 0 at 2 s; both fade out at 6 s, when the skip button appears; step 1 begins at 8 s. Each
	/// step is set in `OpeningStep` before its content starts, so `Skip` always fades out the panel
	/// currently on screen.
	/// </summary>
	IEnumerator OpeningAction() {
		yield return new WaitForSeconds(1.0f);
		
		OpeningStep = 0;
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeInText(OpeningText[0]));
		yield return new WaitForSeconds(1.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeImage1Routine = StartCoroutine(FadeInImage(OpeningImage[0]));
		yield return new WaitForSeconds(4.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeOutText(OpeningText[0]));
		FadeImage1Routine = StartCoroutine(FadeOutImage(OpeningImage[0]));
		
		SkipBtn.gameObject.SetActive(true);
		StartCoroutine(FadeInText(SkipBtn));
		
		yield return new WaitForSeconds(2.0f);
		OpeningStep = 1;
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeInText(OpeningText[1]));
		yield return new WaitForSeconds(1.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeImage1Routine = StartCoroutine(FadeInImage(OpeningImage[1]));
		yield return new WaitForSeconds(4.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeOutText(OpeningText[1]));
		FadeImage1Routine = StartCoroutine(FadeOutImage(OpeningImage[1]));
		
		yield return new WaitForSeconds(2.0f);
		OpeningStep = 2;
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeInText(OpeningText[2]));
		yield return new WaitForSeconds(3.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeOutText(OpeningText[2]));
		
		yield return new WaitForSeconds(2.0f);
		OpeningStep = 3;
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeInText(OpeningText[3]));
		yield return new WaitForSeconds(1.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeImage1Routine = StartCoroutine(FadeInImage(OpeningImage[2]));
		yield return new WaitForSeconds(1.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeImage2Routine = StartCoroutine(FadeInImage(OpeningImage[3]));
		yield return new WaitForSeconds(1.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeImage3Routine = StartCoroutine(FadeInImage(OpeningImage[4]));
		yield return new WaitForSeconds(4.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeOutText(OpeningText[3]));
		FadeImage1Routine = StartCoroutine(FadeOutImage(OpeningImage[2]));
		FadeImage2Routine = StartCoroutine(FadeOutImage(OpeningImage[3]));
		FadeImage3Routine = StartCoroutine(FadeOutImage(OpeningImage[4]));

		yield return new WaitForSeconds(2.0f);
		OpeningStep = 4;
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeInText(OpeningText[4]));
		yield return new WaitForSeconds(1.0f);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeImage1Routine = StartCoroutine(FadeInImage(OpeningImage[5]));
		
		// The music fade and the wait are both 5 s, so the music ends as the last image finishes
		// showing.
		StartCoroutine(AudioFadeOut(Bgm,5f));
		yield return new WaitForSeconds(5.0f);
		
		StartCoroutine(FadeOutText(SkipBtn));
		SkipBtn.gameObject.SetActive(false);
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		
		FadeTextRoutine = StartCoroutine(FadeOutText(OpeningText[4]));
		FadeImage1Routine = StartCoroutine(FadeOutImage(OpeningImage[5]));
		if(OpeningStop) {
			yield return new WaitForSeconds(10.0f);
		}
		// The natural end of the timeline; `Skip` reaches this same call early.
		StartCoroutine(OpeningLast());
	}
	
	/// <summary>
	/// Starts from the image's current alpha, so a half-faded image continues from where it is,
	/// rising at 1 per second. There is no final clamp, so the last alpha set can be slightly below
	/// 1.
	/// </summary>
	IEnumerator FadeInImage(Image image) {
		for(float i = image.color.a; i <= 1; i += Time.deltaTime)
		{
			image.color = new Color (image.color.r, image.color.g, image.color.b, i);
			yield return null;
		}
	}
	
	IEnumerator FadeInText(Text text) {
		for(float i = text.color.a; i <= 1; i += Time.deltaTime)
		{
			text.color = new Color (text.color.r, text.color.g, text.color.b, i);
			yield return null;
		}
	}
	
	/// <summary>
	/// After the loop, alpha is forced to exactly 0. The `visibile` argument then decides whether
	/// the object stays active: by default it is deactivated.
	/// </summary>
	IEnumerator FadeOutImage(Image image, bool visibile = false) {
		for(float i = image.color.a; i >= 0; i -= Time.deltaTime)
		{
			image.color = new Color (image.color.r, image.color.g, image.color.b, i);
			yield return null;
		}
		
		image.color = new Color (image.color.r, image.color.g, image.color.b, 0);
		image.gameObject.SetActive(visibile);
	}
	
	/// <summary>
	/// Unlike the image version, this one sets no final alpha; it just deactivates the object.
	/// </summary>
	IEnumerator FadeOutText(Text text) {
		for(float i = text.color.a; i >= 0; i -= Time.deltaTime)
		{
			text.color = new Color (text.color.r, text.color.g, text.color.b, i);
			yield return null;
		}
		text.gameObject.SetActive(false);
	}


	/// <summary>
	/// Raises the volume by 0.1 × deltaTime / FadeTime each frame until it passes 0.8. With
	/// FadeTime 2, that is 0.05 per second. The volume is raised even when the music pref blocked
	/// `Play`.
	/// </summary>
	IEnumerator AudioFadeIn(AudioSource audioSource, float FadeTime) {

		float startVolume = 0.1f;
		if(!PrefUtility.getPrefBool(PrefData.EDATA_BGM_YN_DATA)){
			audioSource.Play();
		}
		while (audioSource.volume <= 0.8f) {
			audioSource.volume += startVolume * Time.deltaTime / FadeTime;
			yield return null;
		}
	}
	
	/// <summary>
	/// A linear fade from the volume at call time down to 0 over FadeTime. For example, 0.8 over 2
	/// s drops 0.4 per second. The volume is then restored, so the next `Play` starts at the
	/// original level.
	/// </summary>
	IEnumerator AudioFadeOut(AudioSource audioSource, float FadeTime) {
		float startVolume = audioSource.volume;
		
		while (audioSource.volume > 0) {
			audioSource.volume -= startVolume * Time.deltaTime / FadeTime;
			yield return null;
		}
		
		if(audioSource.isPlaying) {
			audioSource.Stop();
		}
		
		audioSource.volume = startVolume;
	}
	
	/// <summary>
	/// Loops forever, ending only when the coroutine is stopped or this object is destroyed.
	/// </summary>
	IEnumerator LightRoutine() {
		while (true) {
			Light.Play();
			yield return new WaitForSeconds(8.0f);
		}
	}
	
	/// <summary>
	/// Runs when a saved player presses start. It stops the effects, waits 1 s, hides the swords
	/// and shows the loading spinner, fades the background and credits out over about 1 s, and
	/// loads MainScene 2 s later.
	/// </summary>
	IEnumerator FadeBackground() {
		StopCoroutine(LightRoutine());
		Smoke.Stop();
		if(Light.isPlaying){
			Light.Stop();
		}
		LightSword.Stop();
		
		yield return new WaitForSeconds(1.0f);
		
		// If the blink has left the start text at alpha 0, the fade below leaves it untouched.
		bool startVisible = false;
		if(StartText.color.a == 0) {
			startVisible = true;
		}
		
		Sword1.gameObject.SetActive(false);
		Sword2.gameObject.SetActive(false);
		Sword3.gameObject.SetActive(false);
		Sword4.gameObject.SetActive(false);
		
		StartCoroutine(FadeInImage(LoadingIcon));
		StartCoroutine(FadeInImage(LoadingText));
		StartCoroutine(RotationImage(LoadingIcon));
		
		for(float i = 1; i >= 0; i -= Time.deltaTime)
		{
			
			Backgroud.color = new Color (1, 1, 1, i);
			
			Co.color = new Color (Co.color.r, Co.color.g, Co.color.b, i);
			
			if(!startVisible && StartText.gameObject.activeSelf) {
				StartText.color = new Color (StartText.color.r, StartText.color.g, StartText.color.b, i);
			}
			yield return null;
		}
		
		Light.gameObject.SetActive(false);
		LightSword.gameObject.SetActive(false);
		StartText.gameObject.SetActive(false);
		Co.gameObject.SetActive(false);
		
		yield return new WaitForSeconds(2.0f);
		SceneManager.LoadScene("MainScene");
	}

	
	/// <summary>
	/// With `title` true, the titles fade in after a 1 s delay. `btnFlag` is set before the start
	/// text fades in, so a press is accepted during that fade. The blink loop then toggles the text
	/// every 0.7 s. Only an alpha of exactly 1 counts as shown, so a fade that ended just below 1
	/// gets set to 1 first.
	/// </summary>
	IEnumerator FadeIntro(bool title=true) {
		if(title) {
			yield return new WaitForSeconds(1.0f);
			for(float i = 0; i <= 1; i += Time.deltaTime)
			{
				Title1.color = new Color (1, 1, 1, i);
				Title2.color = new Color (1, 1, 1, i);
				Title3.color = new Color (1, 1, 1, i);
				yield return null;
			}
			yield return new WaitForSeconds(0.2f);
		}
		btnFlag = true;
		for(float i = 0; i <= 1; i += Time.deltaTime)
		{
			StartText.color = new Color (StartText.color.r, StartText.color.g, StartText.color.b, i);
			Co.color = new Color (Co.color.r, Co.color.g, Co.color.b, i);
			yield return null;
		}
		
		while(tiktok) {
			if(StartText.color.a == 1){
				StartText.color = new Color (StartText.color.r, StartText.color.g, StartText.color.b, 0);
			}else{
				StartText.color = new Color (StartText.color.r, StartText.color.g, StartText.color.b, 1);
			}
			yield return new WaitForSeconds(0.7f);
		}
	}
}
