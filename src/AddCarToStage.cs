/*
 * Spawns the selected car when the scene starts: staticVars.carSelected picks one of six prefabs
 * under Resources cars/, placed at the second point of staticVars.pista01p. Levels 3, 4 and 6 turn
 * it 180 degrees about Y. Its child CarControl and limiteGiroAuto are handed to this object's
 * UniSwfControl and disabled. The car's camera is then initialized, and that UniSwfControl is
 * assigned back to the car as perdiste.
 */
using UnityEngine;

/// <summary>
/// Spwan the selected car as a prefab
/// </summary>
public class AddCarToStage : MonoBehaviour {
	
	private string pcVersion = string.Empty;
	
	void Start () {
		
		GameObject auto = null;
		
		// PC builds load from cars/PC/; otherwise the path is cars/ plus the prefab name.
		if(staticVars.pcVersion)
		{
			pcVersion = "PC/";
		}
		
		// Builds the track points on first use, since index 1 is read below.
		if(staticVars.pista01p == null)
		{
			staticVars.inicializaPista();
		}
		
		// Cases 4 to 6 load the Turbo variants. Every line after the switch needs one of cases 1
		// to 6 to have set auto.
		switch (staticVars.carSelected)
		{
		case 1:
			auto = Instantiate(Resources.Load("cars/"+ pcVersion + "CAR RED INGAME")) as GameObject;
			auto.transform.position = staticVars.pista01p[1];
			break;
			
		case 2:
			auto = Instantiate(Resources.Load("cars/"+ pcVersion + "CAR YELLOW INGAME")) as GameObject;
			auto.transform.position = staticVars.pista01p[1];
			break;
			
		case 3:
			auto = Instantiate(Resources.Load("cars/"+ pcVersion + "CAR BLUE INGAME")) as GameObject;
			auto.transform.position = staticVars.pista01p[1];
			break;
			
		case 4:
			auto = Instantiate(Resources.Load("cars/"+ pcVersion + "CAR RED INGAMETurbo")) as GameObject;
			auto.transform.position = staticVars.pista01p[1];
			break;
			
		case 5:
			auto = Instantiate(Resources.Load("cars/"+ pcVersion + "CAR YELLOW INGAMETurbo")) as GameObject;
			auto.transform.position = staticVars.pista01p[1];
			break;
			
		case 6:
			auto = Instantiate(Resources.Load("cars/"+ pcVersion + "CAR BLUE INGAMETurbo")) as GameObject;
			auto.transform.position = staticVars.pista01p[1];
			break;
			
		default:
		break;
		}
		
		if(staticVars.currentLevel == 3 || staticVars.currentLevel == 4 || staticVars.currentLevel == 6)
		{
			auto.transform.Rotate(0f, 180f, 0f);
		}
		else
		{
			auto.transform.Rotate(0f, 0f, 0f);
		}
		
		CarControl movement = auto.GetComponentInChildren<CarControl>();
		gameObject.GetComponent<UniSwfControl>().car = movement;
		movement.enabled = false;
		
		limiteGiroAuto limiteGiro = auto.GetComponentInChildren<limiteGiroAuto>();
		gameObject.GetComponent<UniSwfControl>().limiteGiro = limiteGiro;
		limiteGiro.enabled = false;
		
		movement.inicializaCamara();
		movement.perdiste = gameObject.GetComponent<UniSwfControl>();
		
	}
}
