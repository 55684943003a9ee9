/*
 * Runs the garage menu's two phases: choosing a car (staticVars.faseMenu 2) and choosing a track
 * (phase 3), drawn as SWF clips over 3D car and track-selector objects. setStage must run first:
 * it looks up the clips, scales them from a 1136x640 layout, wires the button handlers and places
 * the car models. ini then adds the panels to the stage and fills in the first car. The back, next
 * and playGame handlers read and write shared staticVars state. Update finishes what they start:
 * it stops the stat bars at each car's values, stops the star animation at the earned label and, a
 * few frames after a track is chosen, loads its scene.
 */
using UnityEngine;
using pumpkin.display;
using pumpkin.events;
using pumpkin.text;
using pumpkin.swf;

public class UniSwfControlGarage : MonoBehaviour {
	
	private Stage stage;
	private MovieClip garageMC, topLeftMC, topCenterMC,topRightMC, botLeftMC, botRightMC, botCenterMC;
	private MovieClip handlingMC, driftingMC, accelerationMC, topspeedMC, backbMC, playbMC, nextbMC, morebMC, lantavikb, unlockbMC;
	private TextField costtMC, totalCashMC, tituloMC;
	private MovieClip candadoMC;
	private MovieClip starsContainerMC, starsMC;
	private TextField scoreMC;
	
	/// <summary>
	/// indexCar is 0-based into arrayCars and staticVars.autos; indexPista is the 1-based track
	/// selector position, which on PC can differ from the level played (see nivelPista).
	/// </summary>
	private int indexCar ,indexPista = 1;
	
	/// <summary>
	/// True while the stat bars or the unlock animation run; back and next ignore car changes
	/// meanwhile. Update clears it once all four bars have stopped.
	/// </summary>
	private bool enCambio;
	
	/// <summary>
	/// flagStats counts how many of the numStats stat clips have stopped since the last refresh;
	/// Update compares the two.
	/// </summary>
	private int flagStats, numStats = 4;
	
	public AudioSource musica;
	
	/// <summary>
	/// 0 while idle; set to 1 when a track is launched and stepped by Update until it reaches 4,
	/// when the scene loads.
	/// </summary>
	private int iniciarGame;
	
	Transform[] arrayCars;
	public GameObject cars;
	/// <summary>
	/// Public, but recomputed in setStage: posIni is where the shown car sits, and posFin is 10
	/// units further along z, where the other cars wait.
	/// </summary>
	public Vector3 posIni;
	public Vector3 posFin;
	
	public AudioSource botonClick;
	
	public Material materialSelector;
	/// <summary>
	/// Both are indexed by indexPista-1; texturasLock is used for a track that cannot be played
	/// yet.
	/// </summary>
	public Texture[] texturas,texturasLock;
	public Transform selectorPistas;
	public Camera camara1;
	public GameObject camaraGarage;
	
	public Transform sombraAutos;
	public Transform sombraPistas;
	
	public AudioSource musicaTrack;
	
	/// <summary>
	/// Frame label at which Update stops the star animation, e.g. finStars2 for two stars; emptied
	/// once reached.
	/// </summary>
	private string playStars;
	
	public void setStage(Stage stage){
		
		// Raises the track selector 100 units; playGame lowers it by the same amount when the
		// track phase starts, so calling setStage again without playGame would raise it a further
		// 100.
		selectorPistas.position = new Vector3 (selectorPistas.position.x, selectorPistas.position.y+100, selectorPistas.position.z);
		
		iniciarGame = 0;
		indexCar = 0;
		enCambio = false;
		flagStats = 0;
		this.stage = stage;
		staticVars.stage2dPass = stage;
		
		MovieClipOverlayCameraBehaviour.instance.multitouch = true;
		
		staticVars.audioGame = GetComponent<AudioListener>();
		
		materialSelector.mainTexture = texturas[0];
		
		indexPista = 1;
		
		sombraAutos.renderer.enabled = true;
		
		camaraGarage.animation.Play("Take 001");
		
		arrayCars = new Transform[staticVars.numAutos];
		
		// Finds children car01, car02 and so on, and pushes every car but the first 10 units along
		// z, so only the first starts in front. At least two cars are needed, since arrayCars[1]
		// is read below.
		for(int a = 1; a<=staticVars.numAutos; a++){
			arrayCars[a-1] = cars.transform.FindChild("car0"+a).transform;
			if(a!=1){
				arrayCars[a-1].localPosition = new Vector3(arrayCars[a-1].localPosition.x, arrayCars[a-1].localPosition.y, arrayCars[a-1].localPosition.z+10);	
			}
		}
		
		// Car 2 has just been moved +10, so posIni is its original place and posFin the
		// pushed-back one: an original z of 0 gives posIni z 0 and posFin z 10. Every car later
		// moved takes car 2's x and y.
		posIni = new Vector3(arrayCars[1].localPosition.x, arrayCars[1].localPosition.y, arrayCars[1].localPosition.z-10);
		posFin = new Vector3(arrayCars[1].localPosition.x, arrayCars[1].localPosition.y, arrayCars[1].localPosition.z);
		
		Debug.Log(posIni);
		Debug.Log(posFin);
		
		//MovieClip
		garageMC = new MovieClip("swfs/main01.swf:mc_select");
		
		topLeftMC = garageMC.getChildByName<MovieClip> ("topLeft");
		// Panels are laid out for a 1136x640 screen and scaled per axis; on 2272x1280 both scales
		// are 2. Each panel is then pinned to its corner or edge of the screen.
		topLeftMC.scaleY = Screen.height / 640f;
		topLeftMC.scaleX = Screen.width / 1136f;
		
		topLeftMC.x = 0;
		topLeftMC.y = 0;
		
		handlingMC = topLeftMC.getChildByName<MovieClip> ("handling");
		driftingMC = topLeftMC.getChildByName<MovieClip> ("drifting");
		accelerationMC = topLeftMC.getChildByName<MovieClip> ("acceleration");
		topspeedMC = topLeftMC.getChildByName<MovieClip> ("topspeed");
		
		
		topCenterMC = garageMC.getChildByName<MovieClip> ("topCenter");
		topCenterMC.scaleY = Screen.height / 640f;
		topCenterMC.scaleX = Screen.width / 1136f;
		
		topCenterMC.x = Screen.width / 2f;
		topCenterMC.y = 0;
		
		tituloMC = topCenterMC.getChildByName<TextField>("namet");
		
		starsContainerMC = topCenterMC.getChildByName<MovieClip>("starsContainer");
		starsMC = starsContainerMC.getChildByName<MovieClip>("starsC");
		// starsMC is reassigned from the starsC holder to its inner stars clip, the one driven by
		// frame labels.
		starsMC = starsMC.getChildByName<MovieClip>("stars");
		
		scoreMC = starsContainerMC.getChildByName<TextField>("scoret"); 
		starsContainerMC.visible = false;
		topCenterMC.gotoAndStop(1);
		

		
		topRightMC = garageMC.getChildByName<MovieClip> ("topRight");
		topRightMC.scaleY = Screen.height / 640f;
		topRightMC.scaleX = Screen.width / 1136f;
		
		topRightMC.x = Screen.width;
		topRightMC.y = 0;
		
		totalCashMC = topRightMC.getChildByName<TextField>("puntost");
		
		
		botCenterMC = garageMC.getChildByName<MovieClip> ("botCenter");
		botCenterMC.scaleY = Screen.height / 640f;
		botCenterMC.scaleX = Screen.width / 1136f;
		
		botCenterMC.x = Screen.width / 2f;
		botCenterMC.y = Screen.height;;
		
		costtMC = botCenterMC.getChildByName<TextField>("costt");
		candadoMC = botCenterMC.getChildByName<MovieClip>("candado");
		candadoMC.gotoAndStop("ini");
		
		unlockbMC = botCenterMC.getChildByName<MovieClip>("unlockb");
		unlockbMC.addEventListener( MouseEvent.MOUSE_DOWN, unlockAuto ); 
		
		lantavikb = botCenterMC.getChildByName<MovieClip>("lantavikb");
		lantavikb.addEventListener( MouseEvent.MOUSE_DOWN, lantavikClick ); 
		
		botLeftMC = garageMC.getChildByName<MovieClip> ("botLeft");
		botLeftMC.scaleY = Screen.height / 640f;
		botLeftMC.scaleX = Screen.width / 1136f;
		
		botLeftMC.x = 0;
		botLeftMC.y = Screen.height;
		
		backbMC = botLeftMC.getChildByName<MovieClip>("leftb");
		backbMC.addEventListener( MouseEvent.MOUSE_DOWN, back ); 
		
		morebMC = botLeftMC.getChildByName<MovieClip>("moreb");
		morebMC.addEventListener( MouseEvent.MOUSE_DOWN, moreGames ); 

		
		botRightMC = garageMC.getChildByName<MovieClip> ("botRight");
		playbMC = botRightMC.getChildByName<MovieClip>("playb");
		playbMC.addEventListener( MouseEvent.MOUSE_DOWN, playGame ); 
		
		
		botRightMC.scaleY = Screen.height / 640f;
		botRightMC.scaleX = Screen.width / 1136f;
		
		botRightMC.x = Screen.width;
		botRightMC.y = Screen.height;
		
		nextbMC = botRightMC.getChildByName<MovieClip>("rightb");
		nextbMC.addEventListener( MouseEvent.MOUSE_DOWN, next ); 
		
	}
	
	/// <summary>
	/// Must follow setStage, which creates the panels added here. It then fills in the current
	/// car's name, cost, stats and lock, and the coin total.
	/// </summary>
	public void ini(){
		
		musica.Play();
		
		
		stage.addChild(topLeftMC);
		stage.addChild(topCenterMC);
		stage.addChild(topRightMC);
		stage.addChild(botLeftMC);
		stage.addChild(botCenterMC);
		stage.addChild(botRightMC);
		
		seteaParametros();
		seteaCash();
		
		camara1.enabled = true;
		
	}
	
	/// <summary>
	/// Shows or hides the lock and its unlock button together. Hiding also blanks the cost text,
	/// which seteaParametros refills on the next car refresh.
	/// </summary>
	private void visibleCandado(bool tipo){
		
		botCenterMC.getChildByName<MovieClip>("candado").visible = tipo;
		botCenterMC.getChildByName<MovieClip>("unlockb").visible = tipo;
		
		if(!tipo){
			botCenterMC.getChildByName<TextField>("costt").text = string.Empty;
		}
	}
	
	private void seteaCash(){
		
		totalCashMC.text = staticVars.configStars(staticVars.coins.ToString());
		
	}
	
	/// <summary>
	/// Previous button. In the car phase it wraps from the first car to the last and does nothing
	/// while enCambio is set; in the track phase it stops at position 1.
	/// </summary>
	private void back(CEvent e){
		
		botonClick.Play();
		
		if(staticVars.faseMenu == 2){
			
			if(!enCambio){
				candadoMC.gotoAndStop("ini");
				
				indexCar = indexCar-1;
				
				if(indexCar < 0){
					indexCar = staticVars.numAutos-1;
				}
				
				// Every car goes back to posFin and only the selected one to posIni, then the cars
				// animation restarts from its start.
				for (int a = 0; a<staticVars.numAutos; a++){
					arrayCars[a].localPosition = posFin;
				}
				
				arrayCars[indexCar].localPosition = posIni;
				
				cars.animation.Stop("Take 001");
				cars.animation.Play("Take 001",PlayMode.StopAll);
				seteaParametros();
			}
			
		}else if(staticVars.faseMenu == 3){
			
			if(indexPista > 1){
				indexPista = indexPista-1;
				
				if(staticVars.pcVersion){
					
					// On PC, positions 2 and 5 are skipped, so going back from 3 lands on 1 and
					// from 6 on 4.
					if (indexPista == 2) {
						indexPista = 1;
					} else if (indexPista == 5) {
						indexPista = 4;
					}
					
					materialSelector.mainTexture = texturas[indexPista-1];

					playbMC.visible = true;
					
				}else{
				
					// Off PC, a track is locked when the track before it has no stars: at position
					// 3, starsLevels[1] == 0 shows the locked texture and hides Play. Position 1
					// is never locked.
					if(indexPista-1 > 0 && staticVars.starsLevels[indexPista-2] == 0){
						materialSelector.mainTexture = texturasLock[indexPista-1];
						playbMC.visible = false;
					}else{
						materialSelector.mainTexture = texturas[indexPista-1];
						playbMC.visible = true;
					}
				}
			}
				
				// Runs even when the index did not move, refreshing score and stars for the track
				// now shown. The stars clip is reset to no stars and, if any were earned, played
				// until Update stops it at finStarsN.
				starsMC.gotoAndStop("finStars0");
				
				scoreMC.text = staticVars.configScore(staticVars.scoreLevels[nivelPista()-1].ToString());
				
				if(staticVars.starsLevels[nivelPista()-1] > 0){
					starsMC.gotoAndPlay("finStars0");
					playStars = "finStars"+staticVars.starsLevels[nivelPista()-1];
				}
		}
	}
	
	/// <summary>
	/// Mirror of back: wraps from the last car to the first, and in the track phase stops at
	/// totalTracks.
	/// </summary>
	private void next(CEvent e){
		
		botonClick.Play();
		
		if(staticVars.faseMenu == 2){
			
			if(!enCambio){
				candadoMC.gotoAndStop("ini");
				
				indexCar = indexCar+1;
				
				if(indexCar == staticVars.numAutos){
					indexCar = 0;
				}
				
				for (int a = 0; a<staticVars.numAutos; a++){
					arrayCars[a].localPosition = posFin;
				}
				
				arrayCars[indexCar].localPosition = posIni;
				
				cars.animation.Stop("Take 001");
				cars.animation.Play("Take 001",PlayMode.StopAll);
				
				seteaParametros();
			}
			
		}else if(staticVars.faseMenu == 3){
			
			
			// indexPista stays within 1 to 6; texturas and texturasLock are indexed with
			// indexPista-1, starsLevels and scoreLevels with nivelPista()-1.
			if(indexPista < staticVars.totalTracks){
				indexPista = indexPista+1;
				
				if(staticVars.pcVersion){
					
					// On PC, stepping forward skips 2 and 5: 1 goes to 3 and 4 goes to 6.
					if (indexPista == 2) {
						indexPista = 3;
					} else if (indexPista == 5) {
						indexPista = 6;
					}
					
					materialSelector.mainTexture = texturas[indexPista-1];
					
					playbMC.visible = true;
					
				}else{
					if(indexPista-1 > 0 && staticVars.starsLevels[indexPista-2] == 0){
						materialSelector.mainTexture = texturasLock[indexPista-1];
						playbMC.visible = false;
					}else{
						materialSelector.mainTexture = texturas[indexPista-1];
						playbMC.visible = true;
					}
				}
			}
				
				starsMC.gotoAndStop("finStars0");
			
				scoreMC.text = staticVars.configScore(staticVars.scoreLevels[nivelPista()-1].ToString());
				
				if(staticVars.starsLevels[nivelPista()-1] > 0){
					starsMC.gotoAndPlay("finStars0");
					playStars = "finStars"+staticVars.starsLevels[nivelPista()-1];
				}
		}
	}
	
	/// <summary>
	/// Buys the current car when coins cover its cost. Coins are reduced and saved together with
	/// the car's bought flag, then the lock animation plays and finCandado runs at its fin label,
	/// with enCambio blocking car changes in between. With too few coins only the click sound
	/// plays.
	/// </summary>
	private void unlockAuto(CEvent e){
		
		botonClick.Play();
		
		if(staticVars.coins >= staticVars.autos[indexCar].getCost()){
			enCambio = true;
			staticVars.coins -= staticVars.autos[indexCar].getCost();
			PlayerPrefs.SetInt("coins",(int)staticVars.coins);
			PlayerPrefs.SetInt("auto"+indexCar+"_creado",1);
			candadoMC.gotoAndPlay("ini");
			candadoMC.addFrameScript("fin",finCandado);
		}
		
	}
	/// <summary>
	/// Completes the unlock: the in-memory car is marked unlocked and seteaParametros runs again,
	/// which sets enCambio and replays the stat bars.
	/// </summary>
	private void finCandado (CEvent e){
		enCambio = false;
		candadoMC.gotoAndStop("fin");
		
		visibleCandado(false);
		playbMC.visible = true;
		
		staticVars.autos[indexCar].setUnlock();
		seteaParametros();
		
		seteaCash();
		
	}
	/// <summary>
	/// Refreshes the panels for indexCar and restarts the four stat clips from frame 1; Update
	/// stops each one at the car's stat value. A locked car shows the lock and cost and hides Play.
	/// </summary>
	private void seteaParametros(){
		
		
		enCambio = true;
		
		tituloMC.text = staticVars.autos[indexCar].getNombre();
		
		costtMC.text = staticVars.configStars(staticVars.autos[indexCar].getCost().ToString());
		
		handlingMC.gotoAndPlay(1);
		driftingMC.gotoAndPlay(1);
		accelerationMC.gotoAndPlay(1);
		topspeedMC.gotoAndPlay(1);
		
		if(staticVars.autos[indexCar].getUnlock() == 1){
			
			visibleCandado(false);
			playbMC.visible = true;
			
		}else{
			
			visibleCandado(true);
			playbMC.visible = false;
			
		}
		
	}
	
	/// <summary>
	/// Each stop method halts one stat clip and counts it; Update calls it only while that clip is
	/// playing.
	/// </summary>
	private void stopHandling(){
		handlingMC.stop();
		flagStats++;
	}
	
	private void stopDrifting(){
		driftingMC.stop();
		flagStats++;
	}
	private void stopAcceleration(){
		accelerationMC.stop();
		flagStats++;
	}
	private void stopTopspeed(){
		topspeedMC.stop();
		flagStats++;
	}
	
	/// <summary>
	/// Play button. In the car phase it records the chosen car and switches to the track phase; in
	/// the track phase it starts loading the chosen track.
	/// </summary>
	private void playGame(CEvent e){
		
		botonClick.Play();
		
		if(staticVars.faseMenu == 2){
			staticVars.faseMenu = 3;
			// carSelected is 1-based, while indexCar is 0-based.
			staticVars.carSelected = indexCar+1;
			sombraAutos.renderer.enabled = false;
			// ocultaMenu hides the panels, so the arrow panels and the top-centre panel are shown
			// again below, with the title hidden and the stars shown.
			ocultaMenu();
			
			botLeftMC.visible = true;
			botRightMC.visible = true;
			
			selectorPistas.position = new Vector3 (selectorPistas.position.x, selectorPistas.position.y-100, selectorPistas.position.z);
			
			musica.Stop();
			musicaTrack.Play();
			
			topCenterMC.visible = true;
			tituloMC.visible=false;
			starsContainerMC.visible = true;
			
			scoreMC.text = staticVars.configScore(staticVars.scoreLevels[nivelPista()-1].ToString());
			
			starsMC.gotoAndStop("finStars0");
			
			if(staticVars.starsLevels[nivelPista()-1] > 0){
				starsMC.gotoAndPlay("finStars0");
				playStars = "finStars"+staticVars.starsLevels[nivelPista()-1];
			}
			
			
			// Prepares an interstitial ad only when one is not ready yet.
			if(staticVars.interAdListo()){
			}else{
				staticVars.preparaInterAd();
			}
			
			if(GoogleAnalytics.instance) {
	            GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Garage start Car select was "+staticVars.autos[indexCar].getNombre());
	        }
			
		}else if(staticVars.faseMenu == 3){
			
			if(staticVars.pcVersion){
				
				bool flag = false;
			
				// Turns the selector position into the level to play, matching nivelPista: 1, 3, 4
				// and 6 play 2, 4, 5 and 6. Positions 2 and 5 set flag and open an external page
				// instead of loading.
				switch (indexPista) {
				case 1:
					indexPista = 2;
					break;
				case 2:
					flag = true;
					break;	
				case 3:
					indexPista = 4;
					break;
				case 4:
					indexPista = 5;
					break;
				case 5:
					flag = true;
					break;
				case 6:
					indexPista = 6;
					break;
				}
				
				if(flag){
					getGoogle();
				}else{
						
					// The loading clip is shown, and iniciarGame starts the count in Update that
					// loads the scene a few frames later.
					stage.addChild(staticVars.loadingMC);
					staticVars.currentLevel = indexPista;
					Debug.Log("vamos a jugar la pista "+staticVars.currentLevel);
					staticVars.faseMenu = 4;
					iniciarGame = 1;
			
					if(GoogleAnalytics.instance) {
			            GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Garage start Track select was Track number "+indexPista);
			        }
				}

			}else{
				
				stage.addChild(staticVars.loadingMC);
				staticVars.currentLevel = indexPista;
				Debug.Log("vamos a jugar la pista "+staticVars.currentLevel);
				staticVars.faseMenu = 4;
				iniciarGame = 1;
				
				if(GoogleAnalytics.instance) {
		            GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Garage start Track select was Track number "+indexPista);
		        }
			}
		}
	}
	
	// The level that playGame loads for the selector position: on PC, 1, 3 and 4 play 2, 4 and 5.
	private int nivelPista(){
		if(staticVars.pcVersion && (indexPista == 1 || indexPista == 3 || indexPista == 4)){
			return indexPista+1;
		}
		return indexPista;
	}
	
	/// <summary>
	/// Stops the cars animation and lifts the cars 100 units, then hides every panel but botCenter,
	/// whose lock, unlock button and cost are cleared through visibleCandado.
	/// </summary>
	private void ocultaMenu(){
		cars.animation.Stop("Take 001");
		cars.transform.position = new Vector3(cars.transform.position.x ,cars.transform.position.y+100 ,cars.transform.position.z);
		
		topLeftMC.visible = false;
		topCenterMC.visible = false;
		topRightMC.visible = false;
		botLeftMC.visible = false;
		botRightMC.visible = false;
		
		visibleCandado(false);
	}
	
	/// <summary>
	/// Logs the click, then opens an external page whose query carries the game link name and
	/// staticVars.tipoBoton[2].
	/// </summary>
	private void moreGames(CEvent e) {
		botonClick.Play();
		
		if(GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Garage more games button");
        }
		
		Application.OpenURL("http://www.lantavik.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[2]+"&utm_content=ingame");
	} 
	
	/// <summary>
	/// Reached from playGame on PC for positions 2 and 5; logs the screen and opens an external
	/// page.
	/// </summary>
	private void getGoogle() {
		botonClick.Play();
		
		if(GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Get On Google Play Button main menu");
        }
		Application.OpenURL("http://www.lantavik.example/android.php?utm_campaign="+staticVars.gameNameLink+"&utm_source=MOBILE");
	} 
	
	
	
	void Update () {
		
		// In the track phase the selector's parent turns to face camara1, and its shadow keeps a
		// flat 90-degree tilt while following that yaw.
		if(staticVars.faseMenu == 3){
			selectorPistas.parent.LookAt(camara1.transform);
			sombraPistas.eulerAngles = new Vector3 (90, selectorPistas.parent.transform.eulerAngles.y,0);
			
			// Stops the stars once the label set by back, next or playGame is reached, e.g.
			// finStars3.
			if(starsMC.currentLabel == playStars){
				starsMC.stop();
				playStars = string.Empty;
			}
		}
		
		if(enCambio){
			
			// When all four stat clips have stopped, car changes are allowed again and the counter
			// resets for the next refresh.
			if (flagStats == numStats){
				enCambio = false;
				flagStats = 0;
			}else{
				if(handlingMC.getCurrentFrame() == staticVars.autos[indexCar].getHandling() && handlingMC.isPlaying){
					stopHandling();
				}
			
				if(driftingMC.getCurrentFrame() == staticVars.autos[indexCar].getDrifting() && driftingMC.isPlaying){
					stopDrifting();
				}
			
				if(accelerationMC.getCurrentFrame() == staticVars.autos[indexCar].getAcceleration() && accelerationMC.isPlaying){
					stopAcceleration();
				}
			
				if(topspeedMC.getCurrentFrame() == staticVars.autos[indexCar].getTopspeed() && topspeedMC.isPlaying){
					stopTopspeed();
				}
			}
			
		}
		
		// iniciarGame goes from 1 to 4 over three frames after the click and the scene loads on
		// the fourth, so the loading clip stays on the stage for those frames.
		if(iniciarGame == 4){
			
			iniciarGame = 0;
			
			
			// The opponent count grows by two per track: track 1 has 6 and track 4 has 12. It uses
			// indexPista, which playGame on PC has already turned into the level number.
			switch (indexPista) {
			case 1:
				staticVars.totalAutos = 6;
				break;
			case 2:
				staticVars.totalAutos = 8;
				break;
			case 3:
				staticVars.totalAutos = 10;
				break;
			case 4:
				staticVars.totalAutos = 12;
				break;
			case 5:
				staticVars.totalAutos = 14;
				break;
			case 6:
				staticVars.totalAutos = 16;
				break;
			}	
				
			staticVars.iniciaVars();
			staticVars.inicializaPista();
			
			staticVars.enOptions = false;
			
			staticVars.numPlays++;
			
			PlayerPrefs.SetInt("numPlays",staticVars.numPlays);
			
			// Scene names are pista0 plus the track number, e.g. pista04.
			Application.LoadLevel ("pista0"+indexPista);
			
		}else if(iniciarGame >= 1){
			iniciarGame++;
		}

		
	}
	
	
	/// <summary>
	/// Same as moreGames, but the link carries tipoBoton[1] and the click is logged under its own
	/// screen name.
	/// </summary>
	private void lantavikClick(CEvent e){
		
		botonClick.Play();
		
		if(GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/Garage lantavik button");
        }
		
		Application.OpenURL("http://www.lantavik.example?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[1]+"&utm_content=ingame");
	} 
}
