/*
 * Drives the in-race 2D HUD on the pumpkin overlay stage. Start builds, scales and wires the HUD
 * corners, pass banners, ready countdown, checkpoint clip and goal panel. Every Update runs
 * GenerarTiempo while the race HUD is shown: it plays the tutorial or countdown first, then ticks
 * the race clock, speed readout and progress marker, and sets lose when the allotted time runs
 * out. changeHud swaps the HUD for the goal panel once and writes score, stars and coins to
 * staticVars and PlayerPrefs. After that, Update animates the panel and reloads the track or the
 * menu depending on the button pressed. readyMCcurrentFrame is a single frame cursor shared by the
 * countdown, checkpoint and goal clips, so each entry point resets or jumps it.
 */
using UnityEngine;

public class UniSwfControl : MonoBehaviour {
	private pumpkin.display.Stage stage;
	private pumpkin.display.MovieClip hudMC;
	private pumpkin.display.MovieClip topLeftMC;
	private pumpkin.display.MovieClip topCenterMC;
	private pumpkin.display.MovieClip topRightMC;
	private pumpkin.display.MovieClip botLeftMC;
	private pumpkin.display.MovieClip botRightMC;

	private pumpkin.display.MovieClip velMC;
	private pumpkin.display.MovieClip velMC2;
	private pumpkin.text.TextField timeMC;
	private pumpkin.text.TextField velTypeMC;
	private pumpkin.text.TextField totalTimeMC;
	private pumpkin.text.TextField speedMC;
	private pumpkin.text.TextField areaMC;
	private pumpkin.text.TextField scoreMC;

	private pumpkin.display.MovieClip shareMC;

	private pumpkin.display.MovieClip tutorialMC;

	/// <summary>
	/// Frame label for the star count earned this run, set by changeHud; Update stops the stars
	/// clip when its current label matches this, then clears it.
	/// </summary>
	private string playStars = string.Empty;

	/// <summary>
	/// Fractional frame cursor advanced at 30 frames per second of Time.deltaTime and cast to int
	/// for gotoAndStop. sumaTiempo and changeHud reset it to 1, and retryStage and continueStage
	/// set it to 50.
	/// </summary>
	private float readyMCcurrentFrame = 1;

	/// <summary>
	/// Elapsed race seconds; grows only in the roughly one-second steps taken in GenerarTiempo.
	/// </summary>
	private float tiempoEscenaF = 0;
	/// <summary>
	/// Seconds allowed for the race: starts at 70 and is raised by sumaTiempo.
	/// </summary>
	private int TiempoEscena = 70;

	private int segundos_restantes;
	private int segundos_restantes_redondeados;
	private int	segundos_que_pasan_redondeados;
	
	//Variables q cambian dependiendo de la situacion
	private float segundos_que_pasan;

	//variables guardian
	private int displ_milesimas = 0;
	private int displ_segundos = 0;
	private int displ_minutos = 0;

	/// <summary>
	/// Elapsed time split into minutes and leftover seconds for the total-time readout.
	/// </summary>
	private int segundos = 0;
	private int minutos = 0;

	//variables para mostrar menu pause o option (opciones)
	private optionsContainer opcionesContenedor;
	private pumpkin.display.MovieClip autoMC;

	private pumpkin.display.MovieClip pauseMC;

	public CarControl car;
	public limiteGiroAuto limiteGiro;

	private bool gameStarted = false;
	public bool lose = false;
	public bool win = false;

	private pumpkin.display.MovieClip readyMC;

	public AudioSource botonClick;

	private pumpkin.display.MovieClip checkPointMC;
	/// <summary>
	/// Star animation state: 0 idle, 1 requested by a finish in changeHud, 2 playing until the
	/// label in playStars is reached.
	/// </summary>
	private int empezarStars;

	//tipo de botton q se le apreto
	private string tipoShare;

	private pumpkin.display.MovieClip faceAux;
	private int stars;

	/// <summary>
	/// Becomes 1 once the tutorial clip has been added and its listeners attached, so that happens
	/// only once per scene.
	/// </summary>
	private int tutorialFlags = 0;

	private pumpkin.display.MovieClip goalMChijo;
	/// <summary>
	/// Goal panel choice: 0 none, 1 retry, 2 continue. At the panel's last frame, any value other
	/// than 1 loads the menu.
	/// </summary>
	private int tipoClick = 0;
	/// <summary>
	/// Once true, the race HUD is gone, GenerarTiempo no longer runs and Update only drives the
	/// goal panel; it also makes changeHud run at most once.
	/// </summary>
	private bool hudChanged = false;

	private pumpkin.display.MovieClip goalMC;

	private int secsToStart = 5; //5 segundos para q comienze la carrera

	/// <summary>
	/// Accumulates staticVars.deltaTime between clock ticks; a tick happens once it reaches 1.
	/// </summary>
	private float timeRQ = 0;
	
	/// <summary>
	/// Resets per-race counters, including static ones in staticVars, which would otherwise keep
	/// their values across scene loads.
	/// </summary>
	void Start () {
		empezarStars = 0;
		segundos = 0;
		staticVars.indexPassMC = 0;
		minutos = 0;
		tiempoEscenaF = 0;
		staticVars.tiempoTotalPista = 0;

		// make sure we implicitly load a pumpkin stage to use for 2D overlay content
		MovieClipOverlayCameraBehaviour.overlayCameraName = "camara2D";
		// Without the overlay camera behaviour there is no stage to draw on, so setup stops here
		// after logging.
		if(MovieClipOverlayCameraBehaviour.instance == null) {
			Debug.LogError("Failed to get MovieClipOverlayCameraBehaviour, ensure its attached to the MainCamera");
			return;
		}

		stage = MovieClipOverlayCameraBehaviour.instance.stage;
		staticVars.stage2dPass = stage;

		opcionesContenedor = new optionsContainer();
		opcionesContenedor.ini(stage);

		// turn on multi touch
		MovieClipOverlayCameraBehaviour.instance.multitouch = true;

		//Cargando HudMC, y sus conceptos
		hudMC = new pumpkin.display.MovieClip("swfs/main01.swf:mc_hud");
		tutorialMC = new pumpkin.display.MovieClip("swfs/tutorial.swf:mc_tutorial");
		
		// Art is laid out for a 1136x640 reference screen, and each clip is scaled per axis by the
		// real screen size. On 1920x1080, scaleX is 1.69 and scaleY is 1.6875.
		tutorialMC.scaleY = (float)Screen.height / 640;
		tutorialMC.scaleX = (float)Screen.width / 1136;
		tutorialMC.x = (float)Screen.width / 2;
		tutorialMC.y = (float)Screen.height / 2;
		
		// The arrays hold ten slots. The loop fills and shows five banners, parked at the right
		// screen edge, stacked 20 pixels apart and held on frame 1 until something plays them.
		staticVars.passMC = new pumpkin.display.MovieClip[10];
		staticVars.passMCBool = new bool[10];
		
		for (int i=0; i<5; i++) {
			staticVars.passMC[i] = new pumpkin.display.MovieClip("swfs/main01.swf:mc_pass"+(i+1));
			staticVars.passMC [i].scaleY = (float)Screen.height / 640;  
			staticVars.passMC [i].scaleX = (float)Screen.width / 1136; 
			staticVars.passMC [i].x = Screen.width;
			staticVars.passMC [i].y = 20*i;
			staticVars.passMC [i].gotoAndStop (1);
			staticVars.passMCBool [i] = false;
			
			stage.addChild(staticVars.passMC[i]);
		}
		
		// Each corner clip is placed at its screen corner: top-left at the origin, right-hand ones
		// at screen width, bottom ones at screen height. The clip's own registration point decides
		// how it hangs off that corner.
		topLeftMC = hudMC.getChildByName<pumpkin.display.MovieClip>("topLeft");
		topLeftMC.scaleY = (float)Screen.height / 640;
		topLeftMC.scaleX = (float)Screen.width/1136;
		topLeftMC.x = 0;
		topLeftMC.y = 0;
		
		velMC = topLeftMC.getChildByName<pumpkin.display.MovieClip>("velMC");
		velMC.gotoAndStop("inicio");
		velMC2 = topLeftMC.getChildByName<pumpkin.display.MovieClip>("velMC2");
		velMC2.gotoAndStop("inicio");

		speedMC = topLeftMC.getChildByName<pumpkin.text.TextField>("speedt");
		velTypeMC = topLeftMC.getChildByName<pumpkin.text.TextField>("tipot");
		totalTimeMC = topLeftMC.getChildByName<pumpkin.text.TextField>("totaltiempot");
		
		// Placeholder text shown until the race clock and speed readout start writing their own
		// values.
		totalTimeMC.text = "00'00''000";
		speedMC.text = "000";
		velTypeMC.text = staticVars.tipoVelocidad;
		pauseMC = topLeftMC.getChildByName<pumpkin.display.MovieClip>("pauseb");
		
		topRightMC = hudMC.getChildByName<pumpkin.display.MovieClip>("topRight");
		topRightMC.scaleY = (float)Screen.height / 640;
		topRightMC.scaleX = (float)Screen.width/1136;
		topRightMC.x = Screen.width;
		topRightMC.y = 0;
		
		// Marker on the track progress bar, moved horizontally by controlarAuto.
		autoMC = topRightMC.getChildByName<pumpkin.display.MovieClip>("autoMC").getChildByName<pumpkin.display.MovieClip>("auto");
		
		areaMC = topRightMC.getChildByName<pumpkin.text.TextField>("areat");
		areaMC.text = staticVars.currentLevel.ToString();
		scoreMC = topRightMC.getChildByName<pumpkin.text.TextField>("scoret");
		
		// Exposed through staticVars so code outside this class can write the score text.
		staticVars.scoreMC = scoreMC;
		
		scoreMC.text = "00000000";
		
		topCenterMC = hudMC.getChildByName<pumpkin.display.MovieClip>("topCenter");
		topCenterMC.scaleY = (float)Screen.height / 640;
		topCenterMC.scaleX = (float)Screen.width/1136;
		topCenterMC.x = Screen.width/2f;
		topCenterMC.y = 0;
		
		timeMC = topCenterMC.getChildByName<pumpkin.text.TextField>("timet");
		// Shows the full allowance (70 seconds at start) before the clock begins.
		timeMC.text = TiempoEscena.ToString();
		
		
		botLeftMC = hudMC.getChildByName<pumpkin.display.MovieClip>("botLeft");
		botLeftMC.scaleY = (float)Screen.height / 640;
		botLeftMC.scaleX = (float)Screen.width/1136;
		botLeftMC.x = 0;
		botLeftMC.y = Screen.height;
		
		botRightMC = hudMC.getChildByName<pumpkin.display.MovieClip>("botRight");
		botRightMC.scaleY = (float)Screen.height / 640;
		botRightMC.scaleX = (float)Screen.width/1136;
		botRightMC.x = Screen.width;
		botRightMC.y = Screen.height;
		
		staticVars.audioGame = GetComponent<AudioListener>();

		stage.addChild(topLeftMC);
		
		stage.addChild(topRightMC);
		
		stage.addChild(topCenterMC);
		
		stage.addChild(botLeftMC);
		
		stage.addChild(botRightMC);
		
	
		// The listeners hang off botLeftMC, botRightMC and pauseMC, so this call must stay after
		// those are fetched above.
		poneEventosMouse();
		
		// The countdown is added to the stage stopped; GenerarTiempo steps it frame by frame with
		// the shared cursor.
		readyMC = new pumpkin.display.MovieClip("swfs/main01.swf:McReady");
		readyMC.scaleY = (float)Screen.height / 640;
		readyMC.scaleX = (float)Screen.width/1136;
		readyMC.x = Screen.width/2f;
		readyMC.y = Screen.height/2f;
		
		stage.addChild(readyMC);
		readyMC.stop ();
		
		// The checkpoint and goal clips are built now but not added to the stage; sumaTiempo and
		// changeHud add them when needed.
		checkPointMC = new pumpkin.display.MovieClip("swfs/main01.swf:checkPoint");
		checkPointMC.scaleY = (float)Screen.height / 640;
		checkPointMC.scaleX = (float)Screen.width/1136;
		checkPointMC.x = Screen.width/2f;
		checkPointMC.y = Screen.height/2f;
		checkPointMC.stop ();
		
		goalMC = new pumpkin.display.MovieClip("swfs/main01.swf:goalMC");
		goalMC.scaleY = (float)Screen.height / 640;
		goalMC.scaleX = (float)Screen.width/1136;
		goalMC.x = Screen.width/2f;
		goalMC.y = Screen.height/2f;
		goalMChijo = goalMC.getChildByName<pumpkin.display.MovieClip>("mc");
		
		
		goalMC.stop ();
		goalMChijo.stop ();
		
		// The goal panel's retry, continue and two external-link buttons respond on mouse down.
		goalMChijo.getChildByName<pumpkin.display.MovieClip>("retryMC").addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, retryStage);
		goalMChijo.getChildByName<pumpkin.display.MovieClip>("continueMC").addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, continueStage);
		goalMChijo.getChildByName<pumpkin.display.MovieClip>("moreGamesMC").addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, moreGames);
		goalMChijo.getChildByName<pumpkin.display.MovieClip>("lantavikMC").getChildByName<pumpkin.display.MovieClip>("lantavikb").addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, lantavikClick);

		//inicializando los botones para compartir en facebook
		
		shareMC = goalMChijo.getChildByName<pumpkin.display.MovieClip>("msg").getChildByName<pumpkin.display.MovieClip>("faceb");
		
		faceAux = goalMChijo.getChildByName<pumpkin.display.MovieClip>("msg2").getChildByName<pumpkin.display.MovieClip>("faceb");
		
		shareMC.addEventListener(pumpkin.events.MouseEvent.CLICK, staticVars.compartirFace);
		
		// The share buttons show frame 1 on non-PC builds and frame 2 on PC.
		if(!staticVars.pcVersion){
			shareMC.gotoAndStop(1);
			faceAux.gotoAndStop(1);
		}else{
			shareMC.gotoAndStop(2);
			faceAux.gotoAndStop(2);
		}

		// Shared through staticVars so other code can reach the share button.
		staticVars.facebookButton = shareMC;

		shareMC.gotoAndStop (2);

		// Sets the bottom control buttons' visibility for the current control type and platform.
		seteaTipoControl();
	}

	/// <summary>
	/// Logs a screen event when an analytics instance exists, then opens an external page with
	/// campaign parameters taken from staticVars.
	/// </summary>
	private void lantavikClick(pumpkin.events.CEvent e){
		if(GoogleAnalytics.instance){GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/In game, track over,lantavik button");}
		Application.OpenURL("http://www.lantavik.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[1]+"&utm_content=ingame");
	}

	/// <summary>
	/// On PC, both bottom button groups are fully transparent. Elsewhere, control type 2 makes them
	/// faint (alpha 0.1) and any other type shows them fully.
	/// </summary>
	public void seteaTipoControl(){
		if(staticVars.tipoControl == 2){
			if(!staticVars.pcVersion){
				botLeftMC.alpha = .1f;
				botRightMC.alpha = .1f;
			}else{
				botLeftMC.alpha = 0f;
				botRightMC.alpha = 0f;
			}
		}else{
			if(!staticVars.pcVersion){
				botLeftMC.alpha = 1f;
				botRightMC.alpha = 1f;
				
			}else{
				botLeftMC.alpha = 0f;
				botRightMC.alpha = 0f;
			}
		}
	}

	/// <summary>
	/// Runs every frame. Any of the five pass banners at frame 30 or later is sent back to frame 1.
	/// If none is still mid-animation (frames 2 to 29), staticVars.indexPassMC returns to 0.
	/// Example: frames 1, 12 and 31 reset the third banner but leave the index alone because of the
	/// second.
	/// </summary>
	private void detenerPassMC(){
		bool detenerPassMC = false;
		
		for (int i=0; i<5; i++) {
			if(staticVars.passMC [i].currentFrame >= 30){
				staticVars.passMC [i].gotoAndStop (1);
			}else if(staticVars.passMC [i].currentFrame != 1){
				detenerPassMC = true;
			}
		}
		
		if(!detenerPassMC){
			staticVars.indexPassMC = 0;
		}
	}

	/// <summary>
	/// Records retry and jumps the goal panel and cursor to frame 50, past the hold at 49, so
	/// Update plays out the closing frames and then reloads the track.
	/// </summary>
	void retryStage(pumpkin.events.CEvent e){
		if(GoogleAnalytics.instance){GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/In game, retry button");}
		tipoClick = 1;
		readyMCcurrentFrame = 50;
		goalMChijo.gotoAndStop(50);
	}
	
	/// <summary>
	/// Same jump as retry, but tipoClick 2 sends Update to the menu at the panel's last frame.
	/// </summary>
	void continueStage(pumpkin.events.CEvent e){
		if(GoogleAnalytics.instance){GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/In game, continue button");}
		tipoClick = 2;
		goalMChijo.gotoAndStop(50);
		readyMCcurrentFrame = 50;
	}

	/// <summary>
	/// Logs the button when analytics exists and opens the external page with the more-games source
	/// tag.
	/// </summary>
	void moreGames(pumpkin.events.CEvent e){
		if(GoogleAnalytics.instance){GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/In game, track over, more games button");}
		Application.OpenURL("http://www.lantavik.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[2]+"&utm_content=ingame");
	}

	/// <summary>
	/// Grants 45 extra seconds. If the race was already lost, the limit is rebuilt from elapsed
	/// time instead: with 71.3 seconds elapsed it becomes 116. lose is then cleared so the clock
	/// resumes, and the car is told through GanaTiempo.
	/// </summary>
	public void sumaTiempo(){
		TiempoEscena = TiempoEscena + 45;
		if(lose){
			TiempoEscena = (int)tiempoEscenaF + 45;
			lose = false;
			car.GanaTiempo();
		}
		checkPointMC.getChildByName<pumpkin.display.MovieClip>("extraTime").getChildByName<pumpkin.text.TextField>("texto").text = "+45 sec";

		// Update plays the checkpoint clip while it is on the stage, starting from frame 1 via the
		// reset cursor.
		stage.addChild(checkPointMC);
		readyMCcurrentFrame = 1;
	}

	/// <summary>
	/// Linearly maps the car's speed from 0..velMax onto 0..velRealMax and converts km to miles in
	/// mp/h mode, rounding up. With velMax 100, velRealMax 200 and speed 50 the result is 100, or
	/// 62.137 rounded up to 63 in mp/h.
	/// </summary>
	int velocidadRealAuto(){
		float min_x = 0f;
		float min_y = 0f;

		float max_x = staticVars.velMax;
		float max_y = staticVars.velRealMax;

		float slope = ((max_y - min_y)/(max_x - min_x));

		float y = ( slope * (staticVars.velocidadAuto - min_x) + min_y );

		if(staticVars.tipoVelocidad == "mp/h"){
			y *= .6213712f;
		}

		return Mathf.CeilToInt(y);
	}

	/// <summary>
	/// Maps speed from 0..maxVel onto needle steps 1..32, floored. Steps up to 16 go to velMC;
	/// steps beyond that max velMC at 16 and put the rest on velMC2. With maxVel 100 and speed 60,
	/// y is 19.6, giving velMC frame 16 and velMC2 frame 3.
	/// </summary>
	void velocimetro(int velReal){
		//VELOCIMETRO q tan rapido va el auto ha
		float min_x = 0f;
		float min_y = 1f;

		float max_x = staticVars.maxVel;
		float max_y = 32f;
		
		float slope = ((max_y - min_y)/(max_x - min_x));
		
		float y = ( slope * (staticVars.velocidadAuto - min_x) + min_y );

		int velocidadActual = Mathf.FloorToInt(y);

		// Clip frames start at 1, so a zero step is shown as the first frame.
		if(velocidadActual == 0){
			velocidadActual = 1;
		}

		if(velocidadActual <= 16){
			velMC.gotoAndStop(velocidadActual);
			velMC2.gotoAndStop(1);
		}else if(y>0){
			velMC.gotoAndStop(16);
			velMC2.gotoAndStop(velocidadActual - 16);
		}
	}

	/// <summary>
	/// Replaces the race HUD with the goal panel once; text becomes the panel headline and the
	/// share type. "GAME OVER" takes the losing path, and any other text is treated as a finish.
	/// </summary>
	public void changeHud(string text){
		if(!hudChanged){
			hudChanged = true;
			stage.removeChild(topLeftMC);
			stage.removeChild(topRightMC);
			stage.removeChild(topCenterMC);
			stage.removeChild(botLeftMC);
			stage.removeChild(botRightMC);
			
			stage.addChild(goalMC);
			
			readyMCcurrentFrame = 1;
			stage.focus = goalMC;

			// Score text is formatted by staticVars.configScore before display.
			goalMChijo.getChildByName<pumpkin.display.MovieClip>("score").getChildByName<pumpkin.text.TextField>("texto").text = staticVars.configScore(staticVars.score.ToString());
			goalMChijo.getChildByName<pumpkin.display.MovieClip>("msg").getChildByName<pumpkin.text.TextField>("texto").text = text;
			goalMChijo.getChildByName<pumpkin.display.MovieClip>("msg2").getChildByName<pumpkin.text.TextField>("texto").text = text;
			tipoShare = text;
			staticVars.tipoShare = tipoShare;

			// A loss leaves the stars on finStars0 and shows an interstitial if one is ready, then
			// requests the next one either way. empezarStars stays 0, so the panel holds at frame
			// 49 until a button is pressed.
			if(text == "GAME OVER"){
				goalMChijo.getChildByName<pumpkin.display.MovieClip>("score").getChildByName<pumpkin.display.MovieClip>("starsC").getChildByName<pumpkin.display.MovieClip>("stars").gotoAndStop("finStars0");

				if(staticVars.interAdListo()){
					staticVars.muestraInterAd();
					staticVars.preparaInterAd();
				}else{
					staticVars.preparaInterAd();
				}

			}else{
				goalMChijo.getChildByName<pumpkin.display.MovieClip>("score").getChildByName<pumpkin.display.MovieClip>("starsC").getChildByName<pumpkin.display.MovieClip>("stars").gotoAndStop("finStars0");
				
				// Tells Update to start the star animation once the panel reaches frame 49.
				empezarStars = 1;

				int starsAux = 0;

				// The best score per level is only ever raised, and saved under a zero-based
				// index: level 3 writes "score_track2".
				if(staticVars.scoreLevels[staticVars.currentLevel - 1] < (int)staticVars.score){
					PlayerPrefs.SetInt("score_track"+(staticVars.currentLevel - 1), (int)staticVars.score);
					staticVars.scoreLevels[staticVars.currentLevel - 1] = (int)staticVars.score;
				}
				
				// Stars come from total track seconds: under 130 gives 5, under 140 gives 4, under
				// 150 gives 3, under 160 gives 2, otherwise 1. A 145.2-second run earns 3. Saved
				// stars only go up, while playStars always reflects this run.
				if(staticVars.tiempoTotalPista < 130){
					if(staticVars.starsLevels[staticVars.currentLevel - 1] < 5){
						PlayerPrefs.SetInt("stars_track"+(staticVars.currentLevel - 1), 5);
						staticVars.starsLevels[staticVars.currentLevel - 1] = 5;
					}
					playStars = "finStars5";
					starsAux = 5;

				}else if(staticVars.tiempoTotalPista < 140){
					if(staticVars.starsLevels[staticVars.currentLevel - 1] < 4){
						PlayerPrefs.SetInt("stars_track"+(staticVars.currentLevel - 1), 4);
						staticVars.starsLevels[staticVars.currentLevel - 1] = 4;
					}
					playStars = "finStars4";
					starsAux = 4;

				}else if(staticVars.tiempoTotalPista < 150){
					if(staticVars.starsLevels[staticVars.currentLevel - 1] < 3){
						PlayerPrefs.SetInt("stars_track"+(staticVars.currentLevel - 1), 3);
						staticVars.starsLevels[staticVars.currentLevel - 1] = 3;
					}
					playStars = "finStars3";
					starsAux = 3;

				}else if(staticVars.tiempoTotalPista < 160){
					if(staticVars.starsLevels[staticVars.currentLevel - 1] < 2){
						PlayerPrefs.SetInt("stars_track"+(staticVars.currentLevel - 1), 2);
						staticVars.starsLevels[staticVars.currentLevel - 1] = 2;
					}
					playStars = "finStars2";
					starsAux = 2;

				}else{
					if(staticVars.starsLevels[staticVars.currentLevel - 1] < 1){
						PlayerPrefs.SetInt("stars_track"+(staticVars.currentLevel - 1), 1);
						staticVars.starsLevels[staticVars.currentLevel - 1] = 1;
					}
					playStars = "finStars1";
					starsAux = 1;
				}
				
				staticVars.starsAux = starsAux;

				// Coins grow by this run's stars, capped at 999, and are saved to PlayerPrefs.
				int coinsAux = (int) staticVars.coins + starsAux;

				if(coinsAux > 999){
					coinsAux = 999;
				}
				
				staticVars.coins = coinsAux;

				PlayerPrefs.SetInt("coins",coinsAux);

			}
		}
	}

	/// <summary>
	/// Before the race starts, shows the tutorial unless it was already dismissed this session or
	/// numPlays is at least 3; otherwise it steps the countdown. During the race, it ticks the
	/// clock until time runs out.
	/// </summary>
	void GenerarTiempo(){
		if (!gameStarted) { //el reloj aun no parte! ahi mostro el mcTuto
			if(staticVars.tutorialMostrado || (staticVars.numPlays >= 3) ){

				// At 60 fps the cursor moves 0.5 frames per update. When the countdown reaches its
				// last frame, the car and steering limit are enabled, the clock accumulator is
				// zeroed, the clip is removed and the tutorial flag is cleared.
				readyMCcurrentFrame = readyMCcurrentFrame + Time.deltaTime*30;
				readyMC.gotoAndStop((int)readyMCcurrentFrame);
				if(readyMC.currentFrame == readyMC.totalFrames){
					
					staticVars.tutorialMostrado = false;
					
					Debug.Log("INICIANDO CARRERA");
					timeRQ = 0;
					gameStarted = true;
					car.enabled = true;
					limiteGiro.enabled = true;
					stage.removeChild(readyMC);
				}
				
				// Called on every update while waiting for the countdown, not just once.
				car.inicializaCamara();

			}else{
				// Closing the tutorial sets tutorialMostrado, so on the next update the countdown
				// branch runs instead.
				if(tutorialFlags == 0){
					Debug.Log("Q HSUHSA PASSAAA!!");

					stage.addChild(tutorialMC);
					
					tutorialMC.gotoAndStop (1);
					
					tutorialMC.getChildByName<pumpkin.display.MovieClip>("nextb").addEventListener(pumpkin.events.MouseEvent.CLICK, tutoNextClick);
					tutorialMC.getChildByName<pumpkin.display.MovieClip>("moreb").addEventListener(pumpkin.events.MouseEvent.CLICK, tutoMoreClick);
					tutorialMC.getChildByName<pumpkin.display.MovieClip>("closeb").addEventListener(pumpkin.events.MouseEvent.CLICK, tutoCloseClick);
					
					tutorialFlags = 1;
				}
			}
		} else {
			// Time only passes while the race is neither lost nor won. Each tick adds the whole
			// accumulated timeRQ, so the clock and the progress marker update about once a second.
			if ((!lose) && (!win)) { //y la carrera no ha terminado -> pasa el tiempo
				timeRQ += staticVars.deltaTime;

				if ((timeRQ >= 1)&&(tiempoEscenaF < TiempoEscena)) { //el tiempo solo puede llegar hasta lo q indique TiempoEscena! y hay un segundo de diferencia
					controlarAuto ();

					tiempoEscenaF += timeRQ;
					timeRQ = 0;

					// Remaining seconds are clamped at 0 and padded to two digits: a 70-second
					// limit with 63.02 elapsed shows "06".
					segundos_restantes = TiempoEscena - (int)(tiempoEscenaF);
					if (segundos_restantes < 0) { //para q nunca muestre negativo o mostraria negativo
						segundos_restantes = 0;
					}
					
					//segundos que han pasado en la escena truncados para mostrar en el cronometro
					segundos_que_pasan_redondeados = (int)(tiempoEscenaF);

					//asi q tengo q rescatar y pasar el total de segundos al cronometro y obtener
					//los minutos y segundos a partir del total de segundos, pero sin el residuo de minutos

					minutos = segundos_que_pasan_redondeados / 60; //por ejemplo 25 entre 60 == 0 mins,  120 seg entre 60 == 2

					segundos = segundos_que_pasan_redondeados % 60; //por ejemplo 25 % 60 es 25 y 120 % 60 es 0, ya que quedan 0 segs

					string segundos_a_mostrar = segundos_restantes.ToString ();
					if(segundos_restantes < 10){
						segundos_a_mostrar = "0"+segundos_restantes.ToString();
					}

					// Formats elapsed time as minutes and seconds, so 125 seconds gives "02'05".
					string total_tiempo_pista = string.Format ("{0:00}'{1:00}", minutos, segundos);
					// Stored for the star rating in changeHud.
					staticVars.tiempoTotalPista = tiempoEscenaF;
					Debug.Log("el tiempo "+staticVars.tiempoTotalPista);
					totalTimeMC.text = total_tiempo_pista;
					timeMC.text = segundos_a_mostrar;

				}else if((TiempoEscena <= (tiempoEscenaF)) && (!lose)){ //si el tiempo de la partida se termina y aun no terminas la carrera -> PIERDES!
					Debug.Log("PERDISTE");
					lose = true;
				}
			}

		}
		
		if(gameStarted){
			//MANEJO DE LA VELOCIDAD DE AUTITO RICO

			int velocidadreal = velocidadRealAuto();

			string textoVelocidad = velocidadreal.ToString();

			// Pads the readout to three digits: 7 becomes "007" and 45 becomes "045". The field is
			// only reassigned when the text changes.
			if(velocidadreal < 10){
				textoVelocidad = "00"+velocidadreal;
			}else if(velocidadreal < 100){
				textoVelocidad = "0"+velocidadreal;
			}

			if(textoVelocidad != speedMC.text){
				speedMC.text = textoVelocidad;
			}

			velocimetro(velocidadreal);
		
		}
	}

	/// <summary>
	/// Dismisses the tutorial and marks it shown so GenerarTiempo moves on to the countdown.
	/// </summary>
	void tutoNextClick(pumpkin.events.CEvent e){
		Debug.Log("q m,ierda pasa po!!");
		stage.removeChild(tutorialMC);
		staticVars.tutorialMostrado = true;
	}

	/// <summary>
	/// Logs the tutorial button when analytics exists and opens the external more-games page.
	/// </summary>
	void tutoMoreClick(pumpkin.events.CEvent e){
		if(GoogleAnalytics.instance){GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/In game, Turotiral,more games button");}
		Application.OpenURL("http://www.lantavik.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[2]+"&utm_content=ingame");
	}

	/// <summary>
	/// Same effect as the next button: hides the tutorial and lets the countdown begin.
	/// </summary>
	void tutoCloseClick(pumpkin.events.CEvent e){
		stage.removeChild(tutorialMC);
		staticVars.tutorialMostrado = true;
	}

	/// <summary>
	/// Maps track progress 0..1 onto x 0..280 in the top-right clip's local units; 0.25 puts the
	/// marker at 70.
	/// </summary>
	void controlarAuto(){
		float min_x = 0f;
		float min_y = 0f;
		
		float max_x = 1f;
		float max_y = 280;
		
		float slope = ((max_y - min_y)/(max_x - min_x));
		
		float y = ( slope * (staticVars.porcentajeActual - min_x) + min_y );

		autoMC.x = y;
	}
	
	void Update () {
		// The P key opens pause unless the options panel is already open.
		if(Input.GetKeyDown(KeyCode.P)){
			if(!staticVars.enOptions){
				apretarPauseMetodo();
			}
		}

		if (!hudChanged) {
			GenerarTiempo();
			// While on the stage, the checkpoint clip advances with the shared cursor and removes
			// itself at its last frame.
			if(stage.getChildIndex(checkPointMC) != -1){
				readyMCcurrentFrame = readyMCcurrentFrame + Time.deltaTime*30;
				checkPointMC.gotoAndStop((int)readyMCcurrentFrame);
				if(checkPointMC.currentFrame == checkPointMC.totalFrames){
					stage.removeChild(checkPointMC);
				}
			}
		} else {
			// The goal panel advances until it holds at frame 49 for the stars, or reaches its
			// last frame. The jump to 50 from retry or continue resumes it.
			if(goalMChijo.currentFrame != 49 && goalMChijo.currentFrame != goalMChijo.totalFrames){
				readyMCcurrentFrame = readyMCcurrentFrame + Time.deltaTime*30;
				goalMChijo.gotoAndStop((int)readyMCcurrentFrame);
			
			}else if(goalMChijo.currentFrame == 49){
				
				
				// Starts the stars at finStars0, then waits until the clip's label equals
				// playStars, stops it and shows or prepares an interstitial.
				if(empezarStars == 1){
					goalMChijo.getChildByName<pumpkin.display.MovieClip>("score").getChildByName<pumpkin.display.MovieClip>("starsC").getChildByName<pumpkin.display.MovieClip>("stars").gotoAndPlay("finStars0");
					
					
					empezarStars = 2;
				}else if(empezarStars == 2 && goalMChijo.getChildByName<pumpkin.display.MovieClip>("score").getChildByName<pumpkin.display.MovieClip>("starsC").getChildByName<pumpkin.display.MovieClip>("stars").currentLabel == playStars){
					playStars = string.Empty;
					goalMChijo.getChildByName<pumpkin.display.MovieClip>("score").getChildByName<pumpkin.display.MovieClip>("starsC").getChildByName<pumpkin.display.MovieClip>("stars").stop();
					empezarStars = 0;
					//muestra el ad de y se prepara el sgte interstial
					
					if(staticVars.interAdListo()){
						staticVars.muestraInterAd();
						staticVars.preparaInterAd();
					}else{
						staticVars.preparaInterAd();
					}
					
				}
				
			}else if(goalMChijo.currentFrame == goalMChijo.totalFrames){
				// Retry sets faseMenu to 4, shows the loading clip and loads the track scene named
				// from the level, so level 2 gives "pista02". staticVars.iniciaVars then runs in
				// the same update.
				if(tipoClick == 1){//se apreto retry

					//seteo el canva para inicios del juego
					staticVars.faseMenu = 4;

					stage.addChild(staticVars.loadingMC);

					staticVars.enOptions = false;
					Application.LoadLevel("pista0"+staticVars.currentLevel);


					staticVars.iniciaVars();

				}else{//se apreto continue
					// Continue sets faseMenu to 2, shows the loading clip and loads the menu
					// scene.
					staticVars.faseMenu = 2;

					stage.addChild(staticVars.loadingMC);
					
					staticVars.enOptions = false;
					Application.LoadLevel("menu");

				}
			}
		}
		
		// Runs every update, including after the HUD swap.
		detenerPassMC();
		
	}

	/// <summary>
	/// Each steer and brake button reacts to press; its release listeners are added only when
	/// pressed.
	/// </summary>
	void poneEventosMouse(){
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("izqb").addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, apretaIzquierda);
		
		botRightMC.getChildByName<pumpkin.display.MovieClip>("derb").addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, apretaDerecha);
		
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("frenoizqb").addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, apretaFrenoIzquierda);
		
		botRightMC.getChildByName<pumpkin.display.MovieClip>("frenoderb").addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, apretaFrenoDerecha);
		
		pauseMC.addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, apretarPause);
	}
	
	/// <summary>
	/// Press writes 1 into staticVars.touchIzq and adds release listeners for both mouse up and
	/// leave. The matching release handler removes them, so each press has one pair attached.
	/// </summary>
	void apretaIzquierda(pumpkin.events.CEvent e){
		staticVars.touchIzq = 1;
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("izqb").addEventListener(pumpkin.events.MouseEvent.MOUSE_UP, sueltaIzquierda);
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("izqb").addEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, sueltaIzquierda);
	}
	
	/// <summary>
	/// Same press pattern for the right steer button.
	/// </summary>
	void apretaDerecha(pumpkin.events.CEvent e){
		staticVars.touchDer = 1;
		botRightMC.getChildByName<pumpkin.display.MovieClip>("derb").addEventListener(pumpkin.events.MouseEvent.MOUSE_UP, sueltaDerecha);	
		botRightMC.getChildByName<pumpkin.display.MovieClip>("derb").addEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, sueltaDerecha);
	}
	
	/// <summary>
	/// Same press pattern for the left brake button.
	/// </summary>
	void apretaFrenoIzquierda(pumpkin.events.CEvent e){
		staticVars.touchFrenoIzq = 1;
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("frenoizqb").addEventListener(pumpkin.events.MouseEvent.MOUSE_UP, sueltaFrenoIzquierda);
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("frenoizqb").addEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, sueltaFrenoIzquierda);
	}
	
	/// <summary>
	/// Same press pattern for the right brake button.
	/// </summary>
	void apretaFrenoDerecha(pumpkin.events.CEvent e){
		staticVars.touchFrenoDer = 1;
		botRightMC.getChildByName<pumpkin.display.MovieClip>("frenoderb").addEventListener(pumpkin.events.MouseEvent.MOUSE_UP, sueltaFrenoDerecha);
		botRightMC.getChildByName<pumpkin.display.MovieClip>("frenoderb").addEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, sueltaFrenoDerecha);
	}
	
	//sueltas
	void sueltaIzquierda(pumpkin.events.CEvent e){
		Debug.Log("me ejecute po!! ");
		// Release writes 3 and detaches both listeners, so whichever of up or leave fires first
		// ends the press and the other does not fire again.
		staticVars.touchIzq = 3;
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("izqb").removeEventListener(pumpkin.events.MouseEvent.MOUSE_UP, sueltaIzquierda);	
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("izqb").removeEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, sueltaIzquierda);
	}
	
	void sueltaDerecha(pumpkin.events.CEvent e){
		staticVars.touchDer = 3;
		botRightMC.getChildByName<pumpkin.display.MovieClip>("derb").removeEventListener(pumpkin.events.MouseEvent.MOUSE_UP, sueltaDerecha);
		botRightMC.getChildByName<pumpkin.display.MovieClip>("derb").removeEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, sueltaDerecha);
	}
	
	void sueltaFrenoIzquierda(pumpkin.events.CEvent e){
		staticVars.touchFrenoIzq = 3;
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("frenoizqb").removeEventListener(pumpkin.events.MouseEvent.MOUSE_UP, sueltaFrenoIzquierda);
		botLeftMC.getChildByName<pumpkin.display.MovieClip>("frenoizqb").removeEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, sueltaFrenoIzquierda);
	}
	
	void sueltaFrenoDerecha(pumpkin.events.CEvent e){
		staticVars.touchFrenoDer = 3;
		botRightMC.getChildByName<pumpkin.display.MovieClip>("frenoderb").removeEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, sueltaFrenoDerecha);
		botRightMC.getChildByName<pumpkin.display.MovieClip>("frenoderb").removeEventListener(pumpkin.events.MouseEvent.MOUSE_UP, sueltaFrenoDerecha);
	}
	
	/// <summary>
	/// The on-screen pause button shares its behaviour with the P key.
	/// </summary>
	void apretarPause(pumpkin.events.CEvent e){
		apretarPauseMetodo();
	}
	/// <summary>
	/// Time.timeScale 0 makes Time.deltaTime zero, which freezes every cursor advance in this
	/// class; nothing in this class restores it. enOptions blocks the P key from reopening the
	/// panel.
	/// </summary>
	void apretarPauseMetodo(){
		Time.timeScale = 0;
		
		
		if(GoogleAnalytics.instance){GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/in Game pause Button");}
		opcionesContenedor.creaOpciones(velTypeMC, null, this);
		staticVars.enOptions = true;
	}
}
