/*
 * Lazily created holder of three saved settings: background music, sound effects and a review
 * flag, each stored in PlayerPrefs as the integer value of its enum. The first access to Instance
 * reads every key and writes a default for any missing one: turnOn for both audio states and Off
 * for review. The toggle methods flip a value, save it and make the matching audio controller
 * apply its volume again.
 */
using UnityEngine;

public class PlayerPrefsController {
	
	// keys
	private const string Game_BGMusicState = "Game_BGMusicState";
	private const string Game_SoundEffectState = "Game_SoundEffectState";
	private const string Game_ReviewState = "Game_ReviewState";
	
	//music state
	public AudioState bgMusicState;
	public AudioState soundEffectState;
	public ReviewState reviewState;


	public static PlayerPrefsController Instance
	{
		get 
		{
			if (instance == null)
			{
				instance = new PlayerPrefsController();
				instance.GetAllPrefs();
			}
			return instance;
		}
	}
	
	
	
	/// get all prefs 
	private void GetAllPrefs(){
		if (PlayerPrefs.HasKey(Game_BGMusicState)){
            // The stored integer is cast straight back to the enum, so the saved number must match
            // an AudioState value.
            bgMusicState = (AudioState)PlayerPrefs.GetInt(Game_BGMusicState);
		}else{
            
			bgMusicState = AudioState.turnOn;
			
			PlayerPrefs.SetInt(Game_BGMusicState, (int)bgMusicState);
            
		}
		
		if (PlayerPrefs.HasKey(Game_SoundEffectState)){
			soundEffectState = (AudioState)PlayerPrefs.GetInt(Game_SoundEffectState);
		}else{
			
			soundEffectState = AudioState.turnOn;
			
			PlayerPrefs.SetInt(Game_SoundEffectState, (int)soundEffectState);
			
		}
		if (PlayerPrefs.HasKey(Game_ReviewState)){
			reviewState = (ReviewState)PlayerPrefs.GetInt(Game_ReviewState);
		}else{
			
			reviewState = ReviewState.Off;
			
			PlayerPrefs.SetInt(Game_ReviewState, (int)reviewState);
			
		}

		
	}
	
	public void ChangeBgMusicState(){
		if(bgMusicState == AudioState.turnOn){
			bgMusicState = AudioState.turnOff;
		}else{
			
			bgMusicState = AudioState.turnOn;
		}
		
		PlayerPrefs.SetInt(Game_BGMusicState, (int)bgMusicState);
		
		BackgroundMusicController.Instance.CheckBGMusicState();
		
	}
	public void ChangeSoundEffectState(){
		if(soundEffectState == AudioState.turnOn){
			soundEffectState = AudioState.turnOff;
		}else{
			
			soundEffectState = AudioState.turnOn;
		}
        Debug.Log(soundEffectState);
		PlayerPrefs.SetInt(Game_SoundEffectState, (int)soundEffectState);
		
		EffectMusicController.Instance.CheckSoundEffectState();
		
	}
	/// <summary>
	/// Only moves Off to On; once it is On, further calls change nothing.
	/// </summary>
	public void ChangeReviewState(){
		if(reviewState == ReviewState.Off){
			reviewState = ReviewState.On;
			PlayerPrefs.SetInt(Game_ReviewState, (int)reviewState);
		}
	}
	private static PlayerPrefsController instance;

	
	
	
}
