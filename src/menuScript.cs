/*
 * Runs all of the game's in-world menus: the main menu, pause menu, options submenus, unlocks
 * display, character select and death screen. They are built from 3D objects, and the one under
 * the pointer is found by raycasting and matching its collider name. Each frame while a menu is
 * up, Update freezes game time, switches on only the active screen's objects, resets hover scales
 * and reacts to clicks; with no menu up, it restores time and disables the menu camera. Settings
 * are kept in PlayerPrefs, and for the sliders the stored value is the handle's local x.
 * loadOptions applies those settings to the player, camera and audio, and saveOptions writes them
 * back. selectCharacter rebuilds the level through cleanAndLoad and then configures the fresh
 * player, while the die coroutine runs the timed death sequence that either revives the player or
 * leaves the death menu open.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Looks up scene objects by name every time it uses them rather than caching them: "Achievements"
/// with achievementData and "Music Player" with an AudioSource always, and, outside the main menu,
/// "Player" (controls, health) and "MainCamera" (post effects, changeMasterVolume, Camera).
/// </summary>
public class menuScript : MonoBehaviour {
	/// <summary>
	/// Set by the main-menu buttons: "Classic" sets 0, "Hardcore" sets 1 and "Infinite" sets 2; the
	/// shown code only writes it.
	/// </summary>
	public int mode=0;
	
	public GameObject death;
	
	/// <summary>
	/// Screen flags. Update checks deadMenu first, then controls, graphics, sound, options and
	/// unlocks, then the main menu, and falls back to the pause buttons. Only the first true flag
	/// decides which screen is drawn, while characterSelect adds its widgets on top.
	/// </summary>
	public bool mainMenu=true;
	/// <summary>
	/// Time scale applied whenever no menu is open and when a mode is picked; die sets it back to 1
	/// at the end of the death pause.
	/// </summary>
	public float realTime=1;
	/// <summary>
	/// When true, menus are aimed with the cursor transform instead of the mouse, the system cursor
	/// stays locked and cleanAndLoad spawns oculusPlayer.
	/// </summary>
	private bool oculusEnabled=false;
	public bool deadMenu=false;
	public bool optionsMenu=false;
	public bool controlsMenu=false;
	public bool graphicsMenu=false;
	public bool soundMenu=false;
	public bool unlocksMenu=false;
	
	public TextMesh fovData;
	
	/// <summary>
	/// Which handle is being dragged: 0 none, 1 music, 2 SFX, 3 mouse sensitivity, 4 FOV. It is set
	/// on mouse-down over a handle and drops back to 0 in the first frame the left button is no
	/// longer held.
	/// </summary>
	private int slider=0;
	
	/// <summary>
	/// Character-select index from 0 to 6. selectCharacter maps 0 Bouncer, 1 Tank, 2 Gorton, 3
	/// Dynomite, 4 Bowie, 5 Gilead, 6 Mystery, and the slider shows index n at local x (n-3)*8+2.
	/// </summary>
	private int character=3;
	
	public Transform characterSelectSplash;
	public Transform characterSlider;
	
	
	public Transform resume;
	public Transform main;
	public Transform options;
	public Transform unlocks;
	public Transform mainOptions;
	public Transform quit;
	public Transform dquit;
	public Transform restart;
	
	public Transform controls;
	public Transform graphics;
	public Transform sound;
	public Transform back;
	public Transform acgBack;
	
	public Transform sfx;
	public Transform music;
	
	public Transform sensitivity;
	public Transform invert;
	public Transform fov;
	
	public Transform mainPlay;
	public Transform mainHard;
	public Transform noHard;
	public Transform mainInf;
	public Transform noInf;
	public Transform mainQuit;
	public Transform mainUnlock;
	
	public Transform select;
	public Transform random;
	public Transform right;
	public Transform left;
	public Transform unlocksBack;
	
	/// <summary>
	/// Checkbox transforms and their on/off states share indices: 0 bloom and contrast, 1
	/// anti-aliasing, 2 shadows, 3 vsync, 4 screen shake, 5 Oculus. loadOptions writes indices 0 to
	/// 5 of graphicsOptions, which Start sizes from graphicsOn, so graphicsOn needs at least six
	/// entries or loading throws.
	/// </summary>
	public Transform[] graphicsOn;
	private bool[] graphicsOptions;
	
	private bool invertMouse=false;
	public Material Nchecked;
	public Material Ychecked;
	
	public Transform anchor;
	public Transform dead;
	public Transform soundFrame;
	public Transform graphicsFrame;
	public Transform unlocksFrame;
	public Transform controlsFrame;
	
	public Transform mainSplash;
	
	/// <summary>
	/// Base scales captured in Start. Every menu frame Update resets each button to these and then
	/// enlarges only the hovered one by 1.25, so hovering never compounds from frame to frame.
	/// </summary>
	private Vector3 resumeOriginal;
	private Vector3 mainOriginal;
	private Vector3 optionsOriginal;
	private Vector3 unlocksOriginal;
	private Vector3 mainOptionsOriginal;
	private Vector3 quitOriginal;
	private Vector3 dquitOriginal;
	private Vector3 restartOriginal;
	
	private Vector3 controlsOriginal;
	private Vector3 graphicsOriginal;
	private Vector3 soundOriginal;
	private Vector3 backOriginal;
	private Vector3 acgBackOriginal;
	private Vector3 unlocksBackOriginal;
	
	private Vector3 sfxOriginal;
	private Vector3 musicOriginal;
	
	/// <summary>
	/// The checkbox base scale is fixed in Start rather than read from the objects, so every entry
	/// of graphicsOn is reset to the same size.
	/// </summary>
	private Vector3 checksOriginal;
	
	private Vector3 sensitivityOriginal;
	private Vector3 invertOriginal;
	private Vector3 fovOriginal;
	
	private Vector3 mainPlayOriginal;
	private Vector3 mainQuitOriginal;
	
	private Vector3 selectOriginal;
	private Vector3 randomOriginal;
	private Vector3 rightoriginal;
	private Vector3 leftOriginal;
	
	public bool characterSelect=false;
	
	public LayerMask mask;
	public Transform cursor;
	/// <summary>
	/// Gamepad debounce: one character step per stick push, re-armed only once the axis is back
	/// within 0.25 of center.
	/// </summary>
	private bool canFlick=false;
	private float deltatime;		//timer for updating positions/fps relalated stuff
	/// <summary>
	/// Real-time stamps used to build deltatime while Time.timeScale is 0, when the scaled frame
	/// delta would be zero.
	/// </summary>
	private float currentFrame;
	private float lastFrame;
	
	/// <summary>
	/// After a menu closes, the player's controls component stays disabled until paralyzedTimer
	/// runs out (0.1 s of scaled time). This keeps the click or button press that closed the menu
	/// from also acting in gameplay.
	/// </summary>
	private bool paralyzed=false;
	private float paralyzedTimer;
	
	/// <summary>
	/// Set by the Random button. Update then waits for the slider to reach the rolled character and
	/// calls selectCharacter itself.
	/// </summary>
	private bool randomizedChar=false;
	
	public GameObject levelPrefab;
	public GameObject playerPrefab;
	public GameObject oculusPlayer;
	
	/// <summary>
	/// Receives a full-screen capture in die; it is resized to the current screen size before each
	/// read.
	/// </summary>
	public Texture2D screenshot;
	
	private float dieTimer;
	/// <summary>
	/// Real-time deadline for the death pause; die yields each frame until realtimeSinceStartup
	/// passes it.
	/// </summary>
	private float pauseEndTime;
	/// <summary>
	/// True between the first frame of a death sequence and its end, so further die calls during
	/// the pause skip the one-time setup.
	/// </summary>
	private bool startedDying=false;
	private GameObject deadRoom;
	
	/// <summary>
	/// Starts true, so the first Update runs the menu branch and freezes time until a mode or
	/// character is picked.
	/// </summary>
	public bool paused=true;
	
	/// <summary>
	/// Currency for the Mystery character. selectCharacter refuses index 6 when tokens is zero or
	/// less and subtracts one when it is accepted. The value is persisted under "tokens" with a
	/// default of 10.
	/// </summary>
	public int tokens=10;
	public TextMesh tokenMesh;
	
	/// <summary>
	/// Floating preview shown in the unlocks menu. It follows the ray hit point, and its first
	/// child's texture is swapped to match the hovered entry.
	/// </summary>
	public Transform unlockHover;
	
	/// <summary>
	/// Achievement flags. They gate characters, weapons and modes in the menus and are also set
	/// here when a weapon is handed out.
	/// </summary>
	private achievementData cheevos;
	
	/// <summary>
	/// Weapon previews on the character-select screen, each shown only when its achievement flag
	/// (gilead, bowie, bouncer) is set.
	/// </summary>
	public Transform laserRifle;
	public Transform hanzPistol;
	public Transform converter;
	
	/// <summary>
	/// Hover textures for the unlocks menu. Each is picked when the ray hits a collider with the
	/// matching display name.
	/// </summary>
	public Texture goodStartTex;
	public Texture pacifistTex;
	public Texture bottomFeederTex;
	public Texture untouchableTex;
	public Texture nightVisionTex;
	public Texture sureFootingTex;
	public Texture unsureFootingTex;
	public Texture hehHehHehTex;
	public Texture moneybagsTex;
	public Texture paddedTex;
	public Texture opTex;
	public Texture gottaGoFastTex;
	public Texture tyrusTex;
	public Texture addictedTex;
	public Texture notWorthTheTroubleTex;
	public Texture chosenOneTex;
	public Texture bigManOnCampusTex;
	public Texture genocidalTex;
	public Texture childAbuseTex;
	public Texture progressTex;
	public Texture welcomeToNaziHellTex;
	public Texture naziKillerTex;
	public Texture victoryTex;
	public Texture theresMoreTex;
	public Texture trueVictoryTex;
	public Texture tankTex;
	public Texture gileadTex;
	public Texture bouncerTex;
	public Texture gortonTex;
	public Texture bowieTex;
	public Texture dynomiteTex;
	public Texture pickyEaterTex;
	public Texture jackOfAllTradesTex;
	public Texture seriousPlayerTex;
	public Texture completionistTex;
	public Texture heavyHitterTex;
	public Texture frugalTex;
	public Texture whoYaGonnaCallTex;
	public Texture whoYaGonnaCallTwiceTex;
	public Texture doubleTapTex;
	public Texture tooEasyTex;
	public Texture monsterHunterTex;
	public Texture findersKeepersTex;
	public Texture oneManArmoryTex;
	public Texture paraNUTTex;
	
	/// <summary>
	/// Renderers of the unlock cubes. doAchievements swaps each one's texture to its Got variant
	/// once the matching flag is set.
	/// </summary>
	public Renderer goodStart;
	public Renderer pacifist;
	public Renderer bottomFeeder;
	public Renderer untouchable;
	public Renderer nightVision;
	public Renderer sureFooting;
	public Renderer unsureFooting;
	public Renderer hehHehHeh;
	public Renderer moneybags;
	public Renderer padded;
	public Renderer op;
	public Renderer gottaGoFast;
	public Renderer tyrus;
	public Renderer addicted;
	public Renderer notWorthTheTrouble;
	public Renderer chosenOne;
	public Renderer bigManOnCampus;
	public Renderer genocidal;
	public Renderer childAbuse;
	public Renderer progress;
	public Renderer welcomeToNaziHell;
	public Renderer naziKiller;
	public Renderer victory;
	public Renderer theresMore;
	public Renderer trueVictory;
	public Renderer tank;
	public Renderer gilead;
	public Renderer bouncer;
	public Renderer gorton;
	public Renderer bowie;
	public Renderer dynomite;
	public Renderer pickyEater;
	public Renderer jackOfAllTrades;
	public Renderer seriousPlayer;
	public Renderer completionist;
	public Renderer heavyHitter;
	public Renderer frugal;
	public Renderer whoYaGonnaCall;
	public Renderer whoYaGonnaCallTwice;
	public Renderer doubleTap;
	public Renderer tooEasy;
	public Renderer monsterHunter;
	public Renderer findersKeepers;
	public Renderer oneManArmory;
	public Renderer paraNUT;
	
	/// <summary>
	/// Textures for unlocked achievements, paired field-for-field with the renderers above.
	/// </summary>
	public Texture goodStartGot;
	public Texture pacifistGot;
	public Texture bottomFeederGot;
	public Texture untouchableGot;
	public Texture nightVisionGot;
	public Texture sureFootingGot;
	public Texture unsureFootingGot;
	public Texture hehHehHehGot;
	public Texture moneybagsGot;
	public Texture paddedGot;
	public Texture opGot;
	public Texture gottaGoFastGot;
	public Texture tyrusGot;
	public Texture addictedGot;
	public Texture notWorthTheTroubleGot;
	public Texture chosenOneGot;
	public Texture bigManOnCampusGot;
	public Texture genocidalGot;
	public Texture childAbuseGot;
	public Texture progressGot;
	public Texture welcomeToNaziHellGot;
	public Texture naziKillerGot;
	public Texture victoryGot;
	public Texture theresMoreGot;
	public Texture trueVictoryGot;
	public Texture tankGot;
	public Texture gileadGot;
	public Texture bouncerGot;
	public Texture gortonGot;
	public Texture bowieGot;
	public Texture dynomiteGot;
	public Texture pickyEaterGot;
	public Texture jackOfAllTradesGot;
	public Texture seriousPlayerGot;
	public Texture completionistGot;
	public Texture heavyHitterGot;
	public Texture frugalGot;
	public Texture whoYaGonnaCallGot;
	public Texture whoYaGonnaCallTwiceGot;
	public Texture doubleTapGot;
	public Texture tooEasyGot;
	public Texture monsterHunterGot;
	public Texture findersKeepersGot;
	public Texture oneManArmoryGot;
	public Texture paraNUTGot;
	
	
	//start()
	//	Loads all options saved from last session, sets originals
	void Start () {
		// Only the scene named "Menu" opens on the main menu; any other scene starts directly in
		// character select.
		if(Application.loadedLevelName=="Menu"){
			mainMenu=true;
		}
		else{
			mainMenu=false;
			characterSelect=true;
		}
		
		// The integer overload excludes its max, so this picks 0 to 5. The clamps in Update then
		// move the index into the unlocked range before it is shown.
		character=Random.Range(0,6);
		
		//load all options:
		graphicsOptions=new bool[graphicsOn.Length];
		cheevos=GameObject.Find("Achievements").GetComponent<achievementData>();
		loadOptions();
		
		//turn on/off the appropriate checkmarks
		for(int i=0;i<graphicsOn.Length;i++){
			if(graphicsOptions[i]){
				graphicsOn[i].renderer.material=Ychecked;
			}
			else{
				graphicsOn[i].renderer.material=Nchecked;
			}
		}
			
		//set all the original scales		
		resumeOriginal=resume.localScale;
		mainOriginal=main.localScale;
		optionsOriginal=options.localScale;
		unlocksOriginal=unlocks.localScale;
		mainOptionsOriginal=mainOptions.localScale;
		quitOriginal=quit.localScale;
		dquitOriginal=dquit.localScale;
		restartOriginal=restart.localScale;
		
		controlsOriginal=controls.localScale;
		graphicsOriginal=graphics.localScale;
		soundOriginal=sound.localScale;
		backOriginal=back.localScale;
		unlocksBackOriginal=unlocksBack.localScale;
		
		sfxOriginal=sfx.localScale;
		musicOriginal=music.localScale;
		acgBackOriginal=acgBack.localScale;
		
		checksOriginal=new Vector3(0.032f,1,0.032f);
		
		sensitivityOriginal=sensitivity.localScale;
		fovOriginal=fov.localScale;
		invertOriginal=invert.localScale;
		
		mainPlayOriginal=mainPlay.localScale;
		mainQuitOriginal=mainQuit.localScale;
		
		selectOriginal=select.localScale;
		randomOriginal=random.localScale;
		rightoriginal=right.localScale;
		leftOriginal=left.localScale;
	}
	
	//loadOptions()
	//	Loads player preferences
	public void loadOptions(){
		//load all the options
		tokens=PlayerPrefs.GetInt("tokens",10);
		// Slider handles keep their value as local x in the range -2 to 2, while y and z fix the
		// handle's row on its panel. A missing key puts sensitivity at -1.
		sensitivity.localPosition=new Vector3(PlayerPrefs.GetFloat("Mouse Sensitivity",-1),-0.1200008f,0.425f);
		if(!mainMenu) {
			// Sensitivity is (x+2)^2*10: the default x=-1 gives 10, x=0 gives 40, x=2 gives 160
			// and x=-2 gives 0. It is not applied on the main menu.
			GameObject.Find("Player").GetComponent<controls>().sensitivityX=((sensitivity.localPosition.x+2)*(sensitivity.localPosition.x+2))*10;
			GameObject.Find("Player").GetComponent<controls>().sensitivityY=((sensitivity.localPosition.x+2)*(sensitivity.localPosition.x+2))*10;
		}
			
		// The setting is stored as 0 or 1; any other value leaves invertMouse and the checkbox
		// material unchanged.
		int savedToggle=PlayerPrefs.GetInt("Invert Mouse",0);
		//PlayerPrefs saves bools as int for some reason, this is the workaround
		if(savedToggle==0){
			invertMouse=false;
			invert.renderer.material=Nchecked;
		}
		else if(savedToggle==1){
			invertMouse=true;
			invert.renderer.material=Ychecked;
		}
		// Inverting is done by negating the vertical sensitivity, for example -10 at the default
		// handle position.
		if(invertMouse && !mainMenu){
			GameObject.Find("Player").GetComponent<controls>().sensitivityY=-((sensitivity.localPosition.x+2)*(sensitivity.localPosition.x+2))*10;
		}
		
		// Missing keys default to on for bloom, anti-aliasing, shadows and screen shake, and off
		// for vsync and Oculus.
		savedToggle=PlayerPrefs.GetInt("Bloom/Contrast Enhance",1);
		if(savedToggle==0){	//Bloom/Contrast enhance
			graphicsOptions[0]=false;
			if(!mainMenu) {
				GameObject.Find("MainCamera").GetComponent<Bloom>().enabled=false;
				GameObject.Find("MainCamera").GetComponent<ContrastEnhance>().enabled=false;
			}
			
		}
		else if(savedToggle==1){
			graphicsOptions[0]=true;
			if(!mainMenu) {
				GameObject.Find("MainCamera").GetComponent<Bloom>().enabled=true;
				GameObject.Find("MainCamera").GetComponent<ContrastEnhance>().enabled=true;
			}
		}
		
		savedToggle=PlayerPrefs.GetInt("Anti Aliasing",1);
		if(savedToggle==0){
			graphicsOptions[1]=false;
			if(!mainMenu) GameObject.Find("MainCamera").GetComponent<AntialiasingAsPostEffect>().enabled=false;
		}
		else if(savedToggle==1){
			graphicsOptions[1]=true;
			if(!mainMenu) GameObject.Find("MainCamera").GetComponent<AntialiasingAsPostEffect>().enabled=true;
		}
		
		// Shadows and vsync change the global QualitySettings, which needs no scene object, so
		// they are applied even on the main menu.
		savedToggle=PlayerPrefs.GetInt("Shadows",1);
		if(savedToggle==0){
			graphicsOptions[2]=false;
			QualitySettings.shadowDistance=0;
		}
		else if(savedToggle==1){
			graphicsOptions[2]=true;
			QualitySettings.shadowDistance=32;
		}
		
		savedToggle=PlayerPrefs.GetInt("Vsync",0);
		if(savedToggle==0){
			graphicsOptions[3]=false;
			QualitySettings.vSyncCount=0;
		}
		else if(savedToggle==1){
			graphicsOptions[3]=true;
			QualitySettings.vSyncCount=1;
		}
		
		savedToggle=PlayerPrefs.GetInt("Screen Shake",1);
		if(savedToggle==0){
			graphicsOptions[4]=false;
			if(!mainMenu) GameObject.Find("Player").GetComponent<controls>().shakeScreen=false;
		}
		else if(savedToggle==1){
			graphicsOptions[4]=true;
			if(!mainMenu) GameObject.Find("Player").GetComponent<controls>().shakeScreen=true;
		}
		
		// The Oculus choice is only recorded here; nothing else in loadOptions acts on it.
		savedToggle=PlayerPrefs.GetInt("Oculus",0);
		if(savedToggle==0){
			graphicsOptions[5]=false;
		}
		else if(savedToggle==1){
			graphicsOptions[5]=true;
		}
		
		// Music volume is (x+2)^2/4: x=-1 gives 0.25, x=0 gives 1 and x=-2 gives 0. It is applied
		// on every screen, including the main menu.
		music.localPosition=new Vector3(PlayerPrefs.GetFloat("Music",-1),-0.08769035f,.425f);
		
		GameObject.Find("Music Player").GetComponent<AudioSource>().volume=(((music.localPosition.x+2)*(music.localPosition.x+2))/4);
		
		sfx.localPosition=new Vector3(PlayerPrefs.GetFloat("SFX",-1),-2.60211f,.425f);
		// SFX follows the same curve but goes through changeMasterVolume on the camera, so it only
		// takes effect outside the main menu.
		if(!mainMenu) GameObject.Find("MainCamera").GetComponent<changeMasterVolume>().setVolume(((sfx.localPosition.x+2)*(sfx.localPosition.x+2))/4);
		
		// FOV is (x+3)*30, so the default 0 gives 90 and the range -2 to 2 gives 30 to 150. The
		// label truncates the value, for example x=-0.55 gives 73.5, shown as ": 73".
		fov.localPosition=new Vector3(PlayerPrefs.GetFloat("FOV",0),-2.745272f,0.425f);
		int fovInt=(int)((fov.localPosition.x+3)*30);
		fovData.text=": "+fovInt;
		if(!mainMenu) GameObject.Find("MainCamera").GetComponent<Camera>().fieldOfView=((fov.localPosition.x+3)*30);
	}
	
	//saveOptions()
	//	Saves player prefs
	private void saveOptions(){
		// Mirror of loadOptions with the same keys: bools as 0 or 1 and sliders as the raw handle
		// x. PlayerPrefs.Save writes them out right away.
		PlayerPrefs.SetInt("tokens",tokens);
		PlayerPrefs.SetFloat("Mouse Sensitivity",sensitivity.localPosition.x);
		if(invertMouse){
			PlayerPrefs.SetInt("Invert Mouse",1);
		}
		else{
			PlayerPrefs.SetInt("Invert Mouse",0);
		}
		if(graphicsOptions[0]){
			PlayerPrefs.SetInt("Bloom/Contrast Enhance",1);
		}
		else{
			PlayerPrefs.SetInt("Bloom/Contrast Enhance",0);
		}
		if(graphicsOptions[1]){
			PlayerPrefs.SetInt("Anti Aliasing",1);
		}
		else{
			PlayerPrefs.SetInt("Anti Aliasing",0);
		}
		if(graphicsOptions[2]){
			PlayerPrefs.SetInt("Shadows",1);
		}
		else{
			PlayerPrefs.SetInt("Shadows",0);
		}
		if(graphicsOptions[3]){
			PlayerPrefs.SetInt("Vsync",1);
		}
		else{
			PlayerPrefs.SetInt("Vsync",0);
		}
		if(graphicsOptions[4]){
			PlayerPrefs.SetInt("Screen Shake",1);
		}
		else{
			PlayerPrefs.SetInt("Screen Shake",0);
		}
		if(graphicsOptions[5]){
			PlayerPrefs.SetInt("Oculus",1);
		}
		else{
			PlayerPrefs.SetInt("Oculus",0);
		}
		
		PlayerPrefs.SetFloat("Music",music.localPosition.x);
		PlayerPrefs.SetFloat("SFX",sfx.localPosition.x);
		PlayerPrefs.SetFloat("FOV",fov.localPosition.x);
		
		PlayerPrefs.Save();
	}
	
	//Update()
	//	Big method, handles everything menu-gui related
	void Update () {
		// Uses scaled time, so the countdown stands still while a menu holds timeScale at 0 and
		// only runs out once play resumes.
		if(paralyzed) {
			paralyzedTimer -= Time.deltaTime;
			if(paralyzedTimer < 0) {
				GameObject.Find("Player").GetComponent<controls>().enabled=true;
				paralyzed=false;
			}
		}
	//Sets the menu visability
		if(Input.GetButtonDown("Pause") && !mainMenu && !characterSelect){
			if(!deadMenu && GameObject.Find("Player").GetComponent<health>().currentHealth+GameObject.Find("Player").GetComponent<health>().armor > 0){
				paused=!paused;	//normal pausing, dont pause/unpause if dead
				
				// Each toggle saves achievements and closes every submenu, so reopening always
				// lands on the top pause page.
				cheevos.saveCheevos();
				controlsMenu=false;
				graphicsMenu=false;
				soundMenu=false;
				optionsMenu=false;
				unlocksMenu=false;
			}
			// Runs whenever the press leaves paused false, even if the toggle above was skipped.
			if(!paused) {
				GameObject.Find("Player").GetComponent<controls>().enabled=false;
				paralyzed=true;
				paralyzedTimer=0.1f;
			}
				
			
			saveOptions();		//save options if you leave the menu
		}
		// Character select forces paused every frame, which keeps the menu branch and the frozen
		// time running until a character is chosen.
		if(characterSelect) {
			paused=true;
		}
			
		if(paused || deadMenu || mainMenu){
			
			// Game time may be frozen here, so the slider lerp below is timed from real time
			// instead.
			currentFrame=Time.realtimeSinceStartup;
            deltatime=currentFrame-lastFrame;
            lastFrame=currentFrame;
			
			// Leaves the death screen once the player has health or armor again, as after a revive
			// in die.
			if(deadMenu && GameObject.Find("Player").GetComponent<health>().currentHealth+GameObject.Find("Player").GetComponent<health>().armor > 0){
				deadMenu=false;
			}
			// Only paused freezes time. The death and main menus can be up while timeScale stays
			// as it was.
			if(paused){
				Time.timeScale=0.0f;
			}
			GetComponent<Camera>().enabled=true;
			if(!oculusEnabled) {
				Screen.lockCursor=false;
			}
			else {
				Screen.lockCursor=true;
			}
			
			// Saving on every left-button release persists slider drags and checkbox toggles once
			// they are let go.
			if(Input.GetMouseButtonUp(0)){
				saveOptions();
			}
				
			if(Input.GetMouseButtonUp(0)){
				saveOptions();
			}
			
			// Dragging moves the handle by Mouse X / 5 per frame and clamps it to -2..2; for
			// example a handle at 1.9 with Mouse X 2 reaches 2.3 and is set to 2. The cursor is
			// locked so the mouse can keep moving past the screen edge.
			if(slider==1) {
				music.localPosition+=new Vector3(Input.GetAxis("Mouse X")/5,0,0);
				Screen.lockCursor=true;
				
				if(music.localPosition.x > 2) {
					music.localPosition=new Vector3(2f,-0.08769035f,.425f);
				}
				if(music.localPosition.x < -2) {
					music.localPosition=new Vector3(-2f,-0.08769035f,.425f);
				}
				if(!Input.GetMouseButton(0)) {
					slider=0;
				}
				
				// Volume is re-applied on every drag frame, so the change is heard live.
				GameObject.Find("Music Player").GetComponent<AudioSource>().volume=(((music.localPosition.x+2)*(music.localPosition.x+2))/4);
			}
			else if(slider==2) {
				sfx.localPosition+=new Vector3(Input.GetAxis("Mouse X")/5,0,0);
				Screen.lockCursor=true;
				
				if(sfx.localPosition.x > 2) {
					sfx.localPosition=new Vector3(2f,-2.60211f,.425f);
				}
				if(sfx.localPosition.x < -2) {
					sfx.localPosition=new Vector3(-2f,-2.60211f,.425f);
				}
				if(!Input.GetMouseButton(0)) {
					slider=0;
				}
				if(!mainMenu) {
					GameObject.Find("MainCamera").GetComponent<changeMasterVolume>().setVolume(((sfx.localPosition.x+2)*(sfx.localPosition.x+2))/4);
				}
			}
			else if(slider==3) {
				sensitivity.localPosition+=new Vector3(Input.GetAxis("Mouse X")/5,0,0);
				Screen.lockCursor=true;
				
				if(sensitivity.localPosition.x > 2) {
					sensitivity.localPosition=new Vector3(2f,-0.1200008f,.425f);
				}
				if(sensitivity.localPosition.x < -2) {
					sensitivity.localPosition=new Vector3(-2f,-0.1200008f,.425f);
				}
				if(!Input.GetMouseButton(0)) {
					slider=0;
				}
				// Both axes are rewritten from the handle, then Y is negated again if invert is
				// on, so the inversion survives a sensitivity change.
				if(!mainMenu) {
					GameObject.Find("Player").GetComponent<controls>().sensitivityX=((sensitivity.localPosition.x+2)*(sensitivity.localPosition.x+2))*10;
					GameObject.Find("Player").GetComponent<controls>().sensitivityY=((sensitivity.localPosition.x+2)*(sensitivity.localPosition.x+2))*10;
					if(invertMouse){
						GameObject.Find("Player").GetComponent<controls>().sensitivityY=-((sensitivity.localPosition.x+2)*(sensitivity.localPosition.x+2))*10;
					}
				}	
			}
			else if(slider==4) {
				fov.localPosition+=new Vector3(Input.GetAxis("Mouse X")/5,0,0);
				Screen.lockCursor=true;
				
				if(fov.localPosition.x > 2) {
					fov.localPosition=new Vector3(2f,-2.745272f,.425f);
				}
				if(fov.localPosition.x < -2) {
					fov.localPosition=new Vector3(-2f,-2.745272f,.425f);
				}
				if(!Input.GetMouseButton(0)) {
					slider=0;
				}
				if(!mainMenu) {
					GameObject.Find("MainCamera").GetComponent<Camera>().fieldOfView=((fov.localPosition.x+3)*30);
				}
				// The label updates even on the main menu, where no camera change is made.
				int fovInt=(int)((fov.localPosition.x+3)*30);
				fovData.text=": "+fovInt;
			}
			//This little section turns off/on menus
			mainPlay.gameObject.SetActive(false);
			mainHard.gameObject.SetActive(false);
			mainInf.gameObject.SetActive(false);
			noHard.gameObject.SetActive(false);
			noInf.gameObject.SetActive(false);
			mainQuit.gameObject.SetActive(false);
			mainUnlock.gameObject.SetActive(false);
			select.gameObject.SetActive(false);
			random.gameObject.SetActive(false);
			right.gameObject.SetActive(false);
			left.gameObject.SetActive(false);
			
			resume.gameObject.SetActive(false);
			main.gameObject.SetActive(false);
			options.gameObject.SetActive(false);
			unlocks.gameObject.SetActive(false);
			mainOptions.gameObject.SetActive(false);
			quit.gameObject.SetActive(false);
			dquit.gameObject.SetActive(false);
			restart.gameObject.SetActive(false);
			dead.gameObject.SetActive(false);
			anchor.gameObject.SetActive(false);
			mainSplash.gameObject.SetActive(false);
			
			controls.gameObject.SetActive(false);
			graphics.gameObject.SetActive(false);
			sound.gameObject.SetActive(false);
			back.gameObject.SetActive(false);
			
			sfx.gameObject.SetActive(false);
			music.gameObject.SetActive(false);
			acgBack.gameObject.SetActive(false);
			soundFrame.gameObject.SetActive(false);
			graphicsFrame.gameObject.SetActive(false);
			unlocksFrame.gameObject.SetActive(false);
			// The hover preview is switched on here, hidden again further down while the unlocks
			// menu is open, and re-shown only over an entry.
			unlockHover.gameObject.SetActive(true);
			
			sensitivity.gameObject.SetActive(false);
			fov.gameObject.SetActive(false);
			fovData.gameObject.SetActive(false);
			invert.gameObject.SetActive(false);
			
			controlsFrame.gameObject.SetActive(false);
			
			characterSelectSplash.gameObject.SetActive(false);
			for(int i=0;i<graphicsOn.Length;i++){
				graphicsOn[i].gameObject.SetActive(false);
			}
			// The death screen overrides every other flag.
			if(deadMenu){
				dead.gameObject.SetActive(true);
				dead.gameObject.SetActive(true);
				dquit.gameObject.SetActive(true);
				restart.gameObject.SetActive(true);
			}
			else {
				if(controlsMenu){
					sensitivity.gameObject.SetActive(true);
					controlsFrame.gameObject.SetActive(true);
					invert.gameObject.SetActive(true);
					acgBack.gameObject.SetActive(true);
				}
				else if(graphicsMenu){
					for(int i=0;i<graphicsOn.Length;i++){
						graphicsOn[i].gameObject.SetActive(true);
					}
					fov.gameObject.SetActive(true);
					fovData.gameObject.SetActive(true);
					graphicsFrame.gameObject.SetActive(true);
					acgBack.gameObject.SetActive(true);
				}
				else if(soundMenu){
					sfx.gameObject.SetActive(true);
					music.gameObject.SetActive(true);
					acgBack.gameObject.SetActive(true);
					soundFrame.gameObject.SetActive(true);
				}
				else if(optionsMenu){
					anchor.gameObject.SetActive(true);
					controls.gameObject.SetActive(true);
					graphics.gameObject.SetActive(true);
					sound.gameObject.SetActive(true);
					back.gameObject.SetActive(true);
				}
				else if(unlocksMenu) {
					unlocksFrame.gameObject.SetActive(true);
				}
				else if(mainMenu){
					// Hardcore appears only after the victory achievement and Infinite only after
					// paraNUT; until then the placeholders noHard and noInf are shown in their
					// place.
					mainPlay.gameObject.SetActive(true);
					if(cheevos.victory) {
						mainHard.gameObject.SetActive(true);
					}
					else {
						noHard.gameObject.SetActive(true);
					}
					if(cheevos.paraNUT) {
						mainInf.gameObject.SetActive(true);
					}
					else {
						noInf.gameObject.SetActive(true);
					}
					
					mainOptions.gameObject.SetActive(true);
					mainSplash.gameObject.SetActive(true);
					mainQuit.gameObject.SetActive(true);
					mainUnlock.gameObject.SetActive(true);
				}
				else{
					resume.gameObject.SetActive(true);
					main.gameObject.SetActive(true);
					options.gameObject.SetActive(true);
					unlocks.gameObject.SetActive(true);
					quit.gameObject.SetActive(true);
					anchor.gameObject.SetActive(true);
				}
				if(mainMenu){
					mainSplash.gameObject.SetActive(true);
				}
				// These widgets are added on top of whichever screen the chain above chose,
				// usually the pause buttons since mainMenu is false here.
				if(characterSelect){
					select.gameObject.SetActive(true);
					random.gameObject.SetActive(true);
					right.gameObject.SetActive(true);
					left.gameObject.SetActive(true);
					characterSelectSplash.gameObject.SetActive(true);
					
					if(cheevos.gilead) {
						laserRifle.gameObject.SetActive(true);
					}
					else {
						laserRifle.gameObject.SetActive(false);
					}
					if(cheevos.bouncer) {
						converter.gameObject.SetActive(true);
					}
					else {
						converter.gameObject.SetActive(false);
					}
					if(cheevos.bowie) {
						hanzPistol.gameObject.SetActive(true);
					}
					else {
						hanzPistol.gameObject.SetActive(false);
					}
					
					// Right lowers the index, so it is hidden at 0, or at 1 while untouchable is
					// locked. Left raises it, so it is hidden at 6, at 4 without bigManOnCampus,
					// and at 5 without jackOfAllTrades. These match the clamps applied after
					// input.
					if((character==1 && !cheevos.untouchable) || character==0) {
						right.gameObject.SetActive(false);
					}
					else {
						right.gameObject.SetActive(true);
					}
					
					if((character==4 && !cheevos.bigManOnCampus) || character==6 || (character==5 && !cheevos.jackOfAllTrades)) {
						left.gameObject.SetActive(false);
					}
					else {
						left.gameObject.SetActive(true);
					}
					
					tokenMesh.text=tokens.ToString();
					//end character select menu gui stuff
				}
			}
				
			//set scales back to normal
			//	this lets hovering without scaling every frame
			resume.localScale=resumeOriginal;
			// The resets come before the raycast, so the 1.25 scale set below for the hovered
			// button is what renders this frame.
			main.localScale=mainOriginal;
			options.localScale=optionsOriginal;
			unlocks.localScale=unlocksOriginal;
			mainOptions.localScale=mainOptionsOriginal;
			quit.localScale=quitOriginal;
			dquit.localScale=dquitOriginal;
			restart.localScale=restartOriginal;
			
			controls.localScale=controlsOriginal;
			graphics.localScale=graphicsOriginal;
			sound.localScale=soundOriginal;
			back.localScale=backOriginal;
			unlocksBack.localScale=unlocksBackOriginal;
			
			sfx.localScale=sfxOriginal;
			music.localScale=musicOriginal;
			
			fov.localScale=fovOriginal;
			acgBack.localScale=acgBackOriginal;
			
			mainPlay.localScale=mainPlayOriginal;
			// Hardcore and Infinite reuse the Classic button's base scale, and mainUnlock uses the
			// unlocks button's scale at 0.75.
			mainHard.localScale=mainPlayOriginal;
			mainInf.localScale=mainPlayOriginal;
			mainQuit.localScale=mainQuitOriginal;
			mainUnlock.localScale=unlocksOriginal*0.75f;
			
			select.localScale=selectOriginal;
			right.localScale=rightoriginal;
			random.localScale=randomOriginal;
			left.localScale=leftOriginal;
			
			for(int i=0;i<graphicsOn.Length;i++){
				graphicsOn[i].localScale=checksOriginal;
			}
			
			//extra dead menu thinsg
			if(deadMenu){
				// From the death screen, Jump or Use calls cleanAndLoad(false). That clears level
				// objects and the old player without spawning new ones and sets characterSelect,
				// so the select screen appears.
				if(Input.GetButtonDown("Jump") || Input.GetButtonDown("Use")) {
					paused=false;
					cleanAndLoad(false);
				}
			}
			
			//Raycasting for menus
			RaycastHit myHit;
			bool colliding=false;
			if(!oculusEnabled) {
				// The ray comes from the mouse through the menu camera, or from the Oculus
				// cursor's first child along its forward axis, and reaches 50 units.
				colliding=Physics.Raycast(GetComponent<Camera>().ScreenPointToRay(Input.mousePosition),out myHit,50);
			}
			else {
				colliding=Physics.Raycast(cursor.GetChild(0).position,cursor.forward,out myHit,50);
			}
			
			if(unlocksMenu) {
					unlockHover.gameObject.SetActive(false);
				// Runs every frame while the unlocks menu is open, so achievements earned
				// meanwhile show up without reopening it.
				doAchievements();
			}
			
			if(colliding){
				//main pause menu
				if(myHit.collider.name=="1 Resume"){
					resume.localScale=resumeOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						// Resuming suspends player input for 0.1 s, as closing the menu with the
						// Pause key does.
						paused=false;
						
						GameObject.Find("Player").GetComponent<controls>().enabled=false;
						paralyzed=true;
						paralyzedTimer=0.1f;
					}
				}
				
				// Each mode button leaves the main menu for character select, restores the time
				// scale and records the mode.
				if(myHit.collider.name=="Classic"){
					mainPlay.localScale=mainPlayOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						paused=false;
						mainMenu=false;
						characterSelect=true;
						Time.timeScale=realTime;
						
						mode=0;
					}
				}
				if(myHit.collider.name=="Hardcore"){
					mainHard.localScale=mainPlayOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						paused=false;
						mainMenu=false;
						characterSelect=true;
						Time.timeScale=realTime;
						
						mode=1;
					}
				}
				if(myHit.collider.name=="Infinite"){
					mainInf.localScale=mainPlayOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						paused=false;
						mainMenu=false;
						characterSelect=true;
						Time.timeScale=realTime;
						
						mode=2;
					}
				}
				// Restart and Main Menu do the same thing. credits=true keeps characterSelect
				// false, mainMenu is set and no player is spawned.
				if(myHit.collider.name=="1 Restart"){
					restart.localScale=restartOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						characterSelect=false;
						mainMenu=true;
						cleanAndLoad(false,true);
					}
				}
				if(myHit.collider.name=="2 Main Menu"){
					main.localScale=mainOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						characterSelect=false;
						mainMenu=true;
						cleanAndLoad(false,true);
					}
				}
				if(myHit.collider.name=="3 Options"){
					options.localScale=optionsOriginal*1.25f;
					mainOptions.localScale=mainOptionsOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						// Submenus open on release and close through "4 Back".
						optionsMenu=true;
							
					}
				}
				if(myHit.collider.name=="5 Unlocks"){
					unlocks.localScale=unlocksOriginal*1.25f;
					mainUnlock.localScale=unlocksOriginal*1.25f*0.75f;
					if(Input.GetMouseButtonUp(0)){
						unlocksMenu=true;
					}
				}
				if(myHit.collider.name=="4 Quit"){
					quit.localScale=quitOriginal*1.25f;
					dquit.localScale=dquitOriginal*1.25f;
					mainQuit.localScale=mainQuitOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						Application.Quit();
					}
				}
				// Back closes one level in a fixed order: sound, graphics, controls, options,
				// unlocks. From a graphics page this returns to options, and a second Back returns
				// to the pause or main page.
				if(myHit.collider.name=="4 Back"){
					back.localScale=backOriginal*1.25f;
					acgBack.localScale=acgBackOriginal*1.25f;
					unlocksBack.localScale=unlocksBackOriginal*1.25f;
					
					if(Input.GetMouseButtonUp(0)){
						if(soundMenu){
							soundMenu=false;
						}
						else if(graphicsMenu){
							graphicsMenu=false;
						}
						else if(controlsMenu){
							controlsMenu=false;
						}
						else if(optionsMenu){
							optionsMenu=false;
						}
						else if(unlocksMenu) {
							unlocksMenu=false;
						}
					}
				}
				
				if(characterSelect){
					if(myHit.collider.name=="Select"){
						select.localScale=selectOriginal*1.25f;
						if(Input.GetMouseButtonUp(0)){
							//SelectCharacter Code

							selectCharacter();
						}
					}
					
					if(myHit.collider.name=="Random"){
						random.localScale=randomOriginal*1.25f;
						if(Input.GetMouseButtonUp(0)){
							//Randomize Character Code
							character=Random.Range(0,7);
							randomizedChar=true;
						}
					}
					
					if(myHit.collider.name=="Left"){
						left.localScale=leftOriginal*1.25f;
						if(Input.GetMouseButtonUp(0)){
							// Left raises the index and Right lowers it; the clamps after the hit
							// tests keep the result in range.
							character++;
						}
					}
					
					if(myHit.collider.name=="Right"){
						right.localScale=rightoriginal*1.25f;
						if(Input.GetMouseButtonUp(0)){
							character--;
						}
					}
					//Gamepad stuff below
					if(canFlick){
						// Pushing the stick right steps the index down like the Right button, and
						// pushing it left steps it up.
						if(Input.GetAxis("Gamepad left/right")>0.5f){
							character--;
							canFlick=false;
						}
						if(Input.GetAxis("Gamepad left/right")<-0.5f){
							character++;
							canFlick=false;
						}
					}
					if(Mathf.Abs(Input.GetAxis("Gamepad left/right"))<0.25f){
						canFlick=true;
					}
					
					// This sits inside the hit branch, so gamepad input here only counts while the
					// pointer ray is hitting some collider.
					if(Input.GetButtonDown("Jump") || Input.GetButtonDown("Use")){
						selectCharacter();
					}
				}
				
				if(unlocksMenu) {
					if(myHit.collider.name != "4 Back") {
						unlockHover.gameObject.SetActive(true);
						// The preview follows the hit point in x and y but keeps its own z, so it
						// stays in its layer in front of the cubes.
						unlockHover.position=new Vector3(myHit.point.x,myHit.point.y,unlockHover.position.z);
					}
					
					if(myHit.collider.name=="Good Start") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,goodStartTex);
					}
					if(myHit.collider.name=="Pacifist") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,pacifistTex);
					}
					if(myHit.collider.name=="Bottom Feeder") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,bottomFeederTex);
					}
					if(myHit.collider.name=="Untouchable") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,untouchableTex);
					}
					if(myHit.collider.name=="Night Vision") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,nightVisionTex);
					}
					if(myHit.collider.name=="Sure Footing") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,sureFootingTex);
					}
					if(myHit.collider.name=="Unsure Footing") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,unsureFootingTex);
					}
					if(myHit.collider.name=="heh heh heh") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,hehHehHehTex);
					}
					if(myHit.collider.name=="Moneybags") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,moneybagsTex);
					}
					if(myHit.collider.name=="Padded") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,paddedTex);
					}
					if(myHit.collider.name=="OP") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,opTex);
					}
					if(myHit.collider.name=="Gotta go fast") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,gottaGoFastTex);
					}
					if(myHit.collider.name=="Tyrus") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,tyrusTex);
					}
					if(myHit.collider.name=="Addicted") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,addictedTex);
					}
					if(myHit.collider.name=="Not worth the trouble") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,notWorthTheTroubleTex);
					}
					if(myHit.collider.name=="Chosen One") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,chosenOneTex);
					}
					if(myHit.collider.name=="Big man on campus") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,bigManOnCampusTex);
					}
					if(myHit.collider.name=="Genocidal") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,genocidalTex);
					}
					if(myHit.collider.name=="Child Abuse") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,childAbuseTex);
					}
					if(myHit.collider.name=="Progress") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,progressTex);
					}
					if(myHit.collider.name=="Welcome to Nazi Hell") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,welcomeToNaziHellTex);
					}
					if(myHit.collider.name=="Nazi killer") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,naziKillerTex);
					}
					if(myHit.collider.name=="Victory!") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,victoryTex);
					}
					if(myHit.collider.name=="There's more?") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,theresMoreTex);
					}
					if(myHit.collider.name=="True victory") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,trueVictoryTex);
					}
					if(myHit.collider.name=="Tank") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,tankTex);
					}
					if(myHit.collider.name=="Gilead") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,gileadTex);
					}
					if(myHit.collider.name=="Bouncer") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,bouncerTex);
					}
					if(myHit.collider.name=="Gorton") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,gortonTex);
					}
					if(myHit.collider.name=="Bowie") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,bowieTex);
					}
					if(myHit.collider.name=="Dynomite") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,dynomiteTex);
					}
					if(myHit.collider.name=="Picky eater") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,pickyEaterTex);
					}
					if(myHit.collider.name=="Jack of all trades") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,jackOfAllTradesTex);
					}
					if(myHit.collider.name=="Serious player") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,seriousPlayerTex);
					}
					if(myHit.collider.name=="Heavy hitter") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,heavyHitterTex);
					}
					if(myHit.collider.name=="Frugal") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,frugalTex);
					}
					if(myHit.collider.name=="Completionist") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,completionistTex);
					}
					if(myHit.collider.name=="Who ya gonna call?") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,whoYaGonnaCallTex);
					}
					if(myHit.collider.name=="Who ya gonna call twice?") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,whoYaGonnaCallTwiceTex);
					}
					if(myHit.collider.name=="Double tap") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,doubleTapTex);
					}
					if(myHit.collider.name=="Too easy") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,tooEasyTex);
					}
					if(myHit.collider.name=="Monster Hunter") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,monsterHunterTex);
					}
					if(myHit.collider.name=="Finders keepers") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,findersKeepersTex);
					}
					if(myHit.collider.name=="One man armory") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,oneManArmoryTex);
					}
					if(myHit.collider.name=="ParaNUT") {
						unlockHover.GetChild(0).renderer.material.SetTexture(0,paraNUTTex);
					}
				}
				
				//Controls Stuff
				if(myHit.collider.name=="1 Controls"){
					controls.localScale=controlsOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						controlsMenu=true;
					}
				}
				
				//Graphics stuff
				if(myHit.collider.name=="2 Graphics"){
					graphics.localScale=graphicsOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						graphicsMenu=true;
					}
				}
				
				//Sound stuff
				if(myHit.collider.name=="3 Audio"){
					sound.localScale=soundOriginal*1.25f;
						
					if(Input.GetMouseButtonUp(0)){
						soundMenu=true;
					}
				}
				
				//sliders and stuff
				if(myHit.collider.name=="1 Slider"){
					music.localScale=musicOriginal*1.25f;
					// Sliders start dragging on mouse-down, not release, and the drag ends in the
					// slider block on the first frame the button is up.
					if(Input.GetMouseButtonDown(0)) {
						slider=1;
					}
				}
				if(myHit.collider.name=="2 Slider"){
					sfx.localScale=sfxOriginal*1.25f;
					if(Input.GetMouseButtonDown(0)) {
						slider=2;
					}
				}
				//Graphics stuff
				for(int i=0;i<graphicsOn.Length;i++){
					if(myHit.collider.name=="5 Fov"){
						fov.localScale=fovOriginal*1.25f;
						if(Input.GetMouseButtonDown(0)){
							slider=4;
						}
					}
					// Checkbox colliders are named "n On" with n = index+1; for example "3 On"
					// toggles index 2, shadows.
					if(myHit.collider.name==(i+1).ToString()+" On"){
						graphicsOn[i].localScale=checksOriginal*1.25f;
						if(Input.GetMouseButtonUp(0)){
							if(!graphicsOptions[i]){
								graphicsOptions[i]=true;
								graphicsOn[i].renderer.material=Ychecked;
								//if it's human in main menu, dont' actaully enable them
								if(!mainMenu) {
									switch(i){
									case 0:
										GameObject.Find("MainCamera").GetComponent<Bloom>().enabled=true;
										GameObject.Find("MainCamera").GetComponent<ContrastEnhance>().enabled=true;
									
										break;
									case 1:
										GameObject.Find("MainCamera").GetComponent<AntialiasingAsPostEffect>().enabled=true;
										break;
									case 2:
										QualitySettings.shadowDistance=32;
										break;
									case 3:
										QualitySettings.vSyncCount=1;
										break;
									case 4:
										GameObject.Find("Player").GetComponent<controls>().shakeScreen=true;
										break;
									default:
										break;
									}
								}
							}
							else{
								graphicsOptions[i]=false;
								graphicsOn[i].renderer.material=Nchecked;
								if(!mainMenu) {	
									switch(i){
									case 0:
										GameObject.Find("MainCamera").GetComponent<Bloom>().enabled=false;
										GameObject.Find("MainCamera").GetComponent<ContrastEnhance>().enabled=false;
										break;
									case 1:
										GameObject.Find("MainCamera").GetComponent<AntialiasingAsPostEffect>().enabled=false;
										break;
									case 2:
										QualitySettings.shadowDistance=0;
										break;
									case 3:
										QualitySettings.vSyncCount=0;
										break;
									case 4:
										GameObject.Find("Player").GetComponent<controls>().shakeScreen=false;
										break;
									default:
										break;
									}	
								}
							}
						}
					}
				}
				
				//control stuff
				if(myHit.collider.name=="1 Sensitivity"){
					sensitivity.localScale=sensitivityOriginal*1.25f;
					if(Input.GetMouseButtonDown(0)) {
						slider=3;
					}
				}
				if(myHit.collider.name=="2 Invert"){
					invert.localScale=invertOriginal*1.25f;
					if(Input.GetMouseButtonUp(0)){
						// Changes only the vertical sensitivity's sign, computed fresh from the
						// current handle position.
						if(invertMouse){
							invert.renderer.material=Nchecked;
							if(!mainMenu) GameObject.Find("Player").GetComponent<controls>().sensitivityY=((sensitivity.localPosition.x+2)*(sensitivity.localPosition.x+2))*10;
							invertMouse=false;
						}
						else{
							invert.renderer.material=Ychecked;
							if(!mainMenu) GameObject.Find("Player").GetComponent<controls>().sensitivityY=-((sensitivity.localPosition.x+2)*(sensitivity.localPosition.x+2))*10;
							invertMouse=true;
						}
					}
				}
			}
			//keep extreme values outside the menu bounds
			if(character < 0) {
				character=0;
			}
			if(character > 6) {
				character=6;
			}
			
			if(character < 1 && !cheevos.untouchable) {
				character=1;
			}
			if(character > 4 && !cheevos.bigManOnCampus) {
				character=4;
			}
			if(character > 5 && !cheevos.jackOfAllTrades) {
				character=5;
			}
			
			//do the slider stuff
			characterSlider.localPosition=Vector3.Lerp(characterSlider.localPosition,new Vector3((character-3)*8+2,0,-0.2f),5*deltatime);
			
			//random character stuff if they're random (obviously)
			if(randomizedChar) {
				if(character==-1 && !cheevos.jackOfAllTrades) {
					character=Random.Range(0,6);
				}
				if(character==5 && !cheevos.bigManOnCampus) {
					if(cheevos.untouchable) {
						character=Random.Range(0,5);
					}
					else {
						character=Random.Range(1,5);
					}
				}
				if(character==0 && !cheevos.untouchable) {
					
					if(cheevos.bigManOnCampus) {
						character=Random.Range(1,6);
					}
					else {
						character=Random.Range(1,5);
					}
				}
				// Within 0.1 units of the target, the rolled character is started without a click.
				if((characterSlider.localPosition-new Vector3((character-3)*8+2,0,-0.2f)).magnitude < 0.1f) {
					randomizedChar=false;
					
					//select character and get out of the menu
					selectCharacter();
				}
			}
			
		}
		else{//no menus
			Time.timeScale=realTime;		 //just to make sure time isn't 0
			Screen.lockCursor=true;
			GetComponent<Camera>().enabled=false;	//this is a bit of a compromise. Because I have the menu attached to the player's camera, it would be silly to just disable the menu. This puts it inside the surface of the level a bit. Always updating, but not violent if it's not needed
		}
	}
	
	//die()
	//	coroutine called in the player.
	//	Shows death screen, disables player, and waits until end to let you click buttons
	//	Uses "StartedDying" so it doesn't call the coroutine as many times as 60 times a sec =(
	public IEnumerator die(bool reallyDead){
		// The whole body is skipped while the death menu is already up.
		if(!deadMenu){
			Time.timeScale=0;
			// One-time setup for this death. Later calls during the pause go straight to the wait
			// below.
			if(!	startedDying){
				GameObject.Find("Achievements").GetComponent<achievementData>().saveCheevos();
				//play the jingly noise
				GetComponent<AudioSource>().Play();
				
				// The pause lasts 2.25 real seconds, because time is frozen.
				pauseEndTime=Time.realtimeSinceStartup+2.25f;
				
				// Waiting for end of frame lets ReadPixels capture the fully rendered frame.
				yield return new WaitForEndOfFrame();
				
				
				screenshot.Resize(Screen.width,Screen.height);
				screenshot.ReadPixels( new Rect(0,0,Screen.width,Screen.height),0,0,true);
				screenshot.Apply();
				
				
				// The player is moved to a fixed spot far below the level, and the death object is
				// spawned there.
				GameObject.Find("Player").transform.position=new Vector3(0,-200,-2.5f);
				GameObject.Find("Player").transform.rotation=Quaternion.identity;
				
				Instantiate(death,GameObject.Find("Player").transform.position,Quaternion.identity);
				
				// Revive path: the player returns to the spawn point and the run continues.
				if(!reallyDead){
					GameObject.Find("Player").transform.position=new Vector3(0,2,-2.5f);
					//this is a bit of a workaround since that can cause problems in the boss fight (Not used now, but shouldn't cause problems)
					GameObject.Find("Boss Health").GetComponent<bossHealth>().currentHealth=0;
					GameObject.Find("Boss Health").GetComponent<bossHealth>().maxHealth=0;
					
					// Melee weapons are switched back on, with the trident also put back at its
					// held position.
					if(GameObject.Find("Player").GetComponent<controls>().myGun=="Trident"){
						GameObject.Find("Player").GetComponent<controls>().trident.gameObject.SetActive(true);
						GameObject.Find("Player").GetComponent<controls>().trident.localPosition=new Vector3(0.709787f,-0.1098387f,1.55205f);
					}
					if(GameObject.Find("Player").GetComponent<controls>().myGun=="Sickle"){
						GameObject.Find("Player").gameObject.GetComponent<controls>().sickle.gameObject.SetActive(true);
					}
					
					//clean up shit
					GameObject[] all=(GameObject[]) GameObject.FindObjectsOfType(typeof(GameObject));
					foreach(GameObject shit in all){
						// Each enemy's spawnObjectsOnDeath flag is set before DestroyImmediate, so
						// clearing them does not spawn their death objects.
						if(shit.tag=="Character" && shit.name!="Player"){
							if(shit.GetComponent<spawnObjectsOnDeath>()){
								shit.GetComponent<spawnObjectsOnDeath>().dontSpawnShit=true;
							}
							DestroyImmediate(shit);
						}
					}
					//but keep them in the current room
					GameObject[] remaining=(GameObject[]) GameObject.FindObjectsOfType(typeof(GameObject));
					foreach(GameObject shit in remaining){
						if(shit.GetComponent<roomData>()){
							// Rooms whose cleared marker is showing while enemies is above zero
							// are re-armed. Their enemy count is reset to the number of spawners,
							// the cleared marker is hidden and the found marker is shown.
							if(shit.GetComponent<roomData>().cleared.activeSelf && shit.GetComponent<roomData>().enemies>0){
								shit.GetComponent<roomData>().spawningEnemies=false;
								shit.GetComponent<roomData>().spawnedEnemies=false;
								
								shit.GetComponent<roomData>().enemies=shit.GetComponent<roomData>().enemySpawners.Length;
								shit.GetComponent<roomData>().currentSpawn=0;
								shit.GetComponent<roomData>().canSpawnEnemies=true;
								shit.GetComponent<roomData>().lockedIn=false;
								shit.GetComponent<roomData>().cleared.SetActive(false);
								shit.GetComponent<roomData>().found.SetActive(true);
							}
						}
					}
				}
				
				startedDying=true;
			}
			
			
			// The wait loop uses real time because scaled waits would not advance while timeScale
			// is 0.
			while(Time.realtimeSinceStartup<pauseEndTime){
				yield return 0;
			}
			if(Time.realtimeSinceStartup>=pauseEndTime){
				//set character to "alive"
				if(!reallyDead){
					// A revived player gets full health, 5 armor and 5 extra bombs.
					GameObject.Find("Player").GetComponent<health>().currentHealth=GameObject.Find("Player").GetComponent<health>().maxHealth;
					GameObject.Find("Player").GetComponent<health>().armor=5;
					GameObject.Find("Player").GetComponent<controls>().bombs+=5;
				}
				//other stuff
				
				realTime=1;
				
				Time.timeScale=realTime;
				// A real death leaves deadMenu set, so the death screen's restart and quit buttons
				// take over in Update.
				deadMenu=reallyDead;
				startedDying=false;	
			}
		}
	}
	
	//cleanAndLoad()
	//	More general method to remove objects and spawn some default ones
	//	This was used a lot more back when they player had a parachute (didn't have to deal with removing it)
	public void cleanAndLoad(bool spawnPlayer=true,bool credits=false){
		//Remove all the objects
		GameObject[] all=(GameObject[]) GameObject.FindObjectsOfType(typeof(GameObject));
		foreach(GameObject go in all){
			// Enemies are flagged before the destroy pass, so any that are clones are removed
			// without spawning their death objects.
			if(go.tag=="Character" && go.name!="Player" && go.GetComponent<spawnObjectsOnDeath>()){
				go.GetComponent<spawnObjectsOnDeath>().dontSpawnShit=true;
			}
			// Unity appends "(Clone)" to instantiated objects' names, so this removes the level
			// and everything spawned during the run; "SICKLE" is matched explicitly. The player is
			// renamed "Player" when spawned, so it is handled separately below.
			if(go.name.Contains("(Clone)") || go.name=="SICKLE"){
				DestroyImmediate(go);
			}
		}
		
		if(GameObject.Find("Player")){
			// Destroy is deferred to the end of the frame, unlike DestroyImmediate above, so the old
			// player gives up its name first and "Player" finds only the new one.
			GameObject oldPlayer=GameObject.Find("Player");
			oldPlayer.name="Old Player";
			Destroy(oldPlayer);
		}
		
		// credits=true leaves characterSelect as the caller set it; the Restart and Main Menu
		// buttons use this to land on the main menu.
		if(!credits) characterSelect=true;
		
		deadMenu=false;
		
		if(spawnPlayer) {
			if(!oculusEnabled){
				GameObject player=Instantiate(playerPrefab,new Vector3(0,2,-2.5f),Quaternion.identity) as GameObject;
				player.name="Player";
			}
			else {
				GameObject player=Instantiate(oculusPlayer,new Vector3(0,2,-2.5f),Quaternion.identity) as GameObject;
				player.name="Player";
				// The Oculus player's controls start disabled; selectCharacter turns them back on.
				player.GetComponent<controls>().enabled=false;
			}
			Instantiate(levelPrefab,Vector3.zero,Quaternion.identity);
		}
	}
	
	//selectCharacter()
	//	Sets the character's weapons and lots of other things based on the character select menu (or a random one)
	private void selectCharacter() {
		// With no tokens, choosing Mystery does nothing and the select screen stays up.
		if(tokens<=0 && character==6) {
			return;
		}
		// A new player and level are spawned first. The old player was renamed, so the lookup
		// below finds only the new one.
		cleanAndLoad();
		
		controls player=GameObject.Find("Player").GetComponent<controls>();
		
		player.transform.position=new Vector3(0,2,-2.5f);
		
		if(oculusEnabled) {
			player.transform.FindChild("MainCamera").gameObject.SetActive(true);
			player.GetComponent<controls>().enabled=true;
		}
		
		// Each case sets the name, main gun, movement and combat multipliers, max health, money
		// and bombs, and marks the guns handed out in the achievement data. Some alt weapons need
		// an achievement.
		switch(character) {
			
			case 5:
				player.character="Gilead";
				player.myGun="Gilead's Gun";
				player.gilead.gameObject.SetActive(true);
			
				cheevos.gileadsgun=true;
			
				player.speed=8;
				player.damage=1.05f;
				player.rateOfFire=1.05f;
				player.gameObject.GetComponent<health>().maxHealth=6;
				player.money=150;
				player.bombs=5;
				
				if(cheevos.gilead) {
					player.changeAltWeapon("Laser Rifle");
					cheevos.laserrifle=true;
				}
				
				break;
			case 4:
				player.character="Bowie";
				player.myGun="Crossbow";
				player.crossbow.gameObject.SetActive(true);
				
				cheevos.crossbow=true;
				
				player.speed=9;
				player.damage=1.1f;
				player.rateOfFire=1.05f;
				player.gameObject.GetComponent<health>().maxHealth=4;
				player.money=100;
				player.bombs=0;
				
				if(cheevos.bowie) {
					player.changeAltWeapon("Hanz Pistol");
					cheevos.hanzPistol=true;
				}
				
				break;
			case 3:
				player.character="Dynomite";
				player.myGun="Grenade Launcher";
				player.nadeLauncher.gameObject.SetActive(true);
				
				cheevos.grenadelauncher=true;
				
				player.speed=8;
				player.damage=1.1f;
				player.rateOfFire=1.1f;
				player.gameObject.GetComponent<health>().maxHealth=6;
				player.money=25;
				player.bombs=25;
				player.changeAltWeapon("Tenchi Sword");
				cheevos.tenchisword=true;
				break;
			case 2:
				player.character="Gorton";
				player.myGun="Sickle";
				player.sickle.gameObject.SetActive(true);
				
				cheevos.sickle=true;
				
				player.speed=10;
				player.damage=1;
				player.rateOfFire=1;
				player.gameObject.GetComponent<health>().maxHealth=3;
				player.money=75;
				player.bombs=10;
				player.changeAltWeapon("Blowfish Gun");
				cheevos.blowfishgun=true;
				break;
			case 1:
				player.character="Tank";
				player.myGun="Shotgun";
				player.shotty.gameObject.SetActive(true);
				
				cheevos.shotgun=true;
				
				player.speed=7;
				player.damage=1.1f;
				player.rateOfFire=0.9f;
				player.gameObject.GetComponent<health>().maxHealth=9;
				player.money=100;
				player.bombs=10;
				player.changeAltWeapon("Cannon");
				cheevos.cannon=true;
				break;
			case 0:
				player.character="Bouncer";
				player.myGun="Flak Cannon";
				player.flakCannon.gameObject.SetActive(true);
				
				cheevos.flakCannon=true;
				
				player.speed=10.5f;
				player.damage=1.125f;
				player.rateOfFire=1.125f;
				// Bouncer starts with 0 max health and 4 armor, so currentHealth is set to 0 below
				// and armor is the only buffer.
				player.gameObject.GetComponent<health>().maxHealth=0;
				player.money=0;
				player.superCharge=0;
				player.GetComponent<health>().armor=4;
				player.bombs=0;
				if(cheevos.bouncer) {
					player.changeAltWeapon("Annihilator");
					cheevos.blackHoleGun=true;
				}
				break;
			case 6:
				player.character="Mystery";
				
				// The Mystery gun is rolled from 0 to 9. Case 5 gives the M14 only with op,
				// otherwise a rocket launcher; case 9 gives the trident only with heavyHitter,
				// otherwise a flak cannon.
				int rand=Random.Range(0,10);
				switch(rand) {
					case 0:
						player.myGun="Crossbow";
						player.crossbow.gameObject.SetActive(true);
						cheevos.crossbow=true;
						break;
					case 1:
						player.myGun="Flak Cannon";
						player.flakCannon.gameObject.SetActive(true);
						cheevos.flakCannon=true;
						break;
					case 2:
						player.myGun="Gilead's Gun";
						player.gilead.gameObject.SetActive(true);
						cheevos.gileadsgun=true;
						break;
					case 3:
						player.myGun="Grenade Launcher";
						player.nadeLauncher.gameObject.SetActive(true);
						cheevos.grenadelauncher=true;
						break;
					case 4:
						player.myGun="Laser Shotgun";
						player.lasershotty.gameObject.SetActive(true);
						cheevos.lazershotty=true;
						break;
					case 5:
						if(cheevos.op) {
							player.myGun="M14";
							player.m14.gameObject.SetActive(true);
							cheevos.m14=true;
						}
						else {
							player.myGun="Rocket Launcher";
							player.rocketLauncher.gameObject.SetActive(true);
							cheevos.rocketlauncher=true;
							break;
						}
						break;
					case 6:
						player.myGun="Rocket Launcher";
						player.rocketLauncher.gameObject.SetActive(true);
						cheevos.rocketlauncher=true;
						break;
					case 7:
						player.myGun="Shotgun";
						player.shotty.gameObject.SetActive(true);
						cheevos.shotgun=true;
						break;
					case 8:
						player.myGun="Sickle";
						player.sickle.gameObject.SetActive(true);
						cheevos.sickle=true;
						break;
					case 9:
						if(cheevos.heavyHitter) {
							player.myGun="Trident";
							player.trident.gameObject.SetActive(true);
							cheevos.trident=true;
						}
						else {
							player.myGun="Flak Cannon";
							player.flakCannon.gameObject.SetActive(true);
							cheevos.flakCannon=true;
						}
						break;
				}
				
				// The float ranges include their max and the integer ones exclude it: max health 1
				// to 9, money 50 to 249, superCharge 0 to 99, armor 0 to 4, bombs 0 to 24.
				player.speed=Random.Range(7f,12f);
				player.damage=Random.Range(1f,1.2f);
				player.rateOfFire=Random.Range(1f,1.2f);
				player.gameObject.GetComponent<health>().maxHealth=Random.Range(1,10);
				player.money=Random.Range(50,250);
				player.superCharge=Random.Range(0,100);
				player.GetComponent<health>().armor=Random.Range(0,5);
				player.bombs=Random.Range(0,25);
				
				rand=Random.Range(0,7);
				switch(rand) {
					case 0:
						player.changeAltWeapon("Annihilator");
						cheevos.blackHoleGun=true;
						break;
					case 1:
						player.changeAltWeapon("Blowfish Gun");
						cheevos.blowfishgun=true;
						break;
					case 2:
						player.changeAltWeapon("Cannon");
						cheevos.cannon=true;
						break;
					case 3:
						player.changeAltWeapon("Hanz Pistol");
						cheevos.hanzPistol=true;
						break;
					case 4:
						player.changeAltWeapon("Laser Rifle");
						cheevos.laserrifle=true;
						break;
					case 5:
						player.changeAltWeapon("Tenchi Sword");
						cheevos.tenchisword=true;
						break;
					case 6:
						player.changeAltWeapon("Recoil Rifle");
						break;
				}
				
				// The token spent here is persisted by saveOptions at the end of this method.
				tokens--;
				
				break;
		}
		
		// Starts every character at full health, as set by its case above.
		player.gameObject.GetComponent<health>().currentHealth=player.gameObject.GetComponent<health>().maxHealth;
		
		characterSelectSplash.gameObject.SetActive(false);
		
		mainMenu=false;
		characterSelect=false;
		paused=false;
		Time.timeScale=1;
		// Input is suspended for 0.1 s so the select click does not also fire in gameplay.
		GameObject.Find("Player").GetComponent<controls>().enabled=false;
		paralyzed=true;
		paralyzedTimer=0.1f;
		saveOptions();
		
		// mainMenu is now false, so reloading applies the saved sensitivity, effects, SFX volume
		// and FOV to the new player and camera.
		loadOptions();
	}
	
	//doAchievements()
	//	Switches the rotating cubes in the menu to their got texture for every unlocked achievement.
	private void doAchievements() {
		// There are no else branches: each cube whose flag is set gets its Got texture, and the
		// others keep whatever texture they already had.
		if(cheevos.goodStart) {
			goodStart.material.SetTexture(0,goodStartGot);
		}
		if(cheevos.pacifist) {
			pacifist.material.SetTexture(0,pacifistGot);
		}
		if(cheevos.bottomFeeder) {
			bottomFeeder.material.SetTexture(0,bottomFeederGot);
		}
		if(cheevos.untouchable) {
			untouchable.material.SetTexture(0,untouchableGot);
		}
		if(cheevos.nightVision) {
			nightVision.material.SetTexture(0,nightVisionGot);
		}
		if(cheevos.sureFooting) {
			sureFooting.material.SetTexture(0,sureFootingGot);
		}
		if(cheevos.unsureFooting) {
			unsureFooting.material.SetTexture(0,unsureFootingGot);
		}
		if(cheevos.hehHehHeh) {
			hehHehHeh.material.SetTexture(0,hehHehHehGot);
		}
		if(cheevos.moneybags) {
			moneybags.material.SetTexture(0,moneybagsGot);
		}
		if(cheevos.padded) {
			padded.material.SetTexture(0,paddedGot);
		}
		if(cheevos.op) {
			op.material.SetTexture(0,opGot);
		}
		if(cheevos.gottaGoFast) {
			gottaGoFast.material.SetTexture(0,gottaGoFastGot);
		}
		if(cheevos.tyrus) {
			tyrus.material.SetTexture(0,tyrusGot);
		}
		if(cheevos.addicted) {
			addicted.material.SetTexture(0,addictedGot);
		}
		if(cheevos.notWorthTheTrouble) {
			notWorthTheTrouble.material.SetTexture(0,notWorthTheTroubleGot);
		}
		if(cheevos.chosenOne) {
			chosenOne.material.SetTexture(0,chosenOneGot);
		}
		if(cheevos.bigManOnCampus) {
			bigManOnCampus.material.SetTexture(0,bigManOnCampusGot);
		}
		if(cheevos.genocidal) {
			genocidal.material.SetTexture(0,genocidalGot);
		}
		if(cheevos.childAbuse) {
			childAbuse.material.SetTexture(0,childAbuseGot);
		}
		if(cheevos.progress) {
			progress.material.SetTexture(0,progressGot);
		}
		if(cheevos.welcomeToNaziHell) {
			welcomeToNaziHell.material.SetTexture(0,welcomeToNaziHellGot);
		}
		if(cheevos.naziKiller) {
			naziKiller.material.SetTexture(0,naziKillerGot);
		}
		if(cheevos.victory) {
			victory.material.SetTexture(0,victoryGot);
		}
		if(cheevos.theresMore) {
			theresMore.material.SetTexture(0,theresMoreGot);
		}
		if(cheevos.trueVictory) {
			trueVictory.material.SetTexture(0,trueVictoryGot);
		}
		if(cheevos.tank) {
			tank.material.SetTexture(0,tankGot);
		}
		if(cheevos.gilead) {
			gilead.material.SetTexture(0,gileadGot);
		}
		if(cheevos.bouncer) {
			bouncer.material.SetTexture(0,bouncerGot);
		}
		if(cheevos.gorton) {
			gorton.material.SetTexture(0,gortonGot);
		}
		if(cheevos.bowie) {
			bowie.material.SetTexture(0,bowieGot);
		}
		if(cheevos.dynomite) {
			dynomite.material.SetTexture(0,dynomiteGot);
		}
		if(cheevos.pickyEater) {
			pickyEater.material.SetTexture(0,pickyEaterGot);
		}
		if(cheevos.jackOfAllTrades) {
			jackOfAllTrades.material.SetTexture(0,jackOfAllTradesGot);
		}
		if(cheevos.seriousPlayer) {
			seriousPlayer.material.SetTexture(0,seriousPlayerGot);
		}
		if(cheevos.completionist) {
			completionist.material.SetTexture(0,completionistGot);
		}
		if(cheevos.heavyHitter) {
			heavyHitter.material.SetTexture(0,heavyHitterGot);
		}
		if(cheevos.frugal) {
			frugal.material.SetTexture(0,frugalGot);
		}
		if(cheevos.whoYaGonnaCall) {
			whoYaGonnaCall.material.SetTexture(0,whoYaGonnaCallGot);
		}
		if(cheevos.whoYaGonnaCallTwice) {
			whoYaGonnaCallTwice.material.SetTexture(0,whoYaGonnaCallTwiceGot);
		}
		if(cheevos.doubleTap) {
			doubleTap.material.SetTexture(0,doubleTapGot);
		}
		if(cheevos.tooEasy) {
			tooEasy.material.SetTexture(0,tooEasyGot);
		}
		if(cheevos.monsterHunter) {
			monsterHunter.material.SetTexture(0,monsterHunterGot);
		}
		if(cheevos.findersKeepers) {
			findersKeepers.material.SetTexture(0,findersKeepersGot);
		}
		if(cheevos.oneManArmory) {
			oneManArmory.material.SetTexture(0,oneManArmoryGot);
		}
		if(cheevos.paraNUT) {
			paraNUT.material.SetTexture(0,paraNUTGot);
		}
	}
}
