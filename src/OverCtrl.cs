/*
 * Drives the end-of-level screens from GameEventManager events. GameStart hides the win-panel
 * pieces, and GameOver branches on CreateMap.isWin. On a win it destroys the paopao object,
 * records the next level as unlocked and runs the timed winOver sequence; otherwise it runs
 * failOver. Both sequences are coroutines started by name that use iTween for scaling and sliding.
 */
using UnityEngine;
using System.Collections;

public class OverCtrl : MonoBehaviour
{
	public GameObject winOverBG;
	public GameObject winbg;
	public GameObject starbg1;
	public GameObject starbg2;
	public GameObject starbg3;

		public GameObject star1;
		public GameObject star2;
		public GameObject star3;
	
	public GameObject next;
	public GameObject meun;
	public GameObject share;
	
	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject text4;


	public GameObject failOverBG;
	public GameObject failtext;
		public GameObject failFuhuo;
	public GameObject failAgain;
	
	
	/// <summary>
	/// winOver plays indices 0 to 3, so the array needs at least four clips.
	/// </summary>
	public AudioClip[] MscClips = new AudioClip[4];	

	void Start ()
	{
		
		// Unsubscribes in OnDestroy, so a destroyed instance receives no later events.
		GameEventManager.GameStart += GameStart;
		GameEventManager.GameOver += GameOver;
	}

	void OnDestroy ()
	{
		GameEventManager.GameStart -= GameStart;
		GameEventManager.GameOver -= GameOver;
	}

	void GameStart ()
	{
		winbg.SetActive (false);
		starbg1.SetActive(false);
		starbg2.SetActive(false);
		starbg3.SetActive(false);
		star1.SetActive (false);
		star2.SetActive (false);
		star3.SetActive (false);
		text1.SetActive(false);
		text2.SetActive(false);
		text3.SetActive(false);
		text4.SetActive(false);
		next.SetActive (false);
		meun.SetActive (false);
		share.SetActive (false);
	}
	
	void GameOver ()
	{
		if(CreateMap.isWin)
		{
			Destroy(GameObject.Find("paopao"));
			StartCoroutine("winOver");
			// Marks the next level in PlayerPrefs; with LevelNum 3 the key is lv4, set to 1.
			PlayerPrefs.SetInt("lv"+(CreateMap.LevelNum+1),1);
		}else{
			StartCoroutine("failOver");
		}
	}

	/// <summary>
	/// Runs about 5 s: a 1 s pause, the panel grows from zero over 0.5 s, and the four texts
	/// overshoot to 1.3×1.4 and settle. Each star then pops in turn with a clip as it settles, and
	/// finally the next, menu and share buttons slide in.
	/// </summary>
	IEnumerator winOver()
	{
		winbg.SetActive(false);
		yield return new WaitForSeconds(1);
		winOverBG.SetActive(true);
		winbg.transform.localScale=new Vector3(0,0,0);
		yield return new WaitForSeconds(0.3f);
		winbg.SetActive(true);
		iTween.ScaleTo(winbg,new Vector3(1,1,1),0.5f);
		yield return new WaitForSeconds(0.5f);

		// Each element is scaled to zero before it is activated, so it never flashes at full size
		// before its tween starts.
		text1.transform.localScale=new Vector3(0,0,0);
		text1.SetActive(true);
		text2.transform.localScale=new Vector3(0,0,0);
		text2.SetActive(true);
		text3.transform.localScale=new Vector3(0,0,0);
		text3.SetActive(true);
		text4.transform.localScale=new Vector3(0,0,0);
		text4.SetActive(true);
		iTween.ScaleTo(text1,iTween.Hash("scale",new Vector3(1.3f,1.4f,1),"time",0.5f,"EaseType","linear"));
		iTween.ScaleTo(text2,iTween.Hash("scale",new Vector3(1.3f,1.4f,1),"time",0.5f,"EaseType","linear"));
		iTween.ScaleTo(text3,iTween.Hash("scale",new Vector3(1.3f,1.4f,1),"time",0.5f,"EaseType","linear"));
		iTween.ScaleTo(text4,iTween.Hash("scale",new Vector3(1.3f,1.4f,1),"time",0.5f,"EaseType","linear"));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(text1,iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"EaseType","linear"));
		iTween.ScaleTo(text2,iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"EaseType","linear"));
		iTween.ScaleTo(text3,iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"EaseType","linear"));
		iTween.ScaleTo(text4,iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"EaseType","linear"));
		yield return new WaitForSeconds(0.2f);
		starbg1.SetActive(true);
		starbg2.SetActive(true);
		starbg3.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		star1.transform.localScale=new Vector3(0,0,0);
		star1.SetActive(true);
		// Star tweens overlap: each star settles while the next one starts growing, 0.5 s apart.
		iTween.ScaleTo(star1,iTween.Hash("scale",new Vector3(1.3f,1.4f,1),"time",0.5f,"EaseType","linear"));
		yield return new WaitForSeconds(0.5f);
		EffectMusicController.Instance.Play (MscClips[0]);
		iTween.ScaleTo(star1,iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"EaseType","linear"));
		star2.transform.localScale=new Vector3(0,0,0);
		star2.SetActive(true);
		iTween.ScaleTo(star2,iTween.Hash("scale",new Vector3(1.3f,1.4f,1),"time",0.5f,"EaseType","linear"));
		yield return new WaitForSeconds(0.5f);
		EffectMusicController.Instance.Play (MscClips[1]);
		iTween.ScaleTo(star2,iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"EaseType","linear"));
		star3.transform.localScale=new Vector3(0,0,0);
		star3.SetActive(true);
		iTween.ScaleTo(star3,iTween.Hash("scale",new Vector3(1.3f,1.4f,1),"time",0.5f,"EaseType","linear"));
	
		yield return new WaitForSeconds(0.5f);
		EffectMusicController.Instance.Play (MscClips[2]);
		iTween.ScaleTo(star3,iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"EaseType","linear"));
		yield return new WaitForSeconds(0.5f);
		EffectMusicController.Instance.Play (MscClips[3]);
		
		// MoveFrom starts the buttons at x = 6, x = -6 and y = -6 and slides them back to their
		// placed positions in 0.3 s.
		iTween.MoveFrom(next,iTween.Hash("x",6,"time",0.3f,"EaseType",iTween.EaseType.linear));
		iTween.MoveFrom(meun,iTween.Hash("x",-6,"time",0.3f,"EaseType",iTween.EaseType.linear));
		iTween.MoveFrom(share,iTween.Hash("y",-6,"time",0.3f,"EaseType",iTween.EaseType.linear));

		next.SetActive (true);
		share.SetActive (true);
		meun.SetActive (true);
	}

	/// <summary>
	/// Shows the fail background with failFuhuo at once, slides failtext in from (-6, 0, -0.6)
	/// after 0.5 s, and reveals failAgain 1 s later.
	/// </summary>
	IEnumerator failOver()
	{
		failtext.SetActive(false);
		failFuhuo.SetActive(true);
		failAgain.SetActive(false);
		failOverBG.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		failtext.SetActive(true);
		iTween.MoveFrom(failtext,iTween.Hash("position",new Vector3(-6,0,-0.6f),"time",0.5f,"EaseType","linear"));
		failFuhuo.SetActive(true);
		yield return new WaitForSeconds(1);
		failAgain.SetActive(true);
	}
	

	void Update ()
	{
	
	}
}
