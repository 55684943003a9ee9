/*
 * Toggles an exit panel with Escape. The first press looks up the yes and no buttons inside
 * staticVars.exitMC, hooks their click handlers, adds the panel to the stage and freezes time. A
 * second press, or the no button, goes through backToGame.
 */
using UnityEngine;
using pumpkin.display;

public class keyDown : MonoBehaviour {
	
	private bool apretado = false;
	private MovieClip yesb;
	private MovieClip nob;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(!apretado){

				yesb = staticVars.exitMC.getChildByName<MovieClip>("yesb");
				nob = staticVars.exitMC.getChildByName<MovieClip>("nob");

				nob.addEventListener(pumpkin.events.MouseEvent.CLICK, clickNob);
				yesb.addEventListener(pumpkin.events.MouseEvent.CLICK, clickYesb);

				apretado = true;
				staticVars.stage2dPass.addChild(staticVars.exitMC);		

				// A time scale of 0 stops time-scaled motion, but Update keeps running, so Escape
				// can still close the panel.
				Time.timeScale = 0;
			}else{
				backToGame();
			}
		}
	}

	void clickNob(pumpkin.events.CEvent e){
		// The no button opens the more-games page and then closes the panel.
		moreGames();
		backToGame();
	}

	void clickYesb(pumpkin.events.CEvent e){
		Application.Quit();
	}

	/// <summary>
	/// Listeners are removed so the next open does not add duplicates; time resumes only when the
	/// options screen is not open.
	/// </summary>
	void backToGame(){
		apretado = false;
		nob.removeEventListener(pumpkin.events.MouseEvent.CLICK, clickNob);
		yesb.removeEventListener(pumpkin.events.MouseEvent.CLICK, clickYesb);
		
		staticVars.stage2dPass.removeChild (staticVars.exitMC);
		
		if(staticVars.enOptions == false){
			Time.timeScale = 1;
		}
	}

	void moreGames(){
		Application.OpenURL("http://www.games.example/android.php?utm_campaign=" + staticVars.gameNameLink + "&utm_source=MOBILE");
		// The analytics call is skipped when no instance exists.
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/exit panel more games button");
		}
	}

	public void OnApplicationPause(bool paused){
		if (paused) {
		} else {
			// On resume, the mute is applied again when sound is turned off.
			if(staticVars.sinSonido){
				AudioListener.pause = true;
			}
		}
	}
}
