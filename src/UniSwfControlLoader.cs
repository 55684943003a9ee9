/*
 * Runs the start-up splash scene. It loads saved settings and progress from PlayerPrefs into
 * staticVars, builds the splash, loading and exit clips from the SWF library scaled to the screen,
 * and fills a progress bar over the first six seconds before showing the play button. The splash
 * timeline drives the rest through frame labels. It halts at "finIni" until play is clicked, which
 * jumps to "postload"; labels "s1" to "s9" play sounds; and "fin" shows the loading clip and loads
 * the menu scene.
 */
using UnityEngine;

public class UniSwfControlLoader : MonoBehaviour
{
	private pumpkin.display.Stage stage;
	private pumpkin.display.MovieClip loadingMC;
	private pumpkin.display.MovieClip splash;
	private pumpkin.display.MovieClip playb;
	private pumpkin.display.MovieClip linkb;
	public AudioSource startS;
	/// <summary>
	/// Indexed by the digit in an "sN" frame label minus one, so the nine slots match labels s1 to
	/// s9.
	/// </summary>
	public AudioSource[] sounds=new AudioSource[9];
	private pumpkin.display.MovieClip barraMC;
	private pumpkin.display.MovieClip bar;
	/// <summary>
	/// Seconds since the scene started, added up in Update; it drives the progress bar and is
	/// pushed to 10 once the play button appears.
	/// </summary>
	private float elTiempo;
	private optionsContainer opcionesContenedor;
	void Start ()
	{
		if (staticVars.pcVersion)
			Application.runInBackground = true;
		
		staticVars.iniAds();
		MovieClipOverlayCameraBehaviour.overlayCameraName = "camara2DLoader";
		if(MovieClipOverlayCameraBehaviour.instance == null) {
            Debug.LogError("Failed to get MovieClipOverlayCameraBehaviour, ensure its attached to the MainCamera");
            return;
        }
		pumpkin.swf.BitmapTextField.globalPixelSnapping=1;
		
		getPlayerPrefs();
		
		stage=MovieClipOverlayCameraBehaviour.instance.stage;
		staticVars.stage2dPass=stage;
		
		loadingMC=new pumpkin.display.MovieClip("swfs/main01.swf:loading");
		splash=new pumpkin.display.MovieClip("swfs/main01.swf:lantavikSplash");
		staticVars.exitMC=new pumpkin.display.MovieClip("swfs/main01.swf:exit");
		playb=splash.getChildByName<pumpkin.display.MovieClip>("playb");
		linkb=splash.getChildByName<pumpkin.display.MovieClip>("webb");
		barraMC=splash.getChildByName<pumpkin.display.MovieClip>("barra");
		// Both lookups go through the "barra" child: barraMC is shown or hidden as a whole, while
		// its inner "bar" is stretched horizontally to show progress.
		bar=splash.getChildByName<pumpkin.display.MovieClip>("barra").getChildByName<pumpkin.display.MovieClip>("bar");
		
		// Art is laid out for 1136x640 and each axis is scaled on its own, so a 1920x1080 screen
		// gives scaleX about 1.69 and scaleY 1.6875; the clip's registration point is then placed
		// at the screen centre.
		loadingMC.scaleY = Screen.height/640f;
		loadingMC.scaleX = Screen.width/1136f;
		loadingMC.x = Screen.width/2f;
		loadingMC.y = Screen.height/2f;
		staticVars.loadingMC=loadingMC;
		
		// The bar starts empty; Update grows it from 0 to 1.
		bar.scaleX=0;
		
		splash.scaleY = Screen.height/640f;
		splash.scaleX = Screen.width/1136f;
		splash.x = Screen.width/2f;
		splash.y = Screen.height/2f;
		
		staticVars.exitMC.scaleY= Screen.height/640f;
		staticVars.exitMC.scaleX = Screen.width/1136f;
		staticVars.exitMC.x = Screen.width/2f;
		staticVars.exitMC.y = Screen.height/2f;
		
		bar.scaleX=0;
		
		// Stays hidden until the timer in Update passes 6.4 seconds.
		playb.visible=false;
		
		
		stage.addChild(splash);
		// These frame scripts tie the timeline to this class: "finIni" pauses the splash for the
		// player and "fin" leaves the scene.
		splash.addFrameScript("finIni",stopSplash);
		splash.addFrameScript("fin",finSplash);
		// Registers labels s1 to s9 with one handler; playSound works out which sound to play from
		// the label text.
		for (int i=1; i<10; i++) {
			splash.addFrameScript("s"+i,playSound);
		}
		
		playb.addEventListener(pumpkin.events.MouseEvent.CLICK, clickPlay);
		linkb.addEventListener(pumpkin.events.MouseEvent.CLICK, clickLink);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		elTiempo+=Time.deltaTime;
		
		// Hidden every frame and shown again only in the first branch, so after 6.4 seconds the
		// bar stays hidden.
		barraMC.visible=false;
		
		if(elTiempo<6.4f)
		{
			playb.visible=false;
			float X1 =0f;
		    float Y1 = 0f;
		    float X2 = 6f;
		    float Y2 = 1f;
	    	// A straight line through (0,0) and (6,1) has slope 1/6, so at 3 s the bar is at 0.5;
	    	// at 6.2 s the raw value 1.03 is clamped to 1 and stays full until 6.4 s.
	    	float m = (Y2 - Y1)/(X2 - X1);
		    float Y = m*(elTiempo - X1) + Y1;

		    if(Y > 1){
		    	Y = 1;
		    }
			bar.scaleX=Y;
			barraMC.visible=true;
		}
		else if(elTiempo<8.0f)
		{
			playb.visible=true;
			// Pushing the timer to 10 puts it past both thresholds, so this branch runs only once
			// and later frames only hide the bar.
			elTiempo=10;
			Debug.Log("q wea");
			playb.scaleX=1;
		}
	}
	private void playSound(pumpkin.events.CEvent e){
		pumpkin.display.MovieClip _mc=(pumpkin.display.MovieClip)e.target;
		// Takes the second character of the current label, so "s4" gives '4' and index 3; this
		// parsing handles single-digit labels only.
		string s=_mc.currentLabel[1].ToString();
		int indice=int.Parse(s);
		sounds[indice-1].Play();
	}
	private void stopSplash(pumpkin.events.CEvent e){
		// Holds on the "finIni" frame until clickPlay restarts the timeline at "postload".
		splash.stop();
	}
	private void finSplash(pumpkin.events.CEvent e){
		splash.stop();
		// The loading clip goes on stage before the level load, so it is showing while the menu
		// scene loads.
		stage.addChild(loadingMC);
		Application.LoadLevel("menu");
	}
	
	private void clickPlay(pumpkin.events.CEvent e){
		startS.Play();
		
		if (GoogleAnalytics.instance) { // you can remove this check by adding the Google Analytics script created by the plugin in the first scene of your game
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/LantaVik splash click play button"); 
		}
		splash.gotoAndPlay("postload");
	}
	private void clickLink(pumpkin.events.CEvent e){

		if (GoogleAnalytics.instance) { // you can remove this check by adding the Google Analytics script created by the plugin in the first scene of your game
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/LantaVik splash click url page"); 
		}
		// The utm_source value comes from tipoBoton[0]; the menu uses indices 1 and 2 for its own
		// link buttons.
		Application.OpenURL("http://www.gameportal.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[0]+"&utm_content=ingame");
		
	}
	
	private void getPlayerPrefs()
	{
		// Each setting follows the same pattern: if the key is missing, the default is written to
		// both staticVars and PlayerPrefs; otherwise the stored value is read.
		if(!PlayerPrefs.HasKey("tipoVel")){
			staticVars.tipoVelocidad="km/h";
			PlayerPrefs.SetString("tipoVel","km/h");
		}
		else{
			staticVars.tipoVelocidad=PlayerPrefs.GetString("tipoVel");
		}
		
		if(!PlayerPrefs.HasKey("tipoControl")){
			staticVars.tipoControl=1;
			PlayerPrefs.SetInt("tipoControl",1);
		}
		else{
			staticVars.tipoControl=PlayerPrefs.GetInt("tipoControl");
		}
		
		if(!PlayerPrefs.HasKey("coins")){
			staticVars.coins=0;
			PlayerPrefs.SetInt("coins",0);
		}
		else{
			staticVars.coins=PlayerPrefs.GetInt("coins");
		}
		
		if(!PlayerPrefs.HasKey("numPlays")){
			staticVars.numPlays=0;
			PlayerPrefs.SetInt("numPlays",0);
		}
		else{
			staticVars.numPlays=PlayerPrefs.GetInt("numPlays");
		}
		
		// Coins are capped at 999 and the capped value is saved back, so a stored 1500 becomes
		// 999.
		if(staticVars.coins>999){
			staticVars.coins=999;
			PlayerPrefs.SetInt("coins",999);
		}
		
		staticVars.starsLevels=new int[staticVars.totalTracks];
		staticVars.scoreLevels=new int[staticVars.totalTracks];
		for(int n=0;n<staticVars.totalTracks;++n){
			// Only the score key is checked; when it exists the stars value is read as well, and
			// GetInt gives 0 if that key is absent.
			if(!PlayerPrefs.HasKey("score_track"+n)){
				staticVars.starsLevels[n]=0;
				staticVars.scoreLevels[n]=0;
				PlayerPrefs.SetInt("score_track"+n,staticVars.scoreLevels[n]);
				PlayerPrefs.SetInt("stars_track"+n,staticVars.starsLevels[n]);
			}else{
				staticVars.scoreLevels[n]=PlayerPrefs.GetInt("score_track"+n);
				staticVars.starsLevels[n]=PlayerPrefs.GetInt("stars_track"+n);
			}
			
		}
		
		// One row per car, whose single entry is the "_creado" flag; it defaults to 1 for car 0
		// and 0 for the rest, so with no saved data only car 0 is flagged.
		staticVars.autosPrefsParams=new int[staticVars.numAutos,1];
		for(int n=0;n<staticVars.numAutos;++n){
			if(!PlayerPrefs.HasKey("auto"+n+"_creado")){
				if(n==0){
					staticVars.autosPrefsParams[n,0]=1;
					PlayerPrefs.SetInt("auto"+n+"_creado",1);
				}else{
					staticVars.autosPrefsParams[n,0]=0;
					PlayerPrefs.SetInt("auto"+n+"_creado",0);
				}
			}else{
				staticVars.autosPrefsParams[n,0]=PlayerPrefs.GetInt("auto"+n+"_creado");
			}
		}
		
	}
	
}
