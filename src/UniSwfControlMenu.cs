/*
 * Builds the main menu on the overlay camera's stage and hands off to the garage. Start takes five
 * anchored groups out of the "mc_main" clip, scales each to the screen and adds them directly to
 * the stage. It then wires press handlers for play, more games, options, the brand link and the
 * top-right button. playGame removes those groups, stops the music and starts the
 * UniSwfControlGarage on the same GameObject. The other handlers play a click sound, log a screen
 * view to Google Analytics when an instance exists, and open a link or the options panel.
 */
using UnityEngine;

public class UniSwfControlMenu : MonoBehaviour {
	private pumpkin.display.Stage stage;
	private pumpkin.display.MovieClip menuMC;
	private pumpkin.display.MovieClip optionsMC;
	private pumpkin.display.MovieClip topLeftMenuMC;
	private pumpkin.display.MovieClip topCenterMenuMC;
	private pumpkin.display.MovieClip centerMenuMC;
	private pumpkin.display.MovieClip topRightMenuMC;
	private pumpkin.display.MovieClip botLeftMenuMC;
	private pumpkin.display.MovieClip botRightMenuMC;
	private pumpkin.display.MovieClip playbMC;
	private pumpkin.display.MovieClip morebMC;
	private pumpkin.display.MovieClip optionsbMC;
	private pumpkin.display.MovieClip lantavikbMC;
	public AudioSource musica;
	public AudioSource botonClick;
	private optionsContainer opcionesContenedor;
	public Camera camaraGarage;
	private UniSwfControlGarage controlGarage;
	private pumpkin.display.MovieClip googleb;
	
	void Start () {
		
		Application.targetFrameRate = 60;
		
		MovieClipOverlayCameraBehaviour.overlayCameraName = "camara2DMenu";
		if(MovieClipOverlayCameraBehaviour.instance == null) {
            Debug.LogError("Failed to get MovieClipOverlayCameraBehaviour, ensure its attached to the MainCamera");
            return;
        }
		
		musica.Play();
		
		// Must be on the same GameObject; it receives the stage here and is started later by
		// playGame.
		controlGarage=GetComponent<UniSwfControlGarage>();
		
		stage=MovieClipOverlayCameraBehaviour.instance.stage;
		staticVars.stage2dPass=stage;
		controlGarage.setStage(stage);
		
		MovieClipOverlayCameraBehaviour.instance.multitouch=true;
		
		staticVars.audioGame=GetComponent<AudioListener>();
		
		// The options container is initialised with the stage once here; the options button later
		// only asks it to build the panel.
		opcionesContenedor=new optionsContainer();
		opcionesContenedor.ini(stage);
		
		menuMC=new pumpkin.display.MovieClip("swfs/main01.swf:mc_main");
		
		// Each group shares the 1136x640 scale but sits at its own screen anchor: topRight at
		// (width,0), topLeft at the origin, center at the middle, botLeft at (0,height) and
		// botRight at (width,height).
		topRightMenuMC=menuMC.getChildByName<pumpkin.display.MovieClip>("topRight");
		topRightMenuMC.scaleY = Screen.height/640f;
		topRightMenuMC.scaleX = Screen.width/1136f;
		topRightMenuMC.x=Screen.width;
		topRightMenuMC.y=0;
		
		topLeftMenuMC=menuMC.getChildByName<pumpkin.display.MovieClip>("topLeft");
		topLeftMenuMC.scaleY = Screen.height/640f;
		topLeftMenuMC.scaleX = Screen.width/1136f;
		topLeftMenuMC.x=0;
		topLeftMenuMC.y=0;
		
		centerMenuMC=menuMC.getChildByName<pumpkin.display.MovieClip>("center");
		centerMenuMC.scaleY = Screen.height/640f;
		centerMenuMC.scaleX = Screen.width/1136f;
		centerMenuMC.x=Screen.width/2f;
		centerMenuMC.y=Screen.height/2f;
		
		
		botLeftMenuMC=menuMC.getChildByName<pumpkin.display.MovieClip>("botLeft");
		botLeftMenuMC.scaleY = Screen.height/640f;
		botLeftMenuMC.scaleX = Screen.width/1136f;
		botLeftMenuMC.x=0;
		botLeftMenuMC.y=Screen.height;
		
		playbMC=botLeftMenuMC.getChildByName<pumpkin.display.MovieClip>("playb");
		// Buttons here listen for MOUSE_DOWN, so they fire on press, while the splash buttons use
		// CLICK.
		playbMC.addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN,playGame);
		morebMC=botLeftMenuMC.getChildByName<pumpkin.display.MovieClip>("moreb");
		morebMC.addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN,moreGames);
		optionsbMC=botLeftMenuMC.getChildByName<pumpkin.display.MovieClip>("optionsb");
		optionsbMC.addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN,options);
		
		
		
		
		
		
		botRightMenuMC=menuMC.getChildByName<pumpkin.display.MovieClip>("botRight");
		botRightMenuMC.scaleY = Screen.height/640f;
		botRightMenuMC.scaleX = Screen.width/1136f;
		botRightMenuMC.x=Screen.width;
		botRightMenuMC.y=Screen.height;
		
		lantavikbMC=botRightMenuMC.getChildByName<pumpkin.display.MovieClip>("lantavikb");
		lantavikbMC.addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN,lantavik);
		
		// The whole top-right group acts as one button and is shown only in the PC build.
		googleb=topRightMenuMC;
		googleb.addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN,getGoogle);
		if(!staticVars.pcVersion)
			googleb.visible=false;
		
		// The groups are added to the stage directly rather than through menuMC, so their anchors
		// are screen coordinates; center is added first so the others are layered above it.
		stage.addChild(centerMenuMC);
		stage.addChild(topLeftMenuMC);
		stage.addChild(botLeftMenuMC);
		stage.addChild(botRightMenuMC);
		stage.addChild(topRightMenuMC);
		
		// When faseMenu is already 2, the menu is skipped and the garage opens at once; playGame
		// gets null because it never reads its event.
		if(staticVars.faseMenu==2){
			playGame(null);
		}
		
	}
	
	
	private void playGame(pumpkin.events.CEvent e){
		// Car data is built lazily, on the first call while staticVars.autos is still null.
		if(staticVars.autos==null){
			staticVars.inicializaAutos();
		}
		// Only a press in phase 1 plays the click and logs; the skip from Start, with the phase
		// already at 2, does neither.
		if(staticVars.faseMenu==1){
			botonClick.Play();
			staticVars.faseMenu=2;
			if (GoogleAnalytics.instance) { // you can remove this check by adding the Google Analytics script created by the plugin in the first scene of your game
				GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Main Menu start Game button"); 
			}
		}

		// These five removals mirror the five addChild calls in Start.
		stage.removeChild(centerMenuMC);
		stage.removeChild(topLeftMenuMC);
		stage.removeChild(botLeftMenuMC);
		stage.removeChild(botRightMenuMC);
		stage.removeChild(topRightMenuMC);
		
		musica.Stop();
		// Switches to the garage view: its camera is turned on and the garage controller started.
		camaraGarage.enabled=true;
		controlGarage.ini();
	}
	private void moreGames(pumpkin.events.CEvent e){
		botonClick.Play();
		if (GoogleAnalytics.instance) { // you can remove this check by adding the Google Analytics script created by the plugin in the first scene of your game
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Main Menu more games button"); 
		}
		// Same tracking link shape as the other buttons, with tipoBoton[2] as the source tag.
		Application.OpenURL("http://www.gameportal.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[2]+"&utm_content=ingame");
	}
	private void options(pumpkin.events.CEvent e){
		botonClick.Play();
		if (GoogleAnalytics.instance) { // you can remove this check by adding the Google Analytics script created by the plugin in the first scene of your game
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Main Menu options button"); 
		}
		opcionesContenedor.creaOpciones(null,null,null);
	}
	private void lantavik(pumpkin.events.CEvent e){
		botonClick.Play();
		if (GoogleAnalytics.instance) { // you can remove this check by adding the Google Analytics script created by the plugin in the first scene of your game
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Main Menu lantavik button"); 
		}
		// Uses tipoBoton[1] as the source tag.
		Application.OpenURL("http://www.gameportal.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[1]+"&utm_content=ingame");
		
	}
	private void getGoogle(pumpkin.events.CEvent e){
		if (GoogleAnalytics.instance) { // you can remove this check by adding the Google Analytics script created by the plugin in the first scene of your game
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Get On Google Play Button main menu"); 
		}
		// Unlike the other links, this one carries no utm_source taken from tipoBoton.
		Application.OpenURL("http://www.gameportal.example/android.php?utm_campaign="+staticVars.gameNameLink+"&utm_source=MOBILE");
	}
}
