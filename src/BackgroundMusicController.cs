/*
 * Keeps one music player alive across scene loads. The first instance to wake survives through
 * DontDestroyOnLoad, and later copies destroy themselves. Play switches clips only when a
 * different one is asked for. Muting is done through the volume, not by stopping, using the on/off
 * state read from PlayerPrefsController. The last volume set while music was on is kept in volume.
 */
using UnityEngine;


public class BackgroundMusicController : MonoBehaviour {

	private static BackgroundMusicController instance;
	private AudioSource audioSrc;
    private float volume;
	/// <summary>
	/// Reuses the cached instance, else any one found in the scene, else builds a new GameObject
	/// carrying this component, whose Awake then runs Setup.
	/// </summary>
	public static BackgroundMusicController Instance
	{
		get
		{
			if(instance == null)
			{
				instance = FindObjectOfType(typeof(BackgroundMusicController)) as BackgroundMusicController;
			
				if(instance == null)
				{
					instance = new GameObject("BackgroundMusicController").AddComponent<BackgroundMusicController>();
				}
			}
			
			return instance;
		}
	}
	
	
	private void Awake()
	{
        print("awake+++++++BackgroundMusicController");
        
		// A copy that arrives with a newly loaded scene finds instance already set, so it is
		// destroyed and returns before Setup.
		if(instance == null || instance == this)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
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
		
		// Looping is applied only when the AudioSource is added here, not to one already on the
		// object; the saved on/off state is applied to either.
		if(audioSrc == null){
			audioSrc = gameObject.AddComponent<AudioSource>();
			
			audioSrc.playOnAwake = false;
			audioSrc.loop = true;
		}
		// check if backgound music is activated
		CheckBGMusicState();
	}
	
	// plays a clip
	public void Play(AudioClip clip)
	{
		if(!audio.isPlaying)
		{

			ChangePositionAndLoud();
			audioSrc.clip = clip;
			audioSrc.Play();
		}
		else
		{

			ChangePositionAndLoud();
			// Asking for the clip that is already playing leaves it running instead of restarting
			// it.
			if(audio.clip != clip)
			{
				
				audioSrc.Stop();
				audioSrc.clip = clip;
				audioSrc.Play();
			}
		}
	}
	
	public void ChangePositionAndLoud(){
		GameObject camera=GameObject.FindGameObjectWithTag("MainCamera");
		gameObject.transform.position = camera.transform.position;
		if(PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn){
            
			if (Application.loadedLevelName == "GameScene")
			{
				audioSrc.volume = 0.4f;
			}
			else
			{
                audioSrc.volume = 0.4f;
			}
            volume = audioSrc.volume;
		}
	}
	public void ChangePosition(){
		GameObject camera=GameObject.FindGameObjectWithTag("MainCamera");
		gameObject.transform.position = camera.transform.position;
		
	}
	public void CheckBGMusicState(){
		
		if(PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn){
            // A stored volume of 0 means ChangePositionAndLoud has not recorded one while music
            // was on, so 0.3 is used as the starting level.
            if (volume == 0)
            {
                audioSrc.volume = 0.3f;
            }
            else
            {
                audioSrc.volume = volume;
            }
		}else{
			audioSrc.volume = 0.0f;
			
		}
	}
}
