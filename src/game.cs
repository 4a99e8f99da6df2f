/*
 * Runs a minigolf game's whole front end through Unity's immediate-mode GUI, and survives scene
 * loads so the round's state carries from hole to hole. The static menu id picks which screen
 * OnGUI draws on each call: main menu, level select, in-game HUD, pause, hole complete or final
 * score. Awake starts the music, requests an interstitial and seeds saved progress. Each frame
 * Update scores the current hole against par and, once isInHole is set, copies the result into
 * holesHits and holesTotal. OnGUI then saves those as best records and sums them into
 * totalGameScore. This class reads and resets the public statics noOfHits, isInHole and
 * levelLoaded between holes, and other scripts can reach them too.
 */
using UnityEngine;
using System;

public class game : MonoBehaviour {
	
	
	/// <summary>
	/// Screen ids compared against menu. mainMenu is never assigned, so it stays 0, and menu also
	/// starts at 0, which is why the game opens on the main menu.
	/// </summary>
	static public int gameMenu=1;
	static public int levelSelectMenu=3;
	
	
	static public int scoreMenu=2;
	static public int pauseMenu=4;
	/// <summary>
	/// Strokes on the current hole. It is reset to 0 when a hole is restarted, advanced or
	/// abandoned.
	/// </summary>
	static public int noOfHits;
	static public bool isInHole=false;
	/// <summary>
	/// The HUD block in OnGUI draws only while this is true. Starting a hole sets it false.
	/// </summary>
	static public bool levelLoaded=true;
	
	static public bool showLoadingScreen=false;
	
	static public int menu;
	static public int mainMenu;
	
	static public bool isInBirdMode;
	
	static public bool musicIsMuted=false;
	public bool forMobile=true;
	public GameObject IAPObject;
	
	/// <summary>
	/// Number of the last hole. When curentHole equals it, the complete screen shows Finish instead
	/// of Next.
	/// </summary>
	public int noOfHoles;
	
	/// <summary>
	/// Par per hole, indexed by hole number. The level grid reads holes[1] to holes[20], so it
	/// needs at least 21 entries. Update reads holes[curentHole] every frame, so curentHole must
	/// always be a valid index.
	/// </summary>
	public int[] holes;
	/// <summary>
	/// Strokes taken per hole, written by Update once the ball is in the hole.
	/// </summary>
	public int[] holesHits;
	/// <summary>
	/// Strokes minus par per hole. The hole-complete screen sums entries 1 to curentHole into
	/// totalGameScore.
	/// </summary>
	public int[] holesTotal;
	
	/// <summary>
	/// Current hole number, which is also the scene build index loaded for that hole.
	/// </summary>
	public int curentHole;
	public int holeTotalScore;
	public int totalGameScore;
	
	/// <summary>
	/// Reference layout size. The Rect coordinates throughout OnGUI are in this space and get
	/// scaled by GUI.matrix.
	/// </summary>
	public float normalSW;
	public float normalSH;
	
	//Texture, Font and staff
	public GUISkin minigolfSkin;
	public Texture2D loadingScreen;
	public Texture2D winScreen;
	
	public Texture2D scores9;
	public Texture2D scores19;
	
	public Texture2D parHits;
	public Texture2D holeTotal;
	
	public Texture2D scoreMenuTexture;
	public Texture2D totalScoreTex;
	
	public Texture2D levelEmpty;
	public Texture2D levelEmptyText;
	public Texture2D levelBlockedText;
	
	/// <summary>
	/// Raises the bottom HUD panels by this many layout units.
	/// </summary>
	public float hudOffsetY=0;
	public float finishScreenXOffset=0;
	
	public Texture2D mainMenuBack;
	
	public Texture2D selectLevelBar;
	public Texture2D selectLevelMenu;
	
	public Texture2D AppStore;
	public Texture2D PlayStore;
	
	public Texture2D Speaker;
	public Texture2D SpeakerMute;
	
	public	AudioClip music;
	
	/// <summary>
	/// When 1, the level grid draws rows three and four (holes 11 to 20). Awake reads it from
	/// PlayerPrefs "contentUnlocked" with a default of 1. unlockContent changes only this static.
	/// </summary>
	static public int levelUnlock;
	static public bool levelSelection;
	
	public bool isOnTheSecondPage = false;
	public Texture2D arrowR;
	public Texture2D arrowL;
	public bool changeColor=false;
	
	public GameObject ALPrefab;
	public GameObject ARPrefab;
	
	static public bool winGame;
	
	//IAS
	public GameObject IASObject;
	public IAS IASInstance;
	
	//Admob
	public GameObject AdMob;
	
	/// <summary>
	/// One-shot request flag. The first main-menu OnGUI call that sees it true fetches an ad and
	/// clears it. Screens that return to the main menu set it again.
	/// </summary>
	public bool loadAds;
	public int adTimer = 0;
	
	//Interstitial Ads
	static public bool interstitialLoaded=false;
	
	static public string MoreGamesURL = "https://play.google.com/store/apps/developer?id=Example+Studio";
	
	/*---------------------------
		Hot and Trending Ad
	-----------------------------*/
	
	public bool IASLoaded=false;
	public Texture2D swipeIcon;
	
	/// <summary>
	/// The swipe hint's x position and its per-call speed. Starting or resuming a hole resets both
	/// to swipeDefaultX and defaultIconSpeed.
	/// </summary>
	public float swipeIconX;
	public float swipeIconSpeed;
	public float defaultIconSpeed= 1.5f;
	public float swipeIconAccel= 0.1f;
	
	/// <summary>
	/// Alpha from 0 to 1 for the swipe hint's fade. Its field default is 0, so the first cycle
	/// fades in before the icon moves.
	/// </summary>
	public float swipeColour;
	
	public float swipeDefaultX = 692;
	
	/// <summary>
	/// Countdown for the tap hint's bob. It drops by half of Time.deltaTime per call and, on
	/// passing below 0, toggles tapIconY between 1 and 2. With tapIconDefault 1, that toggle comes
	/// roughly every two seconds.
	/// </summary>
	public float tapIconTimer= 1;
	public float tapIconDefault= 1;
	public float tapIconY= 1;
	
	/// <summary>
	/// Set by Awake when no "Level" key exists. The first Start press then goes straight to hole 1
	/// instead of the level grid.
	/// </summary>
	public bool firstLoad=false;
	/// <summary>
	/// Tutorial step shown on hole 1: 1 swipe to aim, 2 double-tap, 3 tap the ball. This class only
	/// ever resets it to 1.
	/// </summary>
	static public int tutorialPhase=1;
	
	
	//Menu borders
	public Texture2D border;
	public int borderWidth;
	
	/// <summary>
	/// Recomputed at the top of each OnGUI call, true only while on hole 1.
	/// </summary>
	[System.NonSerialized] static public bool tutorialText=false;
	
	/// <summary>
	/// GameObject.Find returns null when no object has the name, so a scene without "IAS" makes
	/// GetComponent throw here. DontDestroyOnLoad keeps this object, its arrays and its music alive
	/// across every LoadLevel below.
	/// </summary>
	public virtual void  Awake (){
		IASObject = GameObject.Find ("IAS");
		IASInstance = (IAS)IASObject.GetComponent (typeof(IAS));

		AdMob = GameObject.Find ("AdmobAdAgent");
		
		// audio is the AudioSource on this GameObject. The mute buttons later toggle its volume
		// between 0 and 0.25.
		audio.loop=true;
		audio.clip = music;
		audio.Play();
		
		IASLoaded = false;
		
		AdmobAd.Instance().LoadInterstitialAd(true);
		
		DontDestroyOnLoad(this);
		// "Level" holds how many holes are unlocked. Hole i+1 is open when Level > i, so the
		// starting value 1 opens only hole 1.
		if (!PlayerPrefs.HasKey ("Level")) {
			firstLoad=true;
			PlayerPrefs.SetInt ("Level", 1);
		}
		
		IAPObject=GameObject.Find("StartUpGameObject");
		
		levelUnlock=PlayerPrefs.GetInt("contentUnlocked", 1);
		
		// Falls back to English when no language has been chosen, because every texture path below
		// includes the language code.
		if(!Language.Selected) Language.SwitchLanguage("EN");
		
		loadAds=true;
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame. The screen blocks below are separate ifs, so a
	/// button that changes menu can make a later block draw in the same call.
	/// </summary>
	public virtual void  OnGUI (){
		if(curentHole == 1)
			tutorialText=true;
		else
			tutorialText=false;
		
		//GUI
		GUI.depth = 2;
		GUI.skin = minigolfSkin;
		
		string CurrLang=Language.getCurrentLanguage();
		
		// The skin's styles are shared, so the size is reset to 15 first. Otherwise a previous
		// language's size would stick for languages the switch doesn't list.
		GUI.skin.GetStyle("levelpar").fontSize=15;
		
		switch(Language.CurrentLanguage()){
		case LanguageCode.German:
			GUI.skin.GetStyle("levelpar").fontSize=12;
			break;
		case LanguageCode.French:
			GUI.skin.GetStyle("levelpar").fontSize=18;
			break;
		case LanguageCode.Portuguese:
			GUI.skin.GetStyle("levelpar").fontSize=10;
			break;
		case LanguageCode.Russian:
			GUI.skin.GetStyle("levelpar").fontSize=10;
			break;
		case LanguageCode.TChinese:
			GUI.skin.GetStyle("levelpar").fontSize=15;
			break;
		default:
			break;
		}
		//Start Button
		GUI.skin.GetStyle("startgame").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/StartButton",typeof(Texture2D));
		// Every localized texture is reloaded from "Languages/Assets/<code>/..." on each call, so
		// switching language takes effect without rebuilding the skin.
		GUI.skin.GetStyle("startgame").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/StartButton",typeof(Texture2D));
		
		//Level Select Board
		selectLevelBar=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/LevelSelect_Board", typeof(Texture2D));
		
		//Loading Screen
		loadingScreen=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Loading", typeof(Texture2D));
		
		//Ui Textures
		parHits=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/GUI_left", typeof(Texture2D));
		holeTotal=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/GUI_right", typeof(Texture2D));
		scoreMenuTexture=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/GUI_score", typeof(Texture2D));
		
		//Main Menu
		GUI.skin.GetStyle("mainmenu").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Menu_button",typeof(Texture2D));
		GUI.skin.GetStyle("mainmenu").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Menu_button",typeof(Texture2D));	
		
		//Next Hole Button
		GUI.skin.GetStyle("nexthole").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Next_button",typeof(Texture2D));
		GUI.skin.GetStyle("nexthole").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Next_button",typeof(Texture2D));

		//Resume Button
		GUI.skin.GetStyle("resume").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Resume_button",typeof(Texture2D));
		GUI.skin.GetStyle("resume").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Resume_button",typeof(Texture2D));
		
		//Restart Button
		GUI.skin.GetStyle("restartbutton").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Retry_button",typeof(Texture2D));
		GUI.skin.GetStyle("restartbutton").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Retry_button",typeof(Texture2D));
		
		//Finish Hole Button
		GUI.skin.GetStyle("finish").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Finish_button",typeof(Texture2D));
		GUI.skin.GetStyle("finish").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Finish_button",typeof(Texture2D));
		
		//Final Game Texture
		winScreen=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/WinScreen",typeof(Texture2D));
		totalScoreTex=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Final_Score",typeof(Texture2D));
		
		//Exit Button
		GUI.skin.GetStyle("exit").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Exit_button",typeof(Texture2D));
		GUI.skin.GetStyle("exit").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Exit_button",typeof(Texture2D));
		
		//Guide Button
		GUI.skin.GetStyle("guide").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Walkthrough_button",typeof(Texture2D));
		GUI.skin.GetStyle("guide").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Walkthrough_button",typeof(Texture2D));
		
		//Language Flag
		GUI.skin.GetStyle("currFlag").normal.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Flag",typeof(Texture2D));
		GUI.skin.GetStyle("currFlag").hover.background=(Texture2D)Resources.Load("Languages/Assets/"+CurrLang+"/Flag",typeof(Texture2D));
		
		GUI.matrix = Matrix4x4.Scale(new  Vector3 (Screen.width / normalSW, Screen.height / normalSH, 1));
		
		
		// Only this second matrix stays in effect. It scales x by Screen.width/normalSW and y by
		// Screen.height/768. For example, with normalSW 1024 on a 2048x1536 screen, both factors
		// are 2.
		Vector2 ratio = new Vector2(Screen.width / normalSW, Screen.height / 768f);
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (ratio.x, ratio.y, 1));
		
		// These full-screen overlays are drawn first, so the menu controls drawn after them appear
		// on top.
		if(showLoadingScreen) GUI.DrawTexture( new  Rect (0, 0, normalSW, normalSH), loadingScreen);
		if(winGame) GUI.DrawTexture( new  Rect (0, 0, normalSW, normalSH), winScreen);
		//IAS
		if(menu==mainMenu){
			
            if(Screen.lockCursor) Screen.lockCursor=false;
            if(!Screen.showCursor) Screen.showCursor=true;
			
			// The one-shot fetch: loadAds is cleared right after starting the coroutine, so the
			// request isn't repeated on every GUI call.
			if(loadAds==true){
				StartCoroutine(IASInstance.GetAdvert(MELRATEC.Enums.AdSize.IPADFULLRECT));
				loadAds=false;
			}
           
            
			//Main menu background
			GUI.DrawTexture(new Rect(0,0,normalSW,normalSH),mainMenuBack, ScaleMode.ScaleAndCrop);
			
			if(GUI.Button(new Rect(620,640,256,96),string.Empty,"startgame")){
				
				// On the very first launch Start skips the level grid and opens hole 1 directly,
				// with the tutorial animation reset. Later launches go to levelSelectMenu.
				if(firstLoad){
					firstLoad = false;
					
					curentHole = 1;
					
					AdmobAd.Instance().ShowInterstitialAd();
					
					Application.LoadLevel (1);
					showLoadingScreen=true;
					// Hides the HUD until levelLoaded becomes true again.
					levelLoaded=false;
					menu =  gameMenu;
					
					StartCoroutine(IASInstance.GetAdvert(MELRATEC.Enums.AdSize.IPADFULLRECT));
					
					swipeIconX = swipeDefaultX;
					tutorialPhase = 1;
					swipeIconSpeed= defaultIconSpeed;
				}else{
					menu=levelSelectMenu;
				}
				
				loadAds=true;
				IASLoaded = false;
				
			}
			
			float IASWidth=400;
			float IASHeight=400;
			
			float IASOffsetX=25;
			float IASOffsetY=225;
			
			// A fetched ad is shown only if its texture is taller than 300 pixels. Otherwise the
			// bundled default square from Resources is drawn in the same place.
			if(IASInstance.LoadedAdTexture!=null && IASInstance.LoadedAdTexture.height>300){

				// Centres the border on the ad. With borderWidth 10, the border rect is (20, 220,
				// 410, 410) around the 400x400 ad at (25, 225). borderWidth/2 is integer division.
				if(border!=null) GUI.DrawTexture(new Rect(IASOffsetX-borderWidth/2, IASOffsetY-borderWidth/2, IASWidth+borderWidth, IASHeight+borderWidth), border);

				GUI.DrawTexture(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), IASInstance.LoadedAdTexture);

				if (!IASLoaded) {
					IASLoaded = true;
					Analytics.gua.sendEventHit("Internal Advertisements", "AdShown", IASInstance.LoadedAdInfo.AdUrl + " - Main Menu");
				}
				
			}else{//default ad 
				GUI.DrawTexture(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), (Texture2D)Resources.Load("GUI/IASDefaultSquare",typeof(Texture2D)));
			}
			
			
			
			// An invisible button over the ad area. It opens the loaded ad's URL when ad info
			// exists and MoreGamesURL otherwise, logging a different event for each.
			if(GUI.Button(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), string.Empty, "IAS")){
				
				
				if (IASInstance.LoadedAdInfo != null){
					Application.OpenURL(IASInstance.LoadedAdInfo.AdUrl);
					Analytics.gua.sendEventHit("Internal Advertisements", "AdClicked", IASInstance.LoadedAdInfo.AdUrl + " - Main Menu");	
				}else{
					Application.OpenURL(MoreGamesURL);
					
					Analytics.gua.sendEventHit("Internal Advertisements", "Default Ad Clicked: linked to App Store" , "Main Menu");	
				}
				
				
			}
			
			//ad to change language
			if(GUI.Button(new Rect(20,20,99.6f,54),string.Empty, "currFlag" )){
				Language.resetLanguage();
				Application.LoadLevel(21);
				// Destroy(this) removes only this component, so the persistent GameObject and its
				// AudioSource stay.
				Destroy(this);
			}
			
			
			
			if(GUI.Button(new Rect(620,500,256,96),string.Empty,"moregames")){
				Application.OpenURL(MoreGamesURL);
				
				Analytics.gua.sendEventHit("More Games", "ButtonClicked", "Main Menu");	
			}
			
			
			// On Android the back key arrives as KeyCode.Escape, so back on the main menu quits
			// the app.
			if(Input.GetKeyDown(KeyCode.Escape)){
				GA.API.Quality.NewEvent("PlayerQuitsApp", Application.loadedLevel, 0, 0);
				Application.Quit();
			}
		}
		
		//Level Select
		
		if(menu==levelSelectMenu){
			
			// Escape (back) returns to the main menu and re-arms the ad fetch and the AdShown
			// event.
			if(Input.GetKeyDown(KeyCode.Escape)){
				menu=mainMenu;
				loadAds=true;
				IASLoaded = false;
			}
			
            if(Screen.lockCursor) Screen.lockCursor=false;
            if(!Screen.showCursor) Screen.showCursor=true;

			GUI.DrawTexture(new Rect(0,0, normalSW, normalSH), selectLevelMenu);
			GUI.DrawTexture(new Rect(normalSW*0.05f, normalSH*0.15f, normalSW*0.9f, normalSH*0.8f), selectLevelBar);
			
			bool gridDrawn=false;
			
			
			if(GUI.Button(new Rect(10,10,256,96),string.Empty,"mainmenu")){
				menu=mainMenu;
				loadAds=true;
				IASLoaded = false;
			}
			
			//More Games button
			if (GUI.Button (new Rect (310, 10, 256, 96), string.Empty, "moregames")) {
				Application.OpenURL (MoreGamesURL);
				Analytics.gua.sendEventHit("More Games", "ButtonClicked", "Level Select");	
			}
			
			if(!musicIsMuted){
				if(GUI.Button(new Rect(800,0,128,128),string.Empty,"mute")){
					musicIsMuted=true;
					this.gameObject.audio.volume=0;
				}
			}else{
				if(GUI.Button(new Rect(800,0,128,128),string.Empty,"unmute")){
					musicIsMuted=false;
					this.gameObject.audio.volume=0.25f;
				}
			}
			
			if(!gridDrawn){
				// Lays out 20 cells, five per row, 150 units apart in x starting at 185, with rows
				// at y 184, 304, 424 and 544. For i below 5 the else branch at the row-two check
				// also runs, but its range checks draw nothing. So rows three and four appear only
				// when levelUnlock is 1.
				for(int i=0; i< 20; i++){
					// Picks the open or locked cell art. For example, Level 3 opens cells 0 to 2,
					// which are holes 1 to 3.
					if(PlayerPrefs.GetInt("Level")>i) levelEmpty=levelEmptyText;
					else levelEmpty=levelBlockedText;
					
					if(i<5){
						
						
						GUI.DrawTexture(new Rect(185+(150*i),184,100,100),levelEmpty);
						
						
						if(PlayerPrefs.GetInt("Level")>i){
							
							GUI.Label (new Rect(185+(150*i), 
							                    170,
							                    100,100),(i+1).ToString());
							
							GUI.Label (new Rect(185+(150*i), 
							                    193,
							                    100,100),Language.Get("PAR")+" : "+holes[i+1], "levelPar");
							
							
							// Records are keyed by the zero-based cell index, so hole n's best is
							// stored under "RecordLevel"+(n-1). The hole-complete block writes it
							// the same way.
							if(PlayerPrefs.HasKey("RecordLevel"+i)){
								
								GUI.Label (new Rect(185+(150*i), 
								                    210,
								                    100,100),Language.Get("BEST")+" : "+PlayerPrefs.GetInt("RecordLevel"+i), "levelPar");
							}
						}    
						
						
					}
					
					
					if(i>=5 && i<10){
						GUI.DrawTexture(new Rect(185+(150*(i-5)),304,100,100),levelEmpty);
						
						if(PlayerPrefs.GetInt("Level")>i) {
							
							GUI.Label (new Rect(185+(150*(i-5)), 290,
							                    100,100),(i+1).ToString());
							
							
							GUI.Label (new Rect(185+(150*(i-5)), 
							                    313,
							                    100,100),Language.Get("PAR")+" : "+holes[i+1], "levelPar");
							
							
							if(PlayerPrefs.HasKey("RecordLevel"+i)){
								
								GUI.Label (new Rect(185+(150*(i-5)), 
								                    330,
								                    100,100),Language.Get("BEST")+" : "+PlayerPrefs.GetInt("RecordLevel"+i), "levelPar");
							}
							
							
						}
					}  else   if(levelUnlock==1){
						
						
						if(i>=10 && i<15){
							
							GUI.DrawTexture(new Rect(185+(150*(i-10)),424,100,100),levelEmpty);
							
							if(PlayerPrefs.GetInt("Level")>i) {
								GUI.Label (new Rect(185+(150*(i-10)), 410,
								                    100,100),(i+1).ToString());
								
								GUI.Label (new Rect(185+(150*(i-10)), 
								                    433,
								                    100,100),Language.Get("PAR")+" : "+holes[i+1], "levelPar");
								
								if(PlayerPrefs.HasKey("RecordLevel"+i)){
									
									GUI.Label (new Rect(185+(150*(i-10)), 450,
									                    100,100),Language.Get("BEST")+" : "+PlayerPrefs.GetInt("RecordLevel"+i), "levelPar");
								}
							}
						}
						
						if(i>=15 && i<20 ){
							
							GUI.DrawTexture(new Rect(185+(150*(i-15)),544,100,100),levelEmpty);
							
							if(PlayerPrefs.GetInt("Level")>i) {
								
								
								GUI.Label (new Rect(185+(150*(i-15)), 530,
								                    100,100),(i+1).ToString());
								
								GUI.Label (new Rect(185+(150*(i-15)), 
								                    553,
								                    100,100),Language.Get("PAR")+" : "+holes[i+1], "levelPar");
								
								
								if(PlayerPrefs.HasKey("RecordLevel"+i)){
									
									GUI.Label (new Rect(185+(150*(i-15)), 570,
									                    100,100),Language.Get("BEST")+" : "+PlayerPrefs.GetInt("RecordLevel"+i), "levelPar");
								}
								
								
							}
						}
					}    
					
				}    
				
			}
			    
			
			
			
			gridDrawn=true;
			
			// The click test checks all 20 cells against the Level progress only; it doesn't look
			// at levelUnlock.
			if(Input.GetMouseButtonDown(0)){
				for(int i=0; i< 20; i++){
					// Row is i/5 (0 to 3) and col is i modulo 5; cell 7 is row 1, column 2. Rows are
					// 120 units apart, matching the drawn rows at y 184, 304, 424 and 544.
					int row = i/5;
					int col = i-5*(row %5);
					
					
					if(new Rect(185+(col*150), 184+(row*120), 100,100).Contains(Event.current.mousePosition)){
						if(PlayerPrefs.GetInt("Level")>i){
							// The hole number doubles as the scene index, so cell 7 loads scene 8
							// as hole 8.
							curentHole = i + 1;
							Application.LoadLevel(curentHole);
							showLoadingScreen= true;
							levelLoaded = false;
							menu = gameMenu;
							
							StartCoroutine(IASInstance.GetAdvert(MELRATEC.Enums.AdSize.IPADFULLRECT));
							
							swipeIconX = swipeDefaultX;
							tutorialPhase = 1;
							swipeIconSpeed= defaultIconSpeed;
							
							AdmobAd.Instance().ShowInterstitialAd();
							IASLoaded = false;
						}
					}
				}
			}
			

			
		}
		
		//IAS
		if(menu==scoreMenu){

			float IASWidth=400;
			float IASHeight=400;
			
			float IASOffsetX=25;
			float IASOffsetY=230;
			
			if(IASInstance.LoadedAdTexture!=null && IASInstance.LoadedAdTexture.height>300){

				if(border!=null) GUI.DrawTexture(new Rect(IASOffsetX-borderWidth/2, IASOffsetY-borderWidth/2, IASWidth+borderWidth, IASHeight+borderWidth), border);

				GUI.DrawTexture(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), IASInstance.LoadedAdTexture);

				if (!IASLoaded) {
					IASLoaded = true;
					Analytics.gua.sendEventHit("Internal Advertisements", "AdShown", IASInstance.LoadedAdInfo.AdUrl + " - Final Score Screen");		
				}
				
			}else{//default ad 
				GUI.DrawTexture(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), (Texture2D)Resources.Load("GUI/IASDefaultSquare",typeof(Texture2D)));
			}
			
			if(GUI.Button(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), string.Empty, "IAS")){
				
				if (IASInstance.LoadedAdInfo != null){
				Application.OpenURL(IASInstance.LoadedAdInfo.AdUrl);
				
					Analytics.gua.sendEventHit("Internal Advertisements", "AdClicked", IASInstance.LoadedAdInfo.AdUrl + " - Final Score Screen");
				}else{
					
					Application.OpenURL(MoreGamesURL);
					Analytics.gua.sendEventHit("Internal Advertisements", "Default Ad Clicked: linked to App Store", "Final Score Screen");	
				}
			}

			
			GUI.DrawTexture(new Rect(469, 250, 512,256), totalScoreTex);
			
			// Shows totalGameScore as it was last summed by the hole-complete block.
			GUI.Label(new Rect(661, 335, 128,128), string.Empty + totalGameScore, "gametotal");
			
			
			// Clears the win overlay and every per-round counter, so a new round starts from hole
			// 1 with zero strokes.
			if(GUI.Button(new Rect(597, 520, 256, 98),string.Empty, "mainmenu")){
				winGame = false;
				
					Application.LoadLevel(0);
					Screen.lockCursor=false;
					Screen.showCursor=true;
					menu=mainMenu;
					loadAds=true;
					
					isInHole=false;
					curentHole=1;
					noOfHits=0;
					holeTotalScore=0;
					totalGameScore=0;
					
					//ad
					IASLoaded = false;
			}
			
			if (GUI.Button (new Rect (597, 640, 256, 96), string.Empty, "moregames")) {
				Application.OpenURL (MoreGamesURL);
				Analytics.gua.sendEventHit("More Games", "ButtonClicked", "Final Score Screen");	
			}
			
		}
	
		// In-game HUD, shown only while the hole is being played and its scene is marked loaded.
		if(menu==gameMenu && !isInHole && levelLoaded) {
			
				// Pause disables the spawned ball's ballControl. This turns it back on the first
				// time the HUD is drawn after play resumes.
				if(GameObject.Find("ball(Clone)")) {
					if (((ballControl)GameObject.Find("ball(Clone)").GetComponent(typeof(ballControl))).enabled == false) {
					((ballControl)GameObject.Find("ball(Clone)").GetComponent(typeof(ballControl))).enabled = true;
				}
			}
			
				// The left panel shows par and strokes; the right panel shows the hole number and
				// strokes relative to par.
				GUI.DrawTexture(new Rect(10,698-hudOffsetY,134,70),parHits);
				GUI.DrawTexture(new Rect(880,698-hudOffsetY,134,70),holeTotal);
				
				GUI.Label(new Rect(80, 700-hudOffsetY, 40, 30), string.Empty + holes[curentHole], "score");
				GUI.Label(new Rect(80, 731-hudOffsetY, 40, 30), string.Empty + noOfHits, "score");
				
				
				
				GUI.Label(new Rect(970, 700-hudOffsetY, 40, 30), string.Empty + curentHole, "score");
				GUI.Label(new Rect(970, 731-hudOffsetY, 40, 30), string.Empty + holeTotalScore, "score");
				
				// Touch platforms get a pause button and the three-step tutorial. Other platforms
				// get a text pause button and only the swipe step.
				if (Application.platform == RuntimePlatform.IPhonePlayer
				    || Application.platform == RuntimePlatform.Android) {
					if(GUI.Button(new Rect(448,0,128,128),string.Empty, "pausemenu")){
						menu=pauseMenu;
						IASLoaded = false;
					}

					if (tutorialText == true) {
						if (tutorialPhase == 1) {
							// Swipe hint animation, stepped once per GUI call. The icon moves left
							// by swipeIconSpeed. Above x 400 with full alpha it speeds up by
							// swipeIconAccel; from 400 down to 150 it slows; otherwise speed is
							// forced to 0. With default x 692, speed 1.5 and accel 0.1, the first
							// call gives x 690.5 and speed 1.6.
							swipeIconX -= swipeIconSpeed ;
							//bounce back
							if(swipeIconX > 400 && swipeColour >= 1){
								swipeIconSpeed += swipeIconAccel ;
								swipeColour=1;
							}else if(swipeIconX >= 150 && swipeColour >=1){
								swipeIconSpeed -= swipeIconAccel ;
							}else{
								swipeIconSpeed = 0;
							}
							
							// Once stopped left of 200, alpha falls by Time.deltaTime per call,
							// because 2*(dt/2) is dt. When alpha reaches 0 the icon jumps back to
							// swipeDefaultX. Stopped there, right of 200, alpha climbs until the
							// speed-up branch pins it at 1 and the sweep repeats.
							if(swipeIconSpeed == 0 &&swipeIconX< 200){
								swipeColour-= 2*(Time.deltaTime/2);
								
								GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, swipeColour);
							}else if(swipeIconSpeed == 0 &&swipeIconX> 200){
								swipeColour+= 2*(Time.deltaTime/2);
								GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, swipeColour);
							}
							
							if(swipeColour<=0){
								swipeIconX = swipeDefaultX;
							}
							
							// GUI.color tints every later draw. Outside bird mode it is reset to
							// opaque, so the icon sits still at swipeDefaultX. In bird mode it
							// slides and fades.
							if(!isInBirdMode){
								GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
							}
							
							if(isInBirdMode){
								GUI.DrawTexture(new Rect(swipeIconX,200, 128, 128), swipeIcon);
							}else{
								GUI.DrawTexture(new Rect(swipeDefaultX,200, 128, 128), swipeIcon);
							}
							
							//Text shadows
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
							
							// Draws shadow copies with styles howToPlayText2 to howToPlayText5
							// first, then the main style on top.
							for(int i =2; i< 6; ++i)
								GUI.Label(new Rect(312,125, 400, 50), "Swipe here to aim", "howToPlayText" + i);
							
							GUI.Label(new Rect(312,125, 400, 50), "Swipe here to aim", "howToPlayText");
							
						}else if(tutorialPhase == 2){
							// Phase 2 bobs the icon 10 units in place by switching between y 200
							// and 210 whenever tapIconTimer runs out.
							if(tapIconY == 1)GUI.DrawTexture(new Rect(swipeDefaultX,200, 128, 128), swipeIcon);
							else GUI.DrawTexture(new Rect(swipeDefaultX,210, 128, 128), swipeIcon);
							if(tapIconTimer >= 0) tapIconTimer-= (Time.deltaTime/2);
							else{
								tapIconTimer = tapIconDefault;
								if(tapIconY == 1) tapIconY = 2;
								else tapIconY = 1;
							}
							
							for(int i =2; i< 6; ++i)
								GUI.Label(new Rect(312,125, 400, 50), "Double-tap to aim at the flag", "howToPlayText" + i);
							
							GUI.Label(new Rect(312,125, 400, 50), "Double-tap to aim at the flag", "howToPlayText");
							
						}else if(tutorialPhase == 3){
							// Phase 3 uses the same bob timer, with the icon moved 300 units left
							// and down to y 550.
							if(tapIconY == 1)GUI.DrawTexture(new Rect(swipeDefaultX-300,550, 128, 128), swipeIcon);
							else GUI.DrawTexture(new Rect(swipeDefaultX-300,560, 128, 128), swipeIcon);
							if(tapIconTimer >= 0) tapIconTimer-= (Time.deltaTime/2);
							else{
								tapIconTimer = tapIconDefault;
								if(tapIconY == 1) tapIconY = 2;
								else tapIconY = 1;
							}
							
							for(int i =2; i< 6; ++i)
								GUI.Label(new Rect(312,130, 400, 50), "Tap the ball once to start the power bar, tap again to take a shot", "howToPlayText" + i);
							
							GUI.Label(new Rect(312,130, 400, 50), "Tap the ball once to start the power bar, tap again to take a shot", "howToPlayText");
						}
						
						
					}
					
					
				} else {
					if(GUI.Button(new Rect(487, 30, 50, 50), Language.Get("PRESS_ESC"),
					   "pauseText")){
						menu=pauseMenu;
						
						IASLoaded = false;
					}

					if(tutorialText == true && tutorialPhase == 1){
						swipeIconX -= swipeIconSpeed ;
						//bounce back
						if(swipeIconX > 400 && swipeColour >= 1){
							swipeIconSpeed += swipeIconAccel ;
							swipeColour=1;
						}else if(swipeIconX >= 150 && swipeColour >=1){
							swipeIconSpeed -= swipeIconAccel ;
						}else{
							swipeIconSpeed = 0;
						}
						
						if(swipeIconSpeed == 0 &&swipeIconX< 200){
							swipeColour-= 2*(Time.deltaTime/2);
							
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, swipeColour);
						}else if(swipeIconSpeed == 0 &&swipeIconX> 200){
							swipeColour+= 2*(Time.deltaTime/2);
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, swipeColour);
						}
						
						if(swipeColour<=0){
							swipeIconX = swipeDefaultX;
						}
						
						if(!isInBirdMode){
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
						}
						
						if(isInBirdMode){
							GUI.DrawTexture(new Rect(swipeIconX,200, 128, 128), swipeIcon);
						}else{
							GUI.DrawTexture(new Rect(swipeDefaultX,200, 128, 128), swipeIcon);
						}
						
						GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
						for(int i =2; i< 6; ++i)
							GUI.Label(new Rect(312,125, 400, 50), "Swipe here to aim", "howToPlayText" + i);
						
						GUI.Label(new Rect(312,125, 400, 50), "Swipe here to aim", "howToPlayText");
					}

				}
	
				// Escape pauses from either platform's HUD.
				if(Input.GetKeyDown(KeyCode.Escape)){
					menu = pauseMenu;
					IASLoaded = false;
				}
			}
	


		// Pause screen. Each call it disables camera turning and ball control on
		// "CamControl(Clone)" and "ball(Clone)". Find returns null when either object is missing,
		// and GetComponent on that null throws.
		if(menu==pauseMenu){
            if(Screen.lockCursor) Screen.lockCursor=false;
            if(!Screen.showCursor) Screen.showCursor=true;


			if(!musicIsMuted){
				if(GUI.Button(new Rect(448,10,128,128),string.Empty,"mute")){
					musicIsMuted=true;
					this.gameObject.audio.volume=0;
				}
			}else{
				if(GUI.Button(new Rect(448,10,128,128),string.Empty,"unmute")){
					musicIsMuted=false;
					this.gameObject.audio.volume=0.25f;
				}
			}

			((camPivot)GameObject.Find("CamControl(Clone)").GetComponent(typeof(camPivot))).canTurnCamera = false;
			((ballControl)GameObject.Find("ball(Clone)").GetComponent(typeof(ballControl))).enabled = false;
			
			float IASWidth=450;
			float IASHeight=450;
			
			float IASOffsetX=100;
			float IASOffsetY=150;
			
			if(IASInstance.LoadedAdTexture!=null && IASInstance.LoadedAdTexture.height>300){

				if(border!=null) GUI.DrawTexture(new Rect(IASOffsetX-borderWidth/2, IASOffsetY-borderWidth/2, IASWidth+borderWidth, IASHeight+borderWidth), border);

				GUI.DrawTexture(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), IASInstance.LoadedAdTexture);

				if (!IASLoaded) {
					IASLoaded = true;
					Analytics.gua.sendEventHit("Internal Advertisements", "AdShown", IASInstance.LoadedAdInfo.AdUrl + " - Pause Menu");		
				}
				
			}else{//default ad 
				GUI.DrawTexture(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), (Texture2D)Resources.Load("GUI/IASDefaultSquare",typeof(Texture2D)));
			}
			
			if(GUI.Button(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), string.Empty, "IAS")){
				
				if (IASInstance.LoadedAdInfo != null){
					Application.OpenURL(IASInstance.LoadedAdInfo.AdUrl);
					
					Analytics.gua.sendEventHit("Internal Advertisements", "AdClicked", IASInstance.LoadedAdInfo.AdUrl + " - Pause Menu");
				}else{
					
					Application.OpenURL(MoreGamesURL);
					Analytics.gua.sendEventHit("Internal Advertisements", "Default Ad Clicked: linked to App Store", "Pause Menu");	
				}
			}
			
			//back buttons
			if(GUI.Button(new Rect(654,150, 256,98), string.Empty,"resume")){
				// Resuming resets the tutorial animation and re-enables camera turning. The ball's
				// control comes back through the HUD block on the next call.
				Time.timeScale = 1;
				menu = gameMenu;
				
				swipeIconX = swipeDefaultX;
				tutorialPhase = 1;
				swipeIconSpeed= defaultIconSpeed;
				
				((camPivot)GameObject.Find("CamControl(Clone)").GetComponent(typeof(camPivot))).canTurnCamera = true;
			}
			
			// Restart reloads the current scene by index and zeroes the stroke count. The
			// loaded-scene flag is left as it is.
			if(GUI.Button(new Rect(654, 270, 256, 98),string.Empty, "restartbutton")){
				Time.timeScale = 1;
				menu = gameMenu;
				
				swipeIconX = swipeDefaultX;
				tutorialPhase = 1;
				swipeIconSpeed= defaultIconSpeed;
				
				noOfHits = 0;
				Application.LoadLevel(Application.loadedLevel);
				((camPivot)GameObject.Find("CamControl(Clone)").GetComponent(typeof(camPivot))).canTurnCamera = true;
				((ballControl)GameObject.Find("ball(Clone)").GetComponent(typeof(ballControl))).enabled = true;
			}
			
			// Leaving for the main menu re-arms the ad fetch and loads scene 0, which this
			// persistent object survives.
			if(GUI.Button(new Rect(654,390, 256, 98),string.Empty, "mainmenu")){
				Time.timeScale = 1;
				menu = mainMenu;
				loadAds = true;
				IASLoaded = false;
				noOfHits = 0;
				Application.LoadLevel(0);
				curentHole=0;
				((camPivot)GameObject.Find("CamControl(Clone)").GetComponent(typeof(camPivot))).canTurnCamera = true;
				((ballControl)GameObject.Find("ball(Clone)").GetComponent(typeof(ballControl))).enabled = true;
			}
			
			// Opens a walkthrough video in the browser.
			if (GUI.Button(new Rect(256,640, 512, 98), string.Empty, "guide")) {
				
				Application.OpenURL("http://www.youtube.com/watch?v=VIDEO_ID");
			}
			
			if(GUI.Button(new Rect(654,510, 256, 96),string.Empty,"moregames")){
				Application.OpenURL(MoreGamesURL);
				Analytics.gua.sendEventHit("More Games", "ButtonClicked", "Pause Menu");	
			}
		}
		if (isInHole==true) {
            if(Screen.lockCursor) Screen.lockCursor=false;
            if(!Screen.showCursor) Screen.showCursor=true;
		}
		
		// Hole-complete screen. Update runs before OnGUI in a frame, so holesHits and holesTotal
		// for this hole are already filled in here.
		if (isInHole == true && menu == gameMenu) {	
			// Unlocks the next hole. For example, finishing hole 3 while Level is 3 raises it to
			// 4. Replaying an earlier hole never lowers it.
			if(PlayerPrefs.GetInt("Level")<curentHole+1){
				PlayerPrefs.SetInt("Level",curentHole+1);
			}

			// Stores the first score for this hole, then keeps whichever stroke count is lower on
			// later finishes.
			if(!PlayerPrefs.HasKey("RecordLevel"+(curentHole-1))){
				PlayerPrefs.SetInt ("RecordLevel"+(curentHole-1), holesHits[curentHole]);
			}else{
				if(PlayerPrefs.GetInt("RecordLevel"+(curentHole-1))>holesHits[curentHole]){
					PlayerPrefs.SetInt ("RecordLevel"+(curentHole-1), holesHits[curentHole]);
				}
			}
			
			// Zeroed and then re-summed from holesTotal[1] to holesTotal[curentHole] on each call,
			// so repeated GUI calls don't add the same holes twice.
			totalGameScore = 0;
			
			GUI.DrawTexture(new Rect(600, 109,300,350),scoreMenuTexture);
			
			GUI.Label(new Rect(820, 250, 30, 30), holes[curentHole].ToString(), "par");
			
			GUI.Label(new Rect(820, 360, 30, 30), holesHits[curentHole].ToString(), "hits");
			
			// Shown only when forMobile is off: image buttons that open store pages, with the
			// target chosen by the web player platform.
			if(!forMobile){
				Debug.Log("Buttons!");
				if(GUI.Button(new Rect(520,150,357,134),AppStore, "restartbutton")){
					if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer){
						Application.OpenURL("http://www.apple.com/");
					}else{
						Application.OpenURL("http://unity3d.com");
					}
				}
					
					  
				if(GUI.Button(new Rect(520,300, 357,134),PlayStore, "restartbutton")){
					if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer){
						Application.OpenURL("https://play.google.com/store");
					}
				}
			}
			
			
			for(int i=1; i<= curentHole ; i++){
				totalGameScore+=holesTotal[i];
			}
			
			float IASWidth=450;
			float IASHeight=450;
			
			float IASOffsetX=25;
			float IASOffsetY=175;
			
			if(IASInstance.LoadedAdTexture!=null && IASInstance.LoadedAdTexture.height>300){

				if(border!=null) GUI.DrawTexture(new Rect(IASOffsetX-borderWidth/2, IASOffsetY-borderWidth/2, IASWidth+borderWidth, IASHeight+borderWidth), border);

				GUI.DrawTexture(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), IASInstance.LoadedAdTexture);

				if (!IASLoaded) {
					IASLoaded = true;
					Analytics.gua.sendEventHit("Internal Advertisements", "AdShown: " + IASInstance.LoadedAdInfo.AdUrl, 
					                           " - Level Complete Screen");		
				}
				
			}else{//default ad 
				GUI.DrawTexture(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), (Texture2D)Resources.Load("GUI/IASDefaultSquare",typeof(Texture2D)));
			}
			
			if(GUI.Button(new Rect(IASOffsetX, IASOffsetY, IASWidth, IASHeight), string.Empty, "IAS")){
				
				if (IASInstance.LoadedAdInfo != null){
					Application.OpenURL(IASInstance.LoadedAdInfo.AdUrl);
					
					Analytics.gua.sendEventHit("Internal Advertisements", "AdClicked", IASInstance.LoadedAdInfo.AdUrl + " - Level Complete Screen");
				}else{
					
					Application.OpenURL(MoreGamesURL);
					Analytics.gua.sendEventHit("Internal Advertisements", "Default Ad Clicked: linked to App Store", "Level Complete Screen");	
				}
			}




			// Not the last hole yet: offers the main menu, the next hole and more games.
			if (curentHole < noOfHoles) {
				

				if(GUI.Button(new Rect(625,495,256,98),string.Empty,"mainmenu")){
					
						Application.LoadLevel(0);
						Screen.lockCursor=false;
						Screen.showCursor=true;
						menu=mainMenu;
						loadAds=true;
						
						isInHole=false;
						curentHole=1;
						noOfHits=0;
						holeTotalScore=0;
						totalGameScore=0;
						
						//ad
						IASLoaded = false;
				}
				
				if(GUI.Button(new Rect(625, 625, 256, 98),string.Empty, "nexthole")){
					Debug.Log("Time: "+Time.time);
					// Moves to the next hole and loads the scene with that number. Strokes and the
					// over-par score are cleared, but holesTotal keeps earlier holes for the
					// running total.
					if(curentHole<noOfHoles) curentHole ++;
                    if(!Screen.lockCursor) Screen.lockCursor=true;
                    if(Screen.showCursor) Screen.showCursor=false;
					
						AdmobAd.Instance().ShowInterstitialAd();
						Application.LoadLevel (curentHole);
						
						isInHole=false;
						
						noOfHits=0;
						holeTotalScore=0;
						
						//ad
						IASLoaded = false;
				}
				
				
				if (GUI.Button (new Rect (127, 640, 256, 96), string.Empty, "moregames")) {
					Application.OpenURL (MoreGamesURL);
					Analytics.gua.sendEventHit("More Games", "ButtonClicked", "Level Complete Screen");	
				}
			}
			
			// Last hole: Finish switches to the score screen over scene 0 with the win overlay.
			// isInHole stays true, but this block needs menu == gameMenu, so totalGameScore keeps
			// its last sum for display.
			if (curentHole == noOfHoles) {
				
				if(GUI.Button(new Rect(625, 640, 256, 98),string.Empty, "finish")){

					winGame = true;
					menu = scoreMenu;
					noOfHits=0;
					holeTotalScore=0;
					Application.LoadLevel(0);
					Screen.lockCursor=false;
					Screen.showCursor=true;
					curentHole=1;
					
					//ad
					IASLoaded = false;
					
				}
				if (GUI.Button (new Rect (625, 500, 256, 96), string.Empty, "moregames")) {
					Application.OpenURL (MoreGamesURL);
					Analytics.gua.sendEventHit("More Games", "ButtonClicked", "Level Complete Screen");	
				}
			}
		}
}
	
	public virtual void  Update (){
		if((GameObject.Find("arrowL(Clone)")==false || GameObject.Find("arrowR(Clone)")==false)
			&& Application.loadedLevel>=1){
			
		}else{
			if(Application.loadedLevel>=1)Debug.Log(Application.loadedLevel);
		}
		
		// Strokes relative to par, recomputed every frame. For example, par 3 with 5 hits gives
		// +2, and 2 hits gives -1.
		holeTotalScore = noOfHits-holes[curentHole];
		// While the ball is in the hole, the final stroke count and relative score are copied into
		// the per-hole arrays each frame.
		if(isInHole==true){
			holesTotal[curentHole]=holeTotalScore;
			holesHits[curentHole]=noOfHits;
		}
	}
	
	/// <summary>
	/// Message handler that changes only the in-memory levelUnlock. "levelPack" shows holes 11 to
	/// 20 in the grid, "reset" hides them, and any other message is ignored.
	/// </summary>
	public virtual void unlockContent(string message){
		switch(message){
		case "levelPack":
			Debug.Log ("UnlockLevels");
			
			levelUnlock=1;
			break;
		case "reset":
			levelUnlock=0;
			break;
		}
	}
	
	
	public game(){

		
	}

}
