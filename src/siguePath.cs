/*
 * Drives one traffic car along the shared staticVars.path by a progress value, porcentaje. It
 * coordinates with the other cars only through staticVars arrays indexed by the slot idAuto, which
 * hold progress, lane, speed and the dead flag. Start claims a slot, and LateUpdate does nothing
 * until every car has claimed one. enMuerte works as a state: -1 waits to spawn ahead of the
 * player, 0 drives, 1 plays the crash animation, 2 marks a finished crash, and -2 retires the car.
 * A driving car dodges slower cars in its lane by changing lanes or halving its speed, and is
 * recycled ahead once it gets far enough past the player.
 */
using UnityEngine;
using System;
using pumpkin.display;
using pumpkin.events;
using pumpkin.text;

//script que se le pega a cada auto para que siga el path.
//cada auto tiene este script
public class siguePath:MonoBehaviour{
	
	/// <summary>
	/// Four lateral offsets for carroseriaPivote, filled in iniciaAuto; carril indexes them from 0
	/// to 3.
	/// </summary>
	private float[] carriles = new float[4];
	private Transform auto;
	private bool finCamino;
	private int carril;
	
	public Transform carroseria;
	public Transform carroseriaPivote;
	public float factorRotacion=6;
	
	private Vector3 vectorInc;
	private Vector3 vectorDir;
	private bool muerto;
	private float index;
	public float avanzeChoque=450f;
	public float aparicion=1300f;
	/// <summary>
	/// Holds the state codes listed above; cambiaMaterial and the branches of waitForUpdate switch
	/// on it.
	/// </summary>
	private int enMuerte;
	public float vueltas;
	private MeshRenderer elMesh;
	private Vector3 rotacionIni;
	public Material materialT;
	public Material materialN;
	
	
	/// <summary>
	/// Progress passed to getPointOnPath and copied into staticVars.porcentajeAutos[idAuto] for the
	/// other cars.
	/// </summary>
	private float porcentaje;
	
	public float velocidad;
	private float velReal;
	private int punto;
	private int puntoSiguiente;
	private Vector3[] puntos;
	private float elX;
	private float elY;
	private float elZ;
	
	private  bool comenzarmov;
	private Vector3 vectorDist;
	
	
	
	private int idAuto;
	

	/// <summary>
	/// Normal velReal saved while the car is slowed down; 0 means it is not slowed.
	/// </summary>
	private float velocidadAux;

	private bool primerAuto;
	protected AbstractGoTween _tween;
	protected AbstractGoTween _tweenCambio;
	/// <summary>
	/// True while a lane-change tween runs; the three Busca methods then return -1, so no new
	/// change starts mid-move.
	/// </summary>
	private bool enCambioCarril;
	
	public Transform sombra;
	
	public bool rival;
	
	public Transform rivalSign;
	public MeshRenderer luces;

	void Start () {
		staticVars.porcentajeActual=0;
		enCambioCarril=false;
		// Slots are handed out in the order the cars run Start.
		idAuto=staticVars.idAuto;
		staticVars.speedAutos[idAuto]=velocidad;
		staticVars.muerteAutos[idAuto]=true;
		porcentaje=0;
		auto=this.transform;
		rotacionIni=carroseriaPivote.localEulerAngles;
		elMesh=carroseria.GetComponent<MeshRenderer>();
		porcentaje=staticVars.porcentajeActual+aparicion;
		staticVars.porcentajeAutos[idAuto]=porcentaje;
		staticVars.idAuto++;
		// velocidad 50 gives velReal 0.0005 progress per unit of staticVars.deltaTime.
		velReal=velocidad/100000;
		enMuerte=-1;

	}
	
	public void setMuerte(bool muerte){
		muerto=muerte;
		// Mirrors the flag into the shared array so the other cars ignore this one for spacing and
		// overtaking.
		staticVars.muerteAutos[idAuto]=muerte;
	}
	public bool getMuerte(){
		return muerto;
	}
	
	/// <summary>
	/// Only marks the car dead. The crash animation starts on the next waitForUpdate, provided
	/// enMuerte is 0.
	/// </summary>
	public void autoChocado(){
		setMuerte(true);
	}
	
	private void iniciaAuto(){
		enMuerte=0;
		carriles[0]=-8.549326f;
		carriles[1]=-3.29124f;
		carriles[2]=2.57067f;
		carriles[3]=7.969512f;
		
		// The integer Random.Range excludes the upper bound, so the lane is 0 to 3.
		carril=UnityEngine.Random.Range(0,4);
		
		carroseriaPivote.localPosition= new Vector3(carriles[carril],carroseriaPivote.localPosition.y,carroseriaPivote.localPosition.z);
		
		
		muerto=false;
		staticVars.muerteAutos[idAuto]=muerto;
		// A spawn at 0.98 or later retires the car for good: enMuerte -2 matches no branch in
		// waitForUpdate.
		if(porcentaje>=0.98){
			muerto=true;
			staticVars.muerteAutos[idAuto]=muerto;
			enMuerte=-2;
		}
		else{
			staticVars.carrilAutos[idAuto]=carril;
		
			auto.position=staticVars.path.getPointOnPath(porcentaje);

			if(!elMesh.enabled)elMesh.enabled=true;
			if(!sombra.renderer.enabled)sombra.renderer.enabled=true;
			if(rivalSign!=null && !rivalSign.renderer.enabled)rivalSign.renderer.enabled=true;
			if(luces!=null)luces.enabled=true;
		}
		
	}
	
	private bool comparaAutos(){
		
		// Spawning is refused while any other car on the road is within 0.002 of the spawn progress;
		// the car tries again on the next frame.
		for(int i=0;i<staticVars.idAuto;i++){
			if(i!=idAuto && !staticVars.muerteAutos[i]){
				if(Mathf.Abs(staticVars.porcentajeAutos[i]-porcentaje)<0.002f)return false;
			}
		}
		return true;
		
	}
	
	/// <summary>
	/// Returns the first live car that is in the same lane, ahead by less than 0.0015 and slower
	/// than this car. Returns -1 if there is none or a lane change is running.
	/// </summary>
	private int BuscaAutoAdelante(){
		for(int i=0;i<staticVars.idAuto;i++){
			if(i!=idAuto){
				if(Mathf.Abs(staticVars.porcentajeAutos[i]-porcentaje)<0.0015f && staticVars.porcentajeAutos[i]-porcentaje>0 && 
				   !staticVars.muerteAutos[i] && carril==staticVars.carrilAutos[i] && !enCambioCarril && velocidad>staticVars.speedAutos[i])return i;
			}
		}
		return -1;
	}
	
	private int BuscaAutoIzq(){
		for(int i=0;i<staticVars.idAuto;i++){
			if(i!=idAuto){
				// carril == other+1 means the other car is one lane lower, at carril-1, the lane a
				// change to "izq" would enter. The check window here is 0.002.
				if(Mathf.Abs(staticVars.porcentajeAutos[i]-porcentaje)<0.002f && staticVars.porcentajeAutos[i]-porcentaje>0 && !staticVars.muerteAutos[i] && carril==staticVars.carrilAutos[i]+1 && !enCambioCarril && velocidad>staticVars.speedAutos[i])return i;
			}
		}
		return -1;
	}
	
	private int BuscaAutoDer(){
		for(int i=0;i<staticVars.idAuto;i++){
			if(i!=idAuto){
				// Same test for the lane at carril+1, the target of "der".
				if(Mathf.Abs(staticVars.porcentajeAutos[i]-porcentaje)<0.002f && staticVars.porcentajeAutos[i]-porcentaje>0 && !staticVars.muerteAutos[i] && carril==staticVars.carrilAutos[i]-1 && !enCambioCarril && velocidad>staticVars.speedAutos[i])return i;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Hides the car and sets enMuerte to -1, so the next waitForUpdate places it ahead of the
	/// player again. cambiaMaterial runs first, while enMuerte may still be 2.
	/// </summary>
	public void trasladar(){
		
		cambiaMaterial();
		
		muerto=true;
		staticVars.muerteAutos[idAuto]=muerto;
		sombra.renderer.enabled=false;
		elMesh.enabled=false;
		enMuerte=-1;
	}
	
	public void cambiaMaterial(){//cuando termina la muerte devuelve el material al principio
		if(enMuerte==2){
			carroseria.renderer.material=materialN;
		}
	}
	
	void LateUpdate(){
		// Waits until every car has a slot, so the shared arrays are filled before any car reads
		// them.
		if(staticVars.idAuto==staticVars.totalAutos)waitForUpdate();
	}
	
	private void waitForUpdate(){
		if(!muerto && enMuerte!=-1){
			if(porcentaje>=0.99){//gano
				muerto=true;
				staticVars.muerteAutos[idAuto]=muerto;
				
				carroseria.renderer.enabled=false;
				sombra.renderer.enabled=false;

				if(luces!=null)luces.enabled=false;
				
				enMuerte=-2;
			}
			else if(porcentaje>=staticVars.porcentajeActual+0.095){//ya paso al auto del jugador
				
				trasladar();
			}
			else{
				porcentaje+=velReal*staticVars.deltaTime;
				auto.position=staticVars.path.getPointOnPath(porcentaje);
				staticVars.porcentajeAutos[idAuto]=porcentaje;
				
				//veamos si no hay un auto adelante a choque
				int autoAdelante=BuscaAutoAdelante();
				if(autoAdelante!=-1 ){
					// 0 tries left first and 1 tries right first. If left is blocked, right is
					// taken only when free and carril<3. If left is free but carril is 0, no side
					// is chosen and the car slows down.
					int movidita=UnityEngine.Random.Range(0,2);//izq o der
					int autoIzq=-1;
					int autoDer=-1;
					string ladoCambio=string.Empty;
					
					if(movidita==0){
						autoIzq=BuscaAutoIzq();
						if(autoIzq!=-1){
							autoDer=BuscaAutoDer();
							if(autoDer==-1 && carril<3){
								ladoCambio="der";
							}
						}else if(carril>0){
							ladoCambio="izq";
						}
					}else{
						autoDer=BuscaAutoDer();
						if(autoDer!=-1){
							autoIzq=BuscaAutoIzq();
							if(autoIzq==-1 && carril>0){
								ladoCambio="izq";
							}
						}else if(carril<3){
							ladoCambio="der";
						}
					}
					
					if(ladoCambio!=string.Empty){
						enCambioCarril=true;
						cambiaCarril(ladoCambio);
					}
					else{
						//si no podemos movernos a los lados tenemos que disminuir la velocidad de este auto
						if(velocidadAux==0){//si no he guardado mi velocidad real
							velocidadAux=velReal;//guardamos mi velocidad real
						}
						velReal=(velReal)/2;//la disminuimos sustancialmente para que se vaya alejando del auto adelante
						
						UnityEngine.Debug.Log("cambie la velocidad!! ");
					}
					
					
				}else{
					if(velocidadAux!=0){
						velReal=velocidadAux;
						velocidadAux=0f;
						Debug.Log("LA DEVOLVI!!!");
					}
				}
			}
		}
		else if(enMuerte==-1){//si no ha aparecido enMuerte=-1
			// A waiting car recomputes its spawn point from the player's progress each frame until
			// comparaAutos finds the spot free.
			porcentaje=staticVars.porcentajeActual+aparicion;
			
			staticVars.porcentajeAutos[idAuto]=porcentaje;
			if(comparaAutos()){
				iniciaAuto();
			}
		}else
		if(muerto && enMuerte==0){
			// The crash path runs through five path points, from 0.35*avanzeChoque behind the car
			// to avanzeChoque ahead of it.
			Vector3 p1 =staticVars.path.getPointOnPath(porcentaje-(avanzeChoque*0.35f));
			Vector3 p2 =staticVars.path.getPointOnPath(porcentaje);
			Vector3 p3 =staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.35f));
			Vector3 p4 =staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.70f));
			Vector3 p5 =staticVars.path.getPointOnPath(porcentaje+(avanzeChoque));
			
			
			//auto Spline
			Vector3[] path = {p1,p2,p3,p4, p5};
			GoSpline spline = new GoSpline(path);
			
			carroseria.renderer.material=materialT;
			
			Go.to( auto, 1.8f,
		      new GoTweenConfig()
		      .positionPath(spline)
		      .setEaseType(GoEaseType.SineOut)
		      );
			
			//girando
			Vector3 rotacionFinal=new Vector3(carroseriaPivote.localEulerAngles.x,180*vueltas,carroseriaPivote.localEulerAngles.z);
			
			Go.to(carroseriaPivote,1.7f,new GoTweenConfig().localRotation(rotacionFinal,true).setEaseType(GoEaseType.SineOut));
			
			// Fading materialT to alpha 0 is the longest tween, so its completion calls finMuerte
			// after the move and spin are done.
			_tween=Go.to(materialT,1.85f,new GoTweenConfig().materialColor(new Color(1f,1f,1f,0f),"_Color",false).setEaseType(GoEaseType.SineOut));
			
			_tween.setOnCompleteHandler((c)=>finMuerte());
			
			sombra.renderer.enabled=false;
			if(rivalSign!=null)rivalSign.renderer.enabled=false;
			if(luces!=null)luces.enabled=false;
			
			// Setting enMuerte to 1 keeps this branch from running again while the tweens play.
			enMuerte=1;
			
			
		}
		ajustarDireccion();
	}
	
	
	private void cambiaCarril(string tipoLado){
		int carrilSiguiente=0;
		if(tipoLado=="izq"){
			carrilSiguiente=carril-1;
		}else if(tipoLado=="der"){
			carrilSiguiente=carril+1;
		}
		Vector3 siguientePos=new Vector3(carriles[carrilSiguiente],carroseriaPivote.localPosition.y,carroseriaPivote.localPosition.z);
		
		carril=carrilSiguiente;
		staticVars.carrilAutos[idAuto]=carril;
		
		float tiempo=0.8f;
		if(rival)tiempo=0.45f;
		
		// An unfinished lane-change tween is destroyed before the new one starts. The lane is
		// published at once, before the move ends.
		if(_tweenCambio!=null)_tweenCambio.destroy();
		_tweenCambio=Go.to(carroseriaPivote,tiempo,new GoTweenConfig().localPosition(siguientePos,false).setEaseType(GoEaseType.Linear));
		_tweenCambio.setOnCompleteHandler((c)=>finCambioCarril());
	}
	
	private void finCambioCarril(){
		
		enCambioCarril=false;
		
	}
	
	private void finMuerte(){
		enMuerte=2;
		elMesh.enabled=false;
		// Restores the faded material to opaque and resets the body rotation. trasladar then runs
		// with enMuerte 2, so cambiaMaterial puts materialN back.
		materialT.color=new Color(1,1,1,1);

		carroseriaPivote.localEulerAngles=rotacionIni;
		trasladar();
		
		UnityEngine.Debug.Log("fin muerte");
	}
	
	private void ajustarDireccion(){
		if(!muerto){
			// Aims at a path point 0.002 ahead. With factorRotacion 6 and deltaTime 0.02, each
			// frame turns the car 12% of the remaining angle.
			Quaternion LookAngle=Quaternion.LookRotation(staticVars.path.getPointOnPath(porcentaje+0.002f)-auto.position);
			auto.rotation = Quaternion.Slerp (auto.rotation, LookAngle, staticVars.deltaTime * factorRotacion);
		}
	}
	
}
