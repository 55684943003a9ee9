/*
 * Drives the player car every frame. Update reads keyboard and touch input, changes the speed,
 * moves the car along its local z axis and steers it by rotating its transform. It then calls
 * tweenCar, which eases queued angles into the wheels, the body, the camera distance and camera
 * roll, and switches tyre effects on or off. State is shared through staticVars: the timestep, the
 * published speed, the car transform, the drift and crash flags, and touch states. Each touch
 * control runs through the values 1 (pressed), 2 (press handled), 3 (released) and 0 (release
 * handled). A crash is reported by setting staticVars.cambiarVelocidad, and interpolaChoque then
 * slides the car sideways over the following frames.
 */
using UnityEngine;

public class CarControl : MonoBehaviour {

	public GameObject car;
	public GameObject carroseria;
	public GameObject ruedaDelanteLeft;
	public GameObject ruedaDelanteRight;
	public GameObject wheelFL;
	public GameObject wheelFR;
	public GameObject ruedaTrasera;
	public GameObject cameraAmbiente;
	public GameObject lejaniaCamera;
	
	/// <summary>
	/// Cached in Start and published as staticVars.carReal, which is the transform that
	/// interpolaChoque translates and rotates.
	/// </summary>
	private Transform carReal;
	
	private bool movingLeft;
	private bool movingRight;
	/// <summary>
	/// True while the brake is held, and also set when a loss or a win forces braking.
	/// </summary>
	private bool frenado;
	
	private float lejaniaCameraInicial;
	private float angleCarInicial;
	private float maxLejaniaCar;
	/// <summary>
	/// Starts as an offset of 0.7 and becomes an absolute local z in Start (the initial z minus
	/// 0.7).
	/// </summary>
	private float maxLejaniaCamera = .7f;
	
	
	public float velActual;
	public float minDobladaNormal = 0.4f;
	public float maxDobladaNormal = 1.2f;
	public float aceleration = 0.05f;
	public float acelerationMin = 0.05f;
	public float acelerationMid = 0.07f;
	public float acelerationMax = 0.1f;
	public float maxVel = 90f;
	public float maxDerrapeVel = 35f;
	
	/// <summary>
	/// Multiplies every speed change: 1 when accelerating, -velFrenada (-3) while braking, -1.3
	/// after a win.
	/// </summary>
	private float frenada = 1f;
	private float velFrenada = 3f;
	private float anguloDobladaRueda = 20f;
	private float anguloDobladaCar = 4f;
	
	/// <summary>
	/// Degrees still to be applied by tweenCar. Input events add to these values, and tweenCar
	/// drains them a step per frame toward zero.
	/// </summary>
	private float anguloRuedaActual;
	private float anguloCarActual;
	
	private float anguloDobladaCamera = 5.0f;

	
	/// <summary>
	/// Body rotation about local x that each steering press queues, +2 for left and -2 for right.
	/// </summary>
	private float anguloLevantadaCar = 2f;
	
	private float anguloLevantadaCarActual;
	private float AnguloCameraActual;
	
	
	/// <summary>
	/// Signed bound of the body bob. Its sign flips each time TiritonActual passes it, so the body
	/// moves up and down. The speed bands in tweenCar multiply it by 5 or 8.
	/// </summary>
	private float movtiriton = -0.002f;
	/// <summary>
	/// Queued body rotation about local z: +3 on a brake press, -3 on release.
	/// </summary>
	private float LevantadaActual;
	private float TiritonActual;
	
	private float anguloLevantadaAcelerar = 3f;
	
	/// <summary>
	/// Drift mode. While it is set, steering turns twice as fast and the body yaw carries an extra
	/// 35 degrees toward the held direction.
	/// </summary>
	private bool enDerrape = false;
	private float desaceleracionFrenadoDerrape = 0.35f;
	private float multiDerrape = 2f;
	private float extraDobladaDerrape = 35f;
	/// <summary>
	/// Time of the last brake press made above speed 34. A steering press less than 0.5 s later
	/// starts a drift.
	/// </summary>
	private float tFreno = 0f;
	
	
	public Transform centerOfMass;
	private CarSoundManager soundManager;
	public ParticleSystem pLeft;
	public ParticleSystem pRight;
	public ParticleSystem pFLeft;
	public ParticleSystem pFRight;
	
	private bool enChoqueBorde = false;
	
	/// <summary>
	/// 0 means nothing to do. 1 means rotate by negative yaw and 2 by positive yaw, undoing one
	/// frame of blocked steering. moveCarLeft/Right set it and corregirGiroMetodo consumes it.
	/// </summary>
	private int corregirGiro = 0;
	
	public Transform lookParticles;
	
	public TrailRenderer pRuedaRight;
	public TrailRenderer pRuedaLeft;
	public TrailRenderer pRuedaFRight;
	public TrailRenderer pRuedaFLeft;
	
	private bool emitLeft = false;
	/// <summary>
	/// Remember which side the tyre effects were last switched on for, so each switch block runs
	/// only once per change.
	/// </summary>
	private bool emitRight = false;
	/// <summary>
	/// Time the drift ended. Effects are switched off once 0.05 s have passed since then.
	/// </summary>
	private float tiempoFinDerrape;
	
	private ShakeCamera cameraShake;
	private bool restAngle = false;
	
	private float pendienteDoblada;
	private float pendienteLejaniaCamara;
	
	private bool particulasVel = false;
	public ParticleSystem particulasVelocidad;
	
	public ParticleSystem particulasChoqueL;
	public ParticleSystem particulasChoqueR;
	public ParticleSystem nucleoChoqueL;
	public ParticleSystem nucleoChoqueR;
	
	public MeshRenderer lucesAutoDelanteras;
	
	public UniSwfControl perdiste;
	public bool ganaste = false;
	
	
	/// <summary>
	/// Runs early in Update, so a correction queued by moveCar in one frame is applied in the next.
	/// It then clears the request, so each request turns the car once.
	/// </summary>
	private void corregirGiroMetodo(){
		if(corregirGiro>0){
			if(corregirGiro==1){
				transform.Rotate(0,-staticVars.deltaTime*60,0);
			}else if(corregirGiro==2){
				transform.Rotate(0,staticVars.deltaTime*60,0);
			}
			corregirGiro=0;
		}
	}
	
	/// <summary>
	/// Slides carReal along its local x by at most one step (deltaTime*velChoqueBorde) per frame,
	/// draining velVector.x. With a step of 0.1 and x = 0.25, the car moves 0.1, then 0.1, then the
	/// last 0.05. On that last frame the crash ends, both components are cleared and that side's
	/// crash particles stop.
	/// </summary>
	private void interpolaChoque(){
		float aux = staticVars.deltaTime * staticVars.velChoqueBorde;
		if(staticVars.velVector.x>=aux){
			staticVars.carReal.Translate(aux, 0,0);
			staticVars.velVector.x-=aux;
		}else if(staticVars.velVector.x<=-aux){
			staticVars.carReal.Translate(-aux, 0,0);
			staticVars.velVector.x+=aux;
		}else{
			staticVars.carReal.Translate(staticVars.velVector.x, 0,0);
			staticVars.porcentajeActual+=0.000015f * staticVars.deltaTime*60/1.3f;
			staticVars.velVector.x=0;
			staticVars.velVector.y=0;
			enChoqueBorde = false;
			staticVars.enChoque=false;
			if(staticVars.lado=="izq"){
				particulasChoqueL.enableEmission = false;
				nucleoChoqueL.enableEmission = false;
			}else if(staticVars.lado=="der"){
				particulasChoqueR.enableEmission = false;
				nucleoChoqueR.enableEmission = false;
			}
		}
		// While the crash lasts, velVector.y turns the car 7 degrees per unit of step. A y
		// remainder smaller than one step is dropped when x finishes.
		if(enChoqueBorde){
			staticVars.porcentajeActual+=0.000015f * staticVars.deltaTime*60/1.3f;
			if(staticVars.velVector.y>=aux){
				staticVars.carReal.Rotate(0, aux*7,0);
				staticVars.velVector.y-=aux;
			}else if(staticVars.velVector.y<=-aux){
				staticVars.carReal.Rotate(0, -aux*7,0);
				staticVars.velVector.y+=aux;
			}
		}
	}
	
	// Use this for initialization
	void Start () {
		// Registers this car with the meta component on the scene object "META-Goal".
		GameObject.Find("META-Goal").GetComponent<meta>().car = this;
		
		staticVars.maxVel = maxVel;
		
		pendienteDoblada = (minDobladaNormal - maxDobladaNormal)/(maxVel-aceleration);
		
		cameraShake = cameraAmbiente.GetComponent<ShakeCamera>();
		
		lejaniaCameraInicial = lejaniaCamera.transform.localPosition.z;
		
		angleCarInicial = car.transform.localRotation.eulerAngles.y;

		
		// Must run after the initial z is read and before pendienteLejaniaCamara is computed.
		maxLejaniaCamera = lejaniaCameraInicial - maxLejaniaCamera;
		// Car body yaw at a full drift offset, used only to scale the camera distance.
		maxLejaniaCar = angleCarInicial + extraDobladaDerrape;
		
		// Starts with half of the brake tilt queued in the negative direction.
		LevantadaActual = -anguloLevantadaAcelerar/2f;
		
		aceleration = acelerationMin;
		
		carReal = transform;
		staticVars.carReal = carReal;
		
		// Camera distance per degree of body yaw. With the defaults this is -0.7/35 = -0.02, so a
		// full drift brings the camera 0.7 closer.
		pendienteLejaniaCamara = (maxLejaniaCamera - lejaniaCameraInicial)/(maxLejaniaCar - angleCarInicial);
		
		lucesAutoDelanteras.enabled = false;
		// Headlights are on only for levels 3, 4 and 6.
		if(staticVars.currentLevel == 3 || staticVars.currentLevel == 4 || staticVars.currentLevel == 6 ){
			lucesAutoDelanteras.enabled = true;
		}

		soundManager = transform.FindChild("CarSounds").GetComponent<CarSoundManager>();
		rigidbody.centerOfMass = centerOfMass.localPosition;
	}
	
	/// <summary>
	/// Snaps the camera rig to the car's position and yaw, keeping its own pitch and roll. Update
	/// repeats this every frame after moving the car.
	/// </summary>
	public void inicializaCamara (){
		cameraAmbiente.transform.position = transform.position;
		cameraAmbiente.transform.rotation = Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,
			cameraAmbiente.transform.rotation.eulerAngles.z);
	}
	
	/// <summary>
	/// Aims the four tyre effect systems at lookParticles every frame, because the car turns under
	/// them.
	/// </summary>
	void lookParticlesFunc(){
		pFLeft.transform.LookAt(lookParticles);
		pFRight.transform.LookAt(lookParticles);
		pLeft.transform.LookAt(lookParticles);
		pRight.transform.LookAt(lookParticles);
	}
	
	/// <summary>
	/// Releases the brake the same way a key release does in Update. The touch brake states are
	/// reset to 0 even when not braking.
	/// </summary>
	public void GanaTiempo(){
		staticVars.touchFrenoDer = 0;
		staticVars.touchFrenoIzq = 0;
		if(!frenado)return;
		frenada = 1f;
		LevantadaActual -= anguloLevantadaAcelerar;
		restAngle = false;
		frenado = false;
		if(velActual == 0){
			LevantadaActual+=anguloLevantadaAcelerar/2f;
		}
	}

	/// <summary>
	/// Order matters: forced braking, timestep, crash intake, speed, movement, camera follow, input
	/// events, drift exit, easing, end checks. Input handled late in the frame only affects the
	/// speed in the next frame.
	/// </summary>
	void Update () {
		// Checking frenado keeps the tilt from being added again on every frame of a loss.
		if(perdiste.lose && !frenado){
			frenada = -velFrenada;
			LevantadaActual+=anguloLevantadaAcelerar;
			restAngle = true;
			frenado = true;
		}
		
		// Runs on every frame after a win: -1.3 replaces any brake factor, and the HUD and map
		// flags are set again each frame.
		if(ganaste){
			perdiste.win = true;
			frenada = -1.3f;
			if(!frenado){
				LevantadaActual+=anguloLevantadaAcelerar;
				restAngle = true;
				frenado = true;
			}
			perdiste.changeHud("GOAL");
			staticVars.showWorldMap = true;
			
		}
		
		// Every per-frame amount below is multiplied by deltaTime*60, so the tuning values mean
		// amount per frame at 60 fps.
		staticVars.deltaTime = Time.smoothDeltaTime;
		
		// The flag makes emission change only when the speed crosses 68.
		if(!particulasVel && velActual>=68){
			particulasVelocidad.enableEmission = true;
			particulasVel = true;
		}else if(particulasVel && velActual<68){
			particulasVelocidad.enableEmission = false;
			particulasVel = false;
		}
		
		lookParticlesFunc();
		
		corregirGiroMetodo();
		
		//SONIDOS
		
		if(!staticVars.cambiarVelocidad){
			staticVars.velocidadAuto = velActual;
		}else{
			// A crash leaves its resulting speed in staticVars.velocidadAuto, which is read back
			// into velActual below instead of being overwritten.
			staticVars.cambiarVelocidad = false;
			soundManager.PlayCrash();
			
			if(staticVars.lado=="der" || staticVars.lado=="espDer"){
				particulasChoqueR.enableEmission = true;
				nucleoChoqueR.enableEmission = true;
			}else if(staticVars.lado=="izq" || staticVars.lado=="espIzq"){
				particulasChoqueL.enableEmission = true;
				nucleoChoqueL.enableEmission = true;
			}
			
			// Shake strength follows tipoChoque 1 to 5. Any other value, or a shake still running,
			// gives no new shake.
			if(!cameraShake.Shaking){
				switch(staticVars.tipoChoque){
				case 1:
					cameraShake.DoShake(0.06f);
					break;
				case 2:
					cameraShake.DoShake(0.2f);
					break;
				case 3:
					cameraShake.DoShake(0.3f);
					break;
				case 4:
					cameraShake.DoShake(0.45f);
					break;
				case 5:
					cameraShake.DoShake(0.45f);
					break;
				}
			}
			
			velActual = staticVars.velocidadAuto;
			enChoqueBorde = true;
			staticVars.enChoque=true;
			// A crash cancels a drift and removes the extra 35 degrees for the direction still
			// held.
			if(enDerrape){
				tFreno = 0;
				enDerrape = false;
				tiempoFinDerrape = Time.time;
				staticVars.enDerrape=false;
				if(movingLeft){
					anguloCarActual+= extraDobladaDerrape;
				}
				if(movingRight){
					anguloCarActual-= extraDobladaDerrape;
				}
				
				soundManager.StopSkid();
				
			}
		}
		
		// During a crash the speed is frozen. Only the sideways slide runs.
		if(enChoqueBorde){
			interpolaChoque();
		}else{
			if(staticVars.lado=="izq"){
				particulasChoqueL.enableEmission = false;
				nucleoChoqueL.enableEmission = false;
			}else if(staticVars.lado=="der"){
				particulasChoqueR.enableEmission = false;
				nucleoChoqueR.enableEmission = false;
			}
			// A drift without braking bleeds 0.35 per 60 fps frame until the speed falls to
			// maxDerrapeVel (35).
			if(enDerrape && !frenado && velActual>maxDerrapeVel){
				velActual-=desaceleracionFrenadoDerrape*staticVars.deltaTime*60;
				staticVars.velocidadAuto = velActual;
			}else{
				// On touch builds the car always accelerates. A brake (frenada -3) turns this into
				// a deceleration three times as strong. The PC build accelerates only while Up or
				// X is held, and otherwise coasts down, or brakes three times harder.
				if(!staticVars.pcVersion){
					velActual+=aceleration*staticVars.deltaTime*60* frenada;
				}else{
					if(!frenado && (Input.GetKey(KeyCode.UpArrow)||Input.GetKey(KeyCode.X))){
						if(!frenado){
							velActual+=aceleration*staticVars.deltaTime*60* frenada;
						}
						
					}else{
						if(!frenado){
							if(velActual>0){
								velActual-=aceleration*staticVars.deltaTime*60* frenada;
							}else{
								velActual=0;
							}
							
						}else{
							if(velActual>0){
								// frenada is negative here, so adding it lowers the speed.
								velActual+=aceleration*staticVars.deltaTime*60* frenada;
							}else{
								velActual=0;
							}
						}
					}
				}
				
				
				// Picks the rate for the next frame by thirds of maxVel. With maxVel 90: above 60
				// gives 0.1, above 30 gives 0.07, otherwise 0.05 (3 units per second at 60 fps).
				if(velActual>maxVel*0.6666667f){
					aceleration=acelerationMax;
				}else if(velActual>maxVel/3f){
					aceleration=acelerationMid;
				}else{
					aceleration=acelerationMin;
				}
				staticVars.velocidadAuto = velActual;
			}
			// Keeps the speed within 0 to maxVel.
			if(velActual>maxVel){
				velActual=maxVel;
				staticVars.velocidadAuto = velActual;
			}else if(velActual<0){
				velActual=0;
				staticVars.velocidadAuto = velActual;
			}
		}
		// Moves forward velActual/1.3 units per second (about 69 at speed 90) and down by 1/3 unit
		// per second.
		transform.Translate(0,-staticVars.deltaTime/3,velActual*staticVars.deltaTime/1.3f);
		cameraAmbiente.transform.position = transform.position;
		cameraAmbiente.transform.rotation = Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,
			cameraAmbiente.transform.rotation.eulerAngles.z);
		
		// The wheels spin velActual/3 degrees per frame, not scaled by time.
		ruedaTrasera.transform.Rotate(velActual/3f,0,0);
		wheelFL.transform.Rotate(velActual/3f,0,0);
		wheelFR.transform.Rotate(velActual/3f,0,0);
		
		// A left press queues wheel -20, body yaw -4 and body x +2. It drifts if a drift is
		// already on, or if the brake was pressed above speed 34 under 0.5 s ago, adding another
		// -35 of yaw.
		if(!movingLeft && (Input.GetKeyDown (KeyCode.LeftArrow) || staticVars.touchIzq==1 )){
			staticVars.touchIzq=2;
			anguloRuedaActual -= anguloDobladaRueda;
			anguloCarActual -= anguloDobladaCar;
			anguloLevantadaCarActual += anguloLevantadaCar;
			movingLeft = true;
			
			if(enDerrape ||( Time.time-tFreno<0.5)){
				if(!enDerrape){
					soundManager.PlaySkid();
					enDerrape = true;
					staticVars.enDerrape=true;
				}
				anguloCarActual-= extraDobladaDerrape;
			}
		}
		
		// Mirrors the left press with opposite signs.
		if(!movingRight && (Input.GetKeyDown (KeyCode.RightArrow) || staticVars.touchDer==1)){
			staticVars.touchDer=2;
			anguloRuedaActual += anguloDobladaRueda;
			anguloCarActual += anguloDobladaCar;
			anguloLevantadaCarActual -= anguloLevantadaCar;
			movingRight = true;
			
			if(enDerrape || (Time.time-tFreno<0.5)){
				if(!enDerrape){
					soundManager.PlaySkid();
					enDerrape = true;
					staticVars.enDerrape=true;
				}
				anguloCarActual += extraDobladaDerrape;
			}
			
		}
		
		if(!frenado && (Input.GetKeyDown (KeyCode.Space) || Input.GetKeyDown (KeyCode.DownArrow) || Input.GetKeyDown (KeyCode.Z)
			|| staticVars.touchFrenoDer==1 || staticVars.touchFrenoIzq==1)){
			staticVars.touchFrenoIzq=2;
			staticVars.touchFrenoDer=2;
			frenada = -velFrenada;
			LevantadaActual+=anguloLevantadaAcelerar;
			restAngle = true;
			frenado = true;
			
			// Above speed 34 the brake toggles drift. Ending a drift moves tFreno 3 s back, so
			// steering right after cannot restart it. Braking without steering leaves drift off
			// but records tFreno, so steering within 0.5 s starts one.
			if(velActual>34f){
				tFreno = Time.time;
				
				if(enDerrape){
					tFreno-=3;
				}
				enDerrape = !enDerrape;
				staticVars.enDerrape=enDerrape;
				if(enDerrape && (movingLeft || movingRight)){
					soundManager.PlaySkid();
					if(movingLeft){
						anguloCarActual-= extraDobladaDerrape;
					}
					if(movingRight){
						anguloCarActual+= extraDobladaDerrape;
					}
				}else{
					enDerrape = false;
					staticVars.enDerrape=false;
					// Set 0.4 s back so the 0.05 s grace in tweenCar has already passed and the
					// effects stop on this frame.
					tiempoFinDerrape = Time.time-0.4f;
					soundManager.StopSkid();
					if(movingLeft){
						anguloCarActual += extraDobladaDerrape;
					}
					if(movingRight){
						anguloCarActual -= extraDobladaDerrape;
					}
				}
			}
		}
		
		// Reverses every amount the left press queued, including the drift yaw.
		if(movingLeft && (Input.GetKeyUp (KeyCode.LeftArrow) || staticVars.touchIzq==3)){
			staticVars.touchIzq=0;
			anguloRuedaActual += anguloDobladaRueda;
			anguloCarActual += anguloDobladaCar;
			anguloLevantadaCarActual -= anguloLevantadaCar;
			movingLeft = false;
			if(enDerrape){
				anguloCarActual += extraDobladaDerrape;
			}
		}
		
		if(movingRight && (Input.GetKeyUp(KeyCode.RightArrow) || staticVars.touchDer==3)){
			staticVars.touchDer=0;
			anguloRuedaActual -= anguloDobladaRueda;
			anguloCarActual -= anguloDobladaCar;
			anguloLevantadaCarActual += anguloLevantadaCar;
			movingRight = false;
			if(enDerrape){
				anguloCarActual -= extraDobladaDerrape;
			}
		}
		
		// Reverses the brake press. Trace at a standstill: press +3, stop -1.5, release -3 +1.5,
		// giving a net 0.
		if(frenado && (Input.GetKeyUp (KeyCode.Space) || Input.GetKeyUp (KeyCode.DownArrow) || Input.GetKeyUp (KeyCode.Z)
			|| staticVars.touchFrenoDer==3 || staticVars.touchFrenoIzq==3)){
			staticVars.touchFrenoDer=0;
			staticVars.touchFrenoIzq=0;
			frenada = 1f;
			LevantadaActual-=anguloLevantadaAcelerar;
			restAngle = false;
			frenado = false;
			if(velActual==0){
				LevantadaActual+=anguloLevantadaAcelerar/2f;
			}
		}
		
		
		// Once stopped, half of the brake tilt is given back a single time.
		if(velActual==0 && restAngle){
			restAngle = false;
			LevantadaActual-=anguloLevantadaAcelerar/2f;
		}
		
		// Holding both directions runs both, and the rotations cancel.
		if (movingLeft)
		{
			moveCarLeft();
		}
		if (movingRight)
		{
			moveCarRight();
		}
		if(enDerrape){
			// Drift ends when the queued yaw has drained to within ±4 with neither or both
			// directions held, or when the speed drops below 34. The extra yaw for a held
			// direction is removed.
			if(((anguloCarActual<=anguloDobladaCar && anguloCarActual>=-anguloDobladaCar && ((!movingLeft && !movingRight) || ( movingLeft && movingRight))) || velActual<34f)){
				tFreno = 0;
				enDerrape = false;
				tiempoFinDerrape = Time.time;
				staticVars.enDerrape=false;
				if(movingLeft){
					anguloCarActual+= extraDobladaDerrape;
				}
				if(movingRight){
					anguloCarActual-= extraDobladaDerrape;
				}
				soundManager.StopSkid();
			}
		}
		
		tweenCar();
		
		// A loss or a win finishes only once the car has stopped. Disabling the component stops
		// Update.
		if(velActual==0 && perdiste.lose){
			Debug.Log("PERDISTE REAL");
			perdiste.changeHud("GAME OVER");
			staticVars.showWorldMap = false;
			this.enabled = false;//inutilizamos el carControl
		}
		
		if(velActual==0 && ganaste){
			Debug.Log("GANASTE");
			this.enabled = false;//inutilizamos el carControl
		}
	}
	
	/// <summary>
	/// sinGiro 0 lets the car turn at the speed-based rate, doubled in drift. At speeds up to
	/// aceleration the rate is 0. sinGiro 2 blocks the turn and queues a turn back the opposite
	/// way.
	/// </summary>
	void moveCarLeft(){
		if(staticVars.sinGiro==0){
			float x = 0;
			if(velActual>aceleration){
				x = (pendienteDoblada*(velActual- aceleration)+maxDobladaNormal)*60;
			}
			if(!enDerrape){
			transform.Rotate(0,-x*staticVars.deltaTime,0);
			}else{
				transform.Rotate(0,-x*multiDerrape*staticVars.deltaTime,0);
			}
		}else if(staticVars.sinGiro==2){
			corregirGiro = 2;
		}
		
	}
	
	/// <summary>
	/// Mirror of moveCarLeft. Here sinGiro 1 blocks the turn and queues correction 1.
	/// </summary>
	void moveCarRight(){
		if(staticVars.sinGiro==0){
			float x = 0;
			if(velActual>aceleration){
				x = (pendienteDoblada*(velActual-aceleration)+maxDobladaNormal)*60;
			}
			if(!enDerrape){
				transform.Rotate(0,x*staticVars.deltaTime,0);
			}else{
				transform.Rotate(0,x*multiDerrape*staticVars.deltaTime,0);
			}
			
		}else if(staticVars.sinGiro==1){
			corregirGiro = 1;
		}
	}
	
	/// <summary>
	/// aux is 20 units per second. aux2 scales it by speed/50, so the two are equal at speed 50. A
	/// queued amount smaller than one step stays queued.
	/// </summary>
	void tweenCar (){
		float aux = staticVars.deltaTime*20;
		float aux2 = staticVars.deltaTime*20* velActual/50;
		// Yaw on either side of the start pulls the camera in by the same amount. With a slope of
		// -0.02, +10 degrees gives z = initial-0.2. -10 degrees gives initial+0.2, which is
		// mirrored to initial-0.2.
		float auxLejania = pendienteLejaniaCamara*(car.transform.localRotation.eulerAngles.y-angleCarInicial)+lejaniaCameraInicial;
		if(auxLejania > lejaniaCameraInicial){
			auxLejania = lejaniaCameraInicial*2-auxLejania;
		}
		
		lejaniaCamera.transform.localPosition = new Vector3(lejaniaCamera.transform.localPosition.x,
															lejaniaCamera.transform.localPosition.y,
															auxLejania);
		
		// Body bob: at rest or braking the bound is ±0.002 with step aux/100. Below half of maxVel
		// it is ±0.01 with step aux2/20. Above that it is ±0.016 with step aux2/200.
		if(velActual==0 || frenado){
			if(TiritonActual <= movtiriton){
				carroseria.transform.localPosition = new Vector3(carroseria.transform.localPosition.x, carroseria.transform.localPosition.y + aux/100,carroseria.transform.localPosition.z);
				TiritonActual += aux/100;
				if(TiritonActual>movtiriton){
					movtiriton = -movtiriton;
				}
			}else if (TiritonActual >= movtiriton){
				carroseria.transform.localPosition = new Vector3(carroseria.transform.localPosition.x, carroseria.transform.localPosition.y - aux/100,carroseria.transform.localPosition.z);
				TiritonActual -= aux/100;
				if(TiritonActual<movtiriton){
					movtiriton = -movtiriton;
				}
			}
		}else if(velActual<(maxVel/2f) ){
			if(TiritonActual <= movtiriton*5){
				carroseria.transform.localPosition = new Vector3(carroseria.transform.localPosition.x, carroseria.transform.localPosition.y + (aux2/20),carroseria.transform.localPosition.z);
				TiritonActual +=(aux2/20);
				if(TiritonActual>movtiriton*5){
					movtiriton = -movtiriton;
				}
			}else if(TiritonActual >= movtiriton*5){
				carroseria.transform.localPosition = new Vector3(carroseria.transform.localPosition.x, carroseria.transform.localPosition.y - (aux2/20),carroseria.transform.localPosition.z);
				TiritonActual -= (aux2/20);
				if(TiritonActual<movtiriton*5){
					movtiriton = -movtiriton;
				}
			}
		}else {
			if(TiritonActual <= movtiriton*8){
				carroseria.transform.localPosition = new Vector3(carroseria.transform.localPosition.x, carroseria.transform.localPosition.y + (aux2/200),carroseria.transform.localPosition.z);
				TiritonActual +=(aux2/200);
				if(TiritonActual>movtiriton*8){
					movtiriton = -movtiriton;
				}
			}else if(TiritonActual >= movtiriton*8){
				carroseria.transform.localPosition = new Vector3(carroseria.transform.localPosition.x, carroseria.transform.localPosition.y - (aux2/200),carroseria.transform.localPosition.z);
				TiritonActual -=(aux2/200);
				if(TiritonActual<movtiriton*8){
					movtiriton = -movtiriton;
				}
			}
		}
		
		// Front wheel steering eases at 80 degrees per second.
		if(anguloRuedaActual >= (aux*4)){
			ruedaDelanteLeft.transform.Rotate (0,0,(aux*4));
			ruedaDelanteRight.transform.Rotate (0,0,(aux*4));
			anguloRuedaActual -= (aux*4);
		}else if(anguloRuedaActual <= -(aux*4)){
			ruedaDelanteLeft.transform.Rotate (0,0,-(aux*4));
			ruedaDelanteRight.transform.Rotate (0,0,-(aux*4));
			anguloRuedaActual += (aux*4);
		}
		
		// Body yaw eases by aux2 per frame. Above ±8 degrees queued, an extra four steps let drift
		// yaw catch up. During a crash the step does not depend on speed.
		if(!enChoqueBorde){
			if(anguloCarActual >= aux2){
				car.transform.Rotate (0,aux2,0);
				anguloCarActual -= aux2;
			}else if(anguloCarActual <= -aux2){
				car.transform.Rotate (0,-aux2,0);
				anguloCarActual += aux2;
			}
			if(anguloCarActual>anguloDobladaCar*2 || anguloCarActual<-anguloDobladaCar*2){
				if(anguloCarActual >= aux2*4){
					car.transform.Rotate (0,aux2*4,0);
					anguloCarActual -= aux2*4;
				}else if(anguloCarActual <= -aux2*4){
					car.transform.Rotate (0,-aux2*4,0);
					anguloCarActual += aux2*4;
				}
			}
		}else{
			if(anguloCarActual >= aux){
				car.transform.Rotate (0,aux,0);
				anguloCarActual -= aux;
			}else if(anguloCarActual <= -aux){
				car.transform.Rotate (0,-aux,0);
				anguloCarActual += aux;
			}
			if(anguloCarActual>anguloDobladaCar*2 || anguloCarActual<-anguloDobladaCar*2){
				if(anguloCarActual >= aux*4){
					car.transform.Rotate (0,aux*4,0);
					anguloCarActual -= aux*4;
				}else if(anguloCarActual <= -aux*4){
					car.transform.Rotate (0,-aux*4,0);
					anguloCarActual += aux*4;
				}
			}
		}
		
		// Tyre effects follow the body yaw relative to 90±8 at speeds above 2. Below 82 the
		// left-front effect is on; above 98 the right-front one is. The rear effects and all
		// trails are on either way.
		if(!emitLeft && car.transform.localRotation.eulerAngles.y<(90-anguloDobladaCar*2) && velActual>2){
			emitRight = false;
			emitLeft=true;
			pFLeft.enableEmission = true;
			pFRight.enableEmission = false;
			pLeft.enableEmission = true;
			pRight.enableEmission = true;
			pRuedaFRight.enabled = true;
			pRuedaFLeft.enabled = true;
			pRuedaLeft.enabled = true;
			pRuedaRight.enabled = true;
		}else if(!emitRight && car.transform.localRotation.eulerAngles.y>(90+anguloDobladaCar*2) && velActual>2 ){
			emitLeft = false;
			emitRight = true;
			pFLeft.enableEmission = false;
			pFRight.enableEmission = true;
			pRight.enableEmission = true;
			pLeft.enableEmission = true;
			pRuedaFLeft.enabled = true;
			pRuedaFRight.enabled = true;
			pRuedaLeft.enabled = true;
			pRuedaRight.enabled = true;
		}else if(!enDerrape && Time.time-tiempoFinDerrape>0.05){
			emitLeft=false;
			emitRight = false;
			pFLeft.enableEmission = false;
			pFRight.enableEmission = false;
			pLeft.enableEmission = false;
			pRight.enableEmission = false;
			pRuedaFLeft.enabled = false;
			pRuedaFRight.enabled = false;
			pRuedaLeft.enabled = false;
			pRuedaRight.enabled = false;
		}else if(car.transform.localRotation.eulerAngles.y>(90-anguloDobladaCar*2) && velActual>2&& !emitRight){
			if(car.transform.localRotation.eulerAngles.y<(90+anguloDobladaCar*2)){
				emitLeft=false;
				emitRight = false;
				pFLeft.enableEmission = false;
				pFRight.enableEmission = false;
			}
		}
		
		if(anguloLevantadaCarActual >= aux2){
			carroseria.transform.Rotate (aux2,0,0);
			anguloLevantadaCarActual -= aux2;
		}else if(anguloLevantadaCarActual <= -aux2){
			carroseria.transform.Rotate (-aux2,0,0);
			anguloLevantadaCarActual += aux2;
		}
		
		// Body z tilt eases at about 6.7 degrees per second.
		if(LevantadaActual >= aux/3){
			carroseria.transform.Rotate (0,0,aux/3);
			LevantadaActual -= aux/3;
		}else if(LevantadaActual <= -aux/3){
			carroseria.transform.Rotate (0,0,-aux/3);
			LevantadaActual += aux/3;
		}
		
		// Camera roll target grows with speed up to ±5 degrees at maxVel. It is 0 with neither or
		// both directions held.
		if(movingLeft && !movingRight){
			AnguloCameraActual = anguloDobladaCamera*velActual/maxVel;
		}else if(!movingLeft && movingRight){
			AnguloCameraActual = -anguloDobladaCamera*velActual/maxVel;
		}else{
			AnguloCameraActual = 0;
		}
		float zCamera = lejaniaCamera.transform.rotation.eulerAngles.z;
		//esto es para poder hacer comparaciones con angulos cercanos a -360
		AnguloCameraActual+=250;
		AnguloCameraActual = AnguloCameraActual%360;
		zCamera+=250;
		zCamera = zCamera%360;
		// After the shift, a target of -5 becomes 245, and a current roll of 355 becomes 605%360 =
		// 245, so the two match. The camera rolls 10 degrees per second toward the target, with a
		// dead zone of one step.
		if(AnguloCameraActual>zCamera+aux/2f){
			lejaniaCamera.transform.Rotate(0, 0,aux/2);
		}else if(AnguloCameraActual<zCamera-aux/2f){
			lejaniaCamera.transform.Rotate(0, 0,-aux/2);
		}
	}
}
