/*
 * Persistent sound-effect player built on the same keep-first, destroy-duplicates singleton
 * pattern as the music controller. Clips play through PlayOneShot, so several can overlap on one
 * AudioSource, after the object is moved to the main camera's position. Volume is 0.5 when effects
 * are on in PlayerPrefsController and 0 when they are off.
 */
using UnityEngine;

public class EffectMusicController : MonoBehaviour {


	private static EffectMusicController instance;
	private GameObject cameraTemp;
	private AudioSource audioSrc;
	private AudioClip buttonAudioClip;
	public static EffectMusicController Instance
	{
		get
		{
			if(instance == null)
			{
				instance = FindObjectOfType(typeof(EffectMusicController)) as EffectMusicController;
				
				if(instance == null)
				{
					instance = new GameObject("AudioController").AddComponent<EffectMusicController>();
				}
			}
			
			return instance;
		}
	}
	
	
	private void Awake()
	{
		cameraTemp=GameObject.FindGameObjectWithTag("MainCamera");
		if(instance == null || instance == this)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
			// The shared click clip is loaded from Resources only by the instance that survives.
			buttonAudioClip=(AudioClip)Resources.Load("button_click");
		}else{
			if(instance != this){
				Destroy(gameObject);
				return;
			}
		}
		
		Setup();
	}
	
	// set up the AudioSource component
	private void Setup()
	{
		if(audioSrc == null){
			audioSrc = gameObject.GetComponent<AudioSource>();
		}
		
		if(audioSrc == null){
			audioSrc = gameObject.AddComponent<AudioSource>();
			
			audioSrc.playOnAwake = false;
		}
		// check in music state
		CheckSoundEffectState();
	}
	
	// plays a clip
	public void Play(AudioClip clip)
	{
        if (camera == null) {
            cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");
        }
        gameObject.transform.position = cameraTemp.transform.position;
        audioSrc.PlayOneShot(clip);
		
	}
	
	// stop
	public void Stop()
	{
		audioSrc.Stop();
	}
	/// <summary>
	/// Same as Play, but always with the click clip loaded in Awake.
	/// </summary>
	public void PlayButtonAudio(){
        if (camera == null)
        {
            cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");
        }
        gameObject.transform.position = cameraTemp.transform.position;
		audioSrc.PlayOneShot(buttonAudioClip);
	}
	// check sound effect state
	public void CheckSoundEffectState()
	{
		
		// Applied once in Setup and again by PlayerPrefsController whenever the setting is
		// toggled.
		if(PlayerPrefsController.Instance.soundEffectState == AudioState.turnOn){
			audioSrc.volume = 0.5f;
		}else{
			audioSrc.volume = 0.0f;
			
		}
	}
}
