/*
 * Shared static state for a racing game that many scripts read and write, plus a few helpers.
 * There are fields for the player car's speed, turning and crash flags, touch counters, the
 * current track and score, and parallel per-car arrays. The helpers zero-pad score and star
 * strings, build the car roster, reset the per-race fields, and dispatch track setup by level.
 * autosPrefsParams must be filled before inicializaAutos runs, and currentLevel must be set before
 * inicializaPista.
 */
using System.Collections.Generic;
using UnityEngine;

using pumpkin.display;
using pumpkin.text;
using pumpkin.swf;

public static partial class staticVars
{
	public static string gameName = "Drift_Racing_3D";
	public static bool pcVersion = true;
	public static bool sinSonido = false;
	public static int tipoControlesTotales = 2;
	public static int faseMenu = 1;
	public static int carSelected = 1;

	public static float velocidadAuto = 0;
	public static bool cambiarVelocidad = false;
	public static int velRealMax;
	public static int velMax;
	public static Vector3 velVector;
	public static float delta;
	public static string lado;
	public static float velChoqueBorde = 0;
	public static Vector3 vectorGiro;
	public static int sinGiro = 0;
	public static bool enDerrape = false;
	public static bool enChoque = false;
	public static int enChoqueAuto = 0;
	public static Transform carReal;

	public static int touchIzq = 0;
	public static int touchDer = 0;
	public static int touchFrenoIzq = 0;
	public static int touchFrenoDer = 0;

	public static int currentLevel = 4;
	public static Vector3[] pista01p;
	public static GoSpline path;
	public static TextField scoreMC;
	public static float distanciaIni = 0;
	public static float distanciaFin = 0;
	public static bool detenerColiderLimite = false;
	public static float porcentajeActual = 0;
	public static int tipoChoque = 0;

	public static AudioListener audioGame;

	public static bool showWorldMap = false;

	public static float maxVel = 0;
	public static float score = 0;
	public static float tiempoTotalPista = 0;

	public static MovieClip loadingMC;

	public static MovieClip[] passMC;
	public static bool[] passMCBool;
	public static int indexPassMC = 0;
	public static Stage stage2dPass;
	public static MovieClip exitMC;
	public static MovieClip facebookButton;

	public static float deltaTime = 0.0f;
	public static string tipoVelocidad;

	public static int tipoControl;
	public static bool enOptions = false;
	
	public static float coins;

	/// <summary>
	/// These parallel arrays are always 20 long, here and after each iniciaVars, so any index above
	/// 19 throws.
	/// </summary>
	public static float[] porcentajeAutos = new float[20];
	public static int idAuto = 0;
	public static float[] carrilAutos = new float[20];
	public static float[] speedAutos = new float[20];
	public static bool[] muerteAutos = new bool[20];
	public static int numPlays;
	public static int totalAutos;
	/// <summary>
	/// inicializaAutos reads column 0 of rows 0 through 5, so this needs at least six rows before
	/// that call; if it is still null, the call throws.
	/// </summary>
	public static int[,] autosPrefsParams;
	public static int totalTracks = 6;
	public static int[] scoreLevels;
	public static int[] starsLevels;
	public static bool tutorialMostrado = false;

	public static string tipoShare;

	public static string[] tipoBoton = new string[]{"Splash_title", "lantavik_logo", "moreGames_Button", "Google_Button"};
	public static string gameNameLink = "drift_racing_3d";
	private static Dictionary<string, object> parameters;

	public static int pasarAuto = 5243;
	public static int pasarAutoRival = 37127;
	public static int numAutos = 6;
	
	/// <summary>
	/// Stays null until inicializaAutos builds it.
	/// </summary>
	public static parametrosAutos[] autos = null;
	public static int starsAux;


	/// <summary>
	/// This is an extension method, usable as data.SubArray(i, n) because the class is static. It
	/// copies n items from position i into a new array. For example {a,b,c,d}.SubArray(1,2) gives
	/// {b,c}. Array.Copy throws if index plus length goes past the end of data.
	/// </summary>
	public static T[] SubArray<T>(this T[] data, int index, int length)
	{
     T[] result = new T[length];
     System.Array.Copy(data, index, result, 0, length);
     return result;
	}

	/// <summary>
	/// Left-pads the string with zeros to eight characters, so "42" becomes "00000042". An empty
	/// string, or one of eight or more characters, comes back unchanged. A null argument throws
	/// when Length is read.
	/// </summary>
	public static string configScore(string score){
		switch(score.Length){
			case 1:
				score = "0000000"+score;
				break;
			case 2:
				score = "000000"+score;
				break;
			case 3:
				score = "00000"+score;
				break;
			case 4:
				score = "0000"+score;
				break;
			case 5:
				score = "000"+score;
				break;
			case 6:
				score = "00"+score;
				break;
			case 7:
				score = "0"+score;
				break;
		}
		return score;
	}

	/// <summary>
	/// Left-pads to three characters, so "7" becomes "007". Empty strings and strings of three or
	/// more characters are returned as is.
	/// </summary>
	public static string configStars(string stars){
		switch(stars.Length){
			case 1:
				stars = "00"+stars;
				break;
			case 2:
				stars = "0"+stars;
				break;
		}
		return stars;
	}

	/// <summary>
	/// The array has numAutos slots, but only indices 0 to 5 are filled. numAutos must therefore be
	/// at least 6, and any slots past 5 stay null.
	/// </summary>
	public static void inicializaAutos(){
		autos = new parametrosAutos[numAutos];
		autos[0] = new parametrosAutos();
		autos[0].seteaParametros("BERINGAR",5, 6, 5, 5, autosPrefsParams[0,0], 0);
		autos[1] = new parametrosAutos();
		autos[1].seteaParametros("ULISSE", 4, 7, 6, 7, autosPrefsParams[1,0], 10);
		autos[2] = new parametrosAutos();
		autos[2].seteaParametros("SIKKE", 2, 5, 7, 9, autosPrefsParams[2,0], 25);
		autos[3] = new parametrosAutos();
		autos[3].seteaParametros("BERINGAR  TURBO", 3, 4, 8, 6, autosPrefsParams[3,0], 50);
		autos[4] = new parametrosAutos();
		autos[4].seteaParametros("ULISSE  TURBO", 5, 3, 6, 10, autosPrefsParams[4,0], 100);
		autos[5] = new parametrosAutos();
		autos[5].seteaParametros("SIKKE  TURBO", 7, 8, 10, 9, autosPrefsParams[5,0], 250);
	}

	/// <summary>
	/// Resets only the per-race fields. currentLevel, coins, autos, the totals and path are left
	/// alone. The arrays are reallocated, so any script still holding an old array reference keeps
	/// the stale values.
	/// </summary>
	public static void iniciaVars(){
		porcentajeAutos = new float[20];
		carrilAutos = new float[20];
		speedAutos = new float[20];
		muerteAutos = new bool[20];
		idAuto = 0;

		score = 0;
		enChoqueAuto = 0;
		velocidadAuto = 0;
		cambiarVelocidad = false;
		velRealMax = 220;
		velMax = 75;
		velVector.x = 0;
		velVector.y = 0;
		velVector.z = 0;
		delta = 0;
		lado = "";
		velChoqueBorde = 0;
		vectorGiro.x = 0;
		vectorGiro.y = 0;
		vectorGiro.z = 0;
		sinGiro = 0;
		enDerrape = false;
		enChoque = false;
		// carReal is null after this call and must be assigned again before the next race reads
		// it.
		carReal = null;

		touchIzq = 0;
		touchDer = 0;
		touchFrenoIzq = 0;
		touchFrenoDer = 0;
		distanciaIni = 0;
		distanciaFin = 0;
		detenerColiderLimite = false;
		porcentajeActual = 0;
		tipoChoque = 0;
	}

	/// <summary>
	/// Level 2 runs iniciaPista03 and level 3 runs iniciaPista02; the other levels map directly. A
	/// currentLevel outside 1 to 6 sets up no track.
	/// </summary>
	public static void inicializaPista(){
		switch(currentLevel){
			case 1:
				staticVars.iniciaPista01();
				break;
			case 2:
				staticVars.iniciaPista03();
				break;
			case 3:
				staticVars.iniciaPista02();
				break;
			case 4:
				staticVars.iniciaPista04();
				break;
			case 5:
				staticVars.iniciaPista05();
				break;
			case 6:
				staticVars.iniciaPista06();
				break;
		}
	}

}
