/*
 * Plays a car's sounds from child AudioSources under Skid, Crash and Engine/MainEngine. Each frame
 * the engine pitch follows carControl's speed ratio, and sources queued in toStop fade out over
 * FADE_OUT_SECONDS. The public Play and Stop methods start sounds or queue them for fading.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarSoundManager : MonoBehaviour {

	const float FADE_OUT_SECONDS = 0.2f;
	public float MinPitchEngine = 1f;
	public float MaxPitchEngine = 2.2f; 
	public float topGear = 6;

	public CarControl carControl;

	List<AudioSource> skids;
	List<AudioSource> crashes;
	AudioSource mainEngine;

	/// <summary>
	/// Maps each fading source to its volume when queued; that volume sets the fade rate and is
	/// restored after stopping.
	/// </summary>
	Dictionary<AudioSource, float> toStop;

	int currentGear ;
	// Use this for initialization
	void Start () {
		if (carControl == null)
			throw new UnityException("Car control must definied");

		Initialize();
	}
	
	void Initialize(){
		toStop = new Dictionary<AudioSource, float>();

		skids = new List<AudioSource>();
		foreach( Transform audioSource  in transform.FindChild("Skid").transform){
			skids.Add(audioSource.transform.audio);	
		}

		crashes = new List<AudioSource>();
		foreach( Transform audioSource  in transform.FindChild("Crash").transform){
			crashes.Add(audioSource.transform.audio);	
		}


		mainEngine = transform.FindChild("Engine").FindChild("MainEngine").transform.audio;
		mainEngine.pitch = MinPitchEngine;
		mainEngine.Play();
	}

	// Update is called once per frame
	void Update () {
		AudiosToFadeOut();
		GearControl();
	}

	float diff ;
	void GearControl(){
		// Gear is the truncated share of topGear reached: topGear 6 at half of maxVel gives 3.
		int currentGearAux = (int)(topGear * (carControl.velActual / carControl.maxVel));
		if(currentGear ==currentGearAux ){
			// Pitch runs linearly from MinPitchEngine to MaxPitchEngine with speed, minus diff; at
			// half speed with defaults it is 1.6 minus diff.
			mainEngine.pitch = (carControl.velActual/ carControl.maxVel) * (MaxPitchEngine - MinPitchEngine) + MinPitchEngine - diff;
			if(diff>0)diff -= staticVars.deltaTime *.05f;
		}else if(currentGearAux != topGear  && currentGearAux > currentGear){
			diff =(0.4f * ((float)currentGearAux/topGear));
			if(diff>0.4f)diff = 0.4f;
		}

		currentGear = currentGearAux;
	}

	int indexSkid;
	public void PlaySkid(){
		foreach(AudioSource audio in skids){
			// Cancels pending fades on skid sources so the new play is not faded away.
			if( toStop.ContainsKey(audio) ){
				audio.volume = toStop[audio];
				toStop.Remove(audio);
			}
		}

		// Alternates sources 0 and 1, then source 2 follows when that clip ends, so Skid needs at
		// least three children.
		if(indexSkid == 0)indexSkid = 1;
		else indexSkid = 0;
		skids[indexSkid ].Play();
		skids[2 ].PlayDelayed(skids[indexSkid].clip.length);
	}

	public void StopSkid(){
		foreach(AudioSource audio in skids){
			if(audio.isPlaying && !toStop.ContainsKey(audio)){
				toStop.Add(audio,audio.volume);
			}
		}
	}

	public void PlayEngine(int gearLevel){
		if(mainEngine.isPlaying)
			return;
		mainEngine.Play(); 
	}

	public void StopEngine(){
		if(mainEngine.isPlaying && !toStop.ContainsKey(mainEngine)){
			toStop.Add(mainEngine, mainEngine.volume);
		}
	}

	public void PlayCrash(){
		int index = Random.Range(0, crashes.Count);
		crashes[index].Play();
	}

	public void StopCrash(){
		foreach(AudioSource audio in crashes){
			if(audio.isPlaying && !toStop.ContainsKey(audio)){
				toStop.Add(audio, audio.volume);
			}
		}
	}

	void AudiosToFadeOut(){
		if(toStop.Count == 0)	
			return;

		List<AudioSource> toRemove = new List<AudioSource> ();

		foreach(AudioSource audio in toStop.Keys){
			// Losing the saved volume times deltaTime over FADE_OUT_SECONDS empties any source
			// after 0.2 of accumulated deltaTime.
			audio.volume -= staticVars.deltaTime*toStop[audio]/FADE_OUT_SECONDS;
			if(audio.volume <= 0){
				audio.Stop();
				audio.volume = toStop[audio];
				toRemove.Add(audio);
			}
		}

		// Removal waits until the key loop ends, since the dictionary cannot change during
		// enumeration.
		foreach(AudioSource audio in toRemove){ 
			toStop.Remove(audio);
		}
	}
}
