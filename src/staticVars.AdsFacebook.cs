/*
 * Handles the share button's Facebook flow, alongside ad hooks whose bodies are empty and an
 * interAdListo that reports false. compartirFace builds the post into the shared parameters field.
 * FacebookManager_sessionOpenedEvent later passes that field to entrarFacebook, so parameters must
 * be set before a session opens. The click listener is removed while a share is underway, and the
 * dialog success and failure handlers add it back.
 */
using UnityEngine;
using Prime31;

using System.Collections.Generic;

using pumpkin.display;
using pumpkin.events;
public static partial class staticVars{

	public static void iniAds(){
		
	}
	
	public static void preparaInterAd(){
		
	}
	
	public static bool interAdListo(){
		
		return false; 
	}
	
	public static void muestraInterAd(){
		
		
	}

	public static void entrarFacebook(Dictionary<string , object> parameters){
		
		}
	static void FacebookManager_shareDialogFailedEvent (P31Error obj) {

		facebookButton.addEventListener(MouseEvent.CLICK,compartirFace);
	}
	static void FacebookManager_shareDialogSucceededEvent (Dictionary<string , object> obj) {

		facebookButton.addEventListener(MouseEvent.CLICK,compartirFace);
			
	}
	static void FacebookManager_dialogFailedEvent (P31Error obj) {
		facebookButton.addEventListener(MouseEvent.CLICK,compartirFace);
			
	}
	public static void compartirFace(CEvent e){
		if(!pcVersion){
		// Removed so that repeated clicks cannot start another share until a dialog handler
		// re-adds the listener.
		facebookButton.removeEventListener(MouseEvent.CLICK,compartirFace);

			// "GAME OVER" posts an invitation to the current level; any other value posts a
			// completion with the formatted score and star count. In both cases the picture name
			// comes from currentLevel.
			if(tipoShare=="GAME OVER"){

				parameters = new Dictionary<string, object>
				{
				{ "link", "https://play.google.com/store/apps/details?id=com.gamestudio.driftracing3d" },
				{ "name", "Drift Racing 3D" },
				{ "picture", "http://www.gamestudio-cdn.example/test/apks/driftracing3d/fb"+currentLevel+".png" },
				{ "caption", "Playing this track" },
				{ "description", "I'm currently playing this awesome 3d racing game, trying to pass this level, want to join me? just download it and play! " }
				};
			}else{

				parameters = new Dictionary<string, object>
				{
				{ "link", "https://play.google.com/store/apps/details?id=com.gamestudio.driftracing3d" },
				{ "name", "Drift Racing 3D" },
				{ "picture", "http://www.gamestudio-cdn.example/test/apks/driftracing3d/fb"+currentLevel+".png" },
				{ "caption", "Just completed this track!" },
				{ "description", "I just completed this track with "+configScore(score.ToString())+" points and got "+starsAux+" stars to unlock new cars!, want to join me? just download it and play!" }
				};
			}
		
		}else{
			
			// On PC builds the button logs a screen view when a Google Analytics instance exists,
			// then opens the store page in a browser.
			if(GoogleAnalytics.instance){
				GoogleAnalytics.instance.LogScreen(gameName+"/Get On Google Play Button");
				
			}
			
			Application.OpenURL("http://www.gamestudio.example/android.php?utm_campaign="+gameNameLink+"&utm_source=MOBILE");
			
		}
	}
	
	static void FacebookManager_sessionOpenedEvent () {
		entrarFacebook(parameters);
	}
}
