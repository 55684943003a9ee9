/*
 * Builds the in-game options overlay from a SWF symbol, scaled to the screen, and wires its
 * buttons to the shared settings in staticVars. ini must run before creaOpciones: it records the
 * previous staticVars.stage2dPass and makes this stage the shared one, and mataOpciones restores
 * it on close. creaOpciones splits the symbol into four panels pinned to the screen center and
 * corners and syncs each toggle button's frame with the current setting. Button handlers change
 * the speed unit, control type or mute state, and save the first two to PlayerPrefs.
 * staticVars.faseMenu decides which buttons appear: 1 hides back and restart, and 4 resumes the
 * race on close.
 */
using UnityEngine;
using System;
using pumpkin.display;
using pumpkin.events;
using pumpkin.text;

/*
 * Container de objetos gráficos que junta todas las opciones de juego
 * velocidad, configurar controles, mute, ir al menu, reiniciar juego
 * Es llamado por cualquier nivel desde el boton de options
 * 
 */
public class optionsContainer:System.Object
{
	
	Stage stage;
	MovieClip optionsMC;
	MovieClip topLeftOptMC;
	MovieClip centerOptMC;
	MovieClip topRightOptMC;
	MovieClip botLeftOptMC;
	MovieClip botRightOptMC;
	
	MovieClip closebMC;
	MovieClip speedbMC;
	MovieClip controlbMC;
	MovieClip mutebMC;
	MovieClip backbMC;
	MovieClip moreoptbMC;
	MovieClip tituloptbMC;
	MovieClip restartbMC;
	
	/// <summary>
	/// Optional references passed to creaOpciones; options(CEvent) passes none, so they are null
	/// there. speed writes velTypeMC and closeOptions uses claseUniControl only when faseMenu is 4.
	/// </summary>
	TextField velTypeMC;
	MovieClip caminoMC;
	UniSwfControl claseUniControl;
	
	/// <summary>
	/// Previous staticVars.stage2dPass, kept so mataOpciones can put it back.
	/// </summary>
	Stage stageAux;
	
	MovieClip tutoMC;
	
	MovieClip tutorialMC ;
	

	public  optionsContainer ()
	{
		
	}
	//seteamos el stage donde se van a poner las cosas
	public void ini(Stage stage){
		// Must be called before creaOpciones, because every panel is added to this stage.
		this.stage = stage;
		stageAux=staticVars.stage2dPass;
		staticVars.stage2dPass=stage;
	}
	
	private void moreGames(CEvent e){
		UnityEngine.Application.OpenURL("http://arcade-portal.example/");
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName + "/options more games button");
        }
	}

	private void options(CEvent e){//al apretar options
		creaOpciones();
	}
	
	private void lantavik(CEvent e){
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName + "/options lantavik button");
        }
		UnityEngine.Application.OpenURL("http://arcade-portal.example/");
	}

	/// <summary>
	/// Each call builds fresh clips from the SWF and adds new listeners. Calling it again without
	/// closing first would stack a second overlay.
	/// </summary>
	public void creaOpciones(TextField velTypeMC=null,MovieClip caminoMC=null,UniSwfControl claseUniControl=null)
        {
		this.velTypeMC=velTypeMC;
		this.caminoMC=caminoMC;
		this.claseUniControl=claseUniControl;

		// The tutorial clip is built here, but it is only put on the stage by tutoClick.
		tutorialMC= new MovieClip ("swfs/tutorial.swf:mc_tutorial");
		// Each panel is scaled by screen size over 1136x640; on a 2272x1280 screen both scales are
		// 2, and at 1136x640 they are 1.
		tutorialMC.scaleY=UnityEngine.Screen.height/640f;
		tutorialMC.scaleX=UnityEngine.Screen.width/1136f;		
		tutorialMC.x=UnityEngine.Screen.width/2f;
		tutorialMC.y=UnityEngine.Screen.height/2f;


		// optionsMC itself is never added to the stage; only its named children are moved onto it.
		optionsMC= new MovieClip ("swfs/main01.swf:mc_main_opt");

		topRightOptMC=optionsMC.getChildByName<MovieClip>("topRight");
		topRightOptMC.scaleY=UnityEngine.Screen.height/640f;
		topRightOptMC.scaleX=UnityEngine.Screen.width/1136f;

		// The panel origin is pinned to the top-right corner; center, botLeft and botRight are
		// pinned the same way to their own anchors.
		topRightOptMC.x=UnityEngine.Screen.width;
		topRightOptMC.y=0;


		closebMC = topRightOptMC.getChildByName<MovieClip>("closeb");

		closebMC.addEventListener(MouseEvent.MOUSE_DOWN,closeOptions);


		centerOptMC=optionsMC.getChildByName<MovieClip>("center");
		centerOptMC.scaleY=UnityEngine.Screen.height/640f;
		centerOptMC.scaleX=UnityEngine.Screen.width/1136f;

		centerOptMC.x=UnityEngine.Screen.width/2f;
		centerOptMC.y=UnityEngine.Screen.height/2f;

		tituloptbMC=centerOptMC.getChildByName<MovieClip>("titulo");
		// Frame 1 is shown in the menu and frame 2 in a race; any other faseMenu leaves the title
		// on its current frame.
		if(staticVars.faseMenu==1)tituloptbMC.gotoAndStop(1);
		if(staticVars.faseMenu==4)tituloptbMC.gotoAndStop(2);


		botLeftOptMC=optionsMC.getChildByName<MovieClip>("botLeft");
		botLeftOptMC.scaleY=UnityEngine.Screen.height/640f;
		botLeftOptMC.scaleX=UnityEngine.Screen.width/1136f;

		botLeftOptMC.x=0;
		botLeftOptMC.y=UnityEngine.Screen.height;

		speedbMC = botLeftOptMC.getChildByName<MovieClip>("speedb");
		speedbMC.addEventListener(MouseEvent.MOUSE_DOWN, speed);
		// getSpeed, getControl and getMute make each button show the stored setting before the
		// first tap.
		getSpeed();

		controlbMC = botLeftOptMC.getChildByName<MovieClip>("controlb");
		controlbMC.addEventListener(MouseEvent.MOUSE_DOWN, control);
		getControl();

		mutebMC = botLeftOptMC.getChildByName<MovieClip>("muteb");
		mutebMC.addEventListener(MouseEvent.MOUSE_DOWN, mute);
		getMute();

		backbMC = botLeftOptMC.getChildByName<MovieClip>("backb");
		restartbMC = botLeftOptMC.getChildByName<MovieClip>("restartb");
		// In the menu the back and restart buttons are hidden and get no listener.
		if(staticVars.faseMenu==1){
			backbMC.visible=false;
			restartbMC.visible=false;
		}
		else{
			backbMC.addEventListener(MouseEvent.MOUSE_DOWN, backMenu);
			restartbMC.addEventListener(MouseEvent.MOUSE_DOWN, restartRace);
		}

		botRightOptMC=optionsMC.getChildByName<MovieClip>("botRight");
		botRightOptMC.scaleY=UnityEngine.Screen.height/640f;
		botRightOptMC.scaleX=UnityEngine.Screen.width/1136f;


		botRightOptMC.x=UnityEngine.Screen.width;
		botRightOptMC.y=UnityEngine.Screen.height;



		moreoptbMC = botRightOptMC.getChildByName<MovieClip>("moreb");


		tutoMC=botRightOptMC.getChildByName<MovieClip>("tutob");
	
		// With back and restart hidden, the more-games and tutorial buttons are moved up 90 units.
		if(staticVars.faseMenu==1){
			moreoptbMC.y=moreoptbMC.y-90;
			tutoMC.y=tutoMC.y-90;
		}

		moreoptbMC.addEventListener(MouseEvent.MOUSE_DOWN, moreGames);
		tutoMC.addEventListener(MouseEvent.MOUSE_DOWN, tutoClick);


		stage.addChild(centerOptMC);
		stage.addChild(topRightOptMC);
		stage.addChild(botLeftOptMC);
		stage.addChild(botRightOptMC);
		
	}


	/// <summary>
	/// Shows the tutorial on its first frame with its next button hidden, and listens for its more
	/// and close buttons.
	/// </summary>
	private void tutoClick(CEvent e){
		stage.addChild(tutorialMC);	
		tutorialMC.gotoAndStop(1);


		tutorialMC.getChildByName<MovieClip>("nextb").addEventListener(MouseEvent.CLICK, tutoNextClick);
		tutorialMC.getChildByName<MovieClip>("nextb").visible=false;
		tutorialMC.getChildByName<MovieClip>("moreb").addEventListener(MouseEvent.CLICK, tutoMoreClick);

		tutorialMC.getChildByName<MovieClip>("closeb").addEventListener(MouseEvent.CLICK, tutoCloseClick);
	}

	/// <summary>
	/// Removes the tutorial, exactly as tutoCloseClick does.
	/// </summary>
	private void tutoNextClick(CEvent e){
		
		UnityEngine.Debug.Log("Q MIERDA PASA PO!!! ");
		stage.removeChild(tutorialMC);	

	}
	private void tutoMoreClick(CEvent e){
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName + "/In game, Turotiral,more games button");
        }
		// The query string is built from staticVars.gameNameLink and staticVars.tipoBoton[2].
		UnityEngine.Application.OpenURL("http://www.arcade-portal.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[2]+"&utm_content=ingame");
	}
	
	private void tutoCloseClick(CEvent e){
		stage.removeChild(tutorialMC);	
	}
	private void backMenu(CEvent e){
		// The time scale is reset here because closeOptions restores it only during a race.
		UnityEngine.Time.timeScale=1;
		staticVars.faseMenu=1;
		staticVars.enOptions=false;
		stage.addChild(staticVars.loadingMC);	
		UnityEngine.Application.LoadLevel("menu");
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName + "/options back to menu button");
        }
	}
	private void restartRace(CEvent e){
		UnityEngine.Time.timeScale=1;
		staticVars.faseMenu=4;
		stage.addChild(staticVars.loadingMC);	
		// The scene name is "pista0" plus the level number, so currentLevel 3 loads "pista03".
		// staticVars.iniciaVars runs after the load is requested.
		UnityEngine.Application.LoadLevel("pista0"+staticVars.currentLevel);
		
		staticVars.iniciaVars();
		staticVars.enOptions=false;
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName + "/options restart race button");
        }
	}
	
	/// <summary>
	/// Undoes creaOpciones. It removes the close, speed, control, mute and more-games listeners,
	/// detaches the four panels, restores the shared stage and clears enOptions.
	/// </summary>
	private void mataOpciones(){
		closebMC.removeEventListener(MouseEvent.MOUSE_DOWN, closeOptions);
		speedbMC.removeEventListener(MouseEvent.MOUSE_DOWN, speed);
		controlbMC.removeEventListener(MouseEvent.MOUSE_DOWN, control);
		mutebMC.removeEventListener(MouseEvent.MOUSE_DOWN, mute);
		moreoptbMC.removeEventListener(MouseEvent.MOUSE_DOWN, moreGames);

		stage.removeChild(centerOptMC);
		stage.removeChild(topRightOptMC);
		stage.removeChild(botLeftOptMC);
		stage.removeChild(botRightOptMC);
		
		staticVars.stage2dPass=stageAux;
		staticVars.enOptions=false;
	}
	
	
	private void closeOptions(CEvent e){

		mataOpciones();
		// In the menu caminoMC may be null, so its animation is only resumed when it was supplied.
		if(caminoMC!=null)caminoMC.play();
		if(staticVars.faseMenu==4){
			// In a race the controller rereads the control type, which may have changed, and time
			// is set back to 1.
			claseUniControl.seteaTipoControl();
		    UnityEngine.Time.timeScale=1;
		}
	}


	
	private void control(CEvent e){
		// Cycles from 1 to tipoControlesTotales and wraps. With 3 types, 3 becomes 4, which resets
		// to 1. The button frame number equals the control type.
		staticVars.tipoControl++;//cambia el control
		if(staticVars.tipoControl>staticVars.tipoControlesTotales){
			staticVars.tipoControl=1;
		}
		controlbMC.gotoAndStop(staticVars.tipoControl);
		UnityEngine.PlayerPrefs.SetInt("tipoControl", staticVars.tipoControl);
		UnityEngine.Debug.Log("el control es el tipo "+staticVars.tipoControl);
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName + "/options type control button");
        }

	}
	
	private void mute(CEvent e){
		// Frame 2 shows muted. The state is held only in staticVars and AudioListener.pause; it is
		// not written to PlayerPrefs.
		staticVars.sinSonido=(!staticVars.sinSonido);
		if(staticVars.sinSonido){
			mutebMC.gotoAndStop(2);
			UnityEngine.AudioListener.pause = true;
		}
		else{
			mutebMC.gotoAndStop(1);
			UnityEngine.AudioListener.pause = false;
		}
		UnityEngine.Debug.Log("sin sonido esta "+staticVars.sinSonido);
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName + "/options mute button");
        }
	}
	
	private void speed(CEvent e){
		// Toggles between the two unit strings. Any value other than "mp/h" becomes "mp/h", and
		// the choice is saved under "tipoVel".
		if(staticVars.tipoVelocidad=="mp/h"){
			staticVars.tipoVelocidad="km/h";
			speedbMC.gotoAndStop(2);
		}
		else{
			staticVars.tipoVelocidad="mp/h";
			speedbMC.gotoAndStop(1);
		}
		UnityEngine.PlayerPrefs.SetString("tipoVel",staticVars.tipoVelocidad);
		if(staticVars.faseMenu==4){
			velTypeMC.text=staticVars.tipoVelocidad;
		}
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName + "/options type speed button");
        }
	}
	
	/// <summary>
	/// Frame 1 is shown only for "mp/h"; any other stored value shows frame 2.
	/// </summary>
	private void getSpeed(){
		if(staticVars.tipoVelocidad=="mp/h"){
			speedbMC.gotoAndStop(1);
		}
		else{
			speedbMC.gotoAndStop(2);
		}
	}
	
	private void getControl(){
		controlbMC.gotoAndStop(staticVars.tipoControl);
	}
	
	private void getMute(){
		if(staticVars.sinSonido){
			mutebMC.gotoAndStop(2);
		}
		else{
			mutebMC.gotoAndStop(1);
		}
	}

	void Update () {
	}
}
