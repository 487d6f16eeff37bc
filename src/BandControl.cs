/*
 * Plays a chapter-change animation on a banner. ChangeChapter stores the chapter number and starts
 * BandPlay. BandPlay tweens Band up, swaps the point and title sprites and the chapter text while
 * it is raised, then tweens it back down with a brief squash-and-stretch on Band, ch1 and ch2.
 * Start records the resting position as DownPos and sets UpPos 1.8 units above it, so the
 * animation relies on Start having run first. Awake stores the instance in _instance for other
 * scripts.
 */
using UnityEngine;
using System.Collections;

public class BandControl : MonoBehaviour {
	public static BandControl _instance;

	public GameObject
		Band,
		ch1,
		ch2;

	public tk2dSprite
		point,
		title;

	public tk2dTextMesh Chapter;

	private Vector3 
		UpPos, 
		DownPos;

	private int CNum = 1;

	void Awake(){
		_instance = this;
	}

	public void ChangeChapter(int Num){
		CNum = Num;
		StartCoroutine (BandPlay ());
	}

	IEnumerator BandPlay(){
		iTween.MoveTo(Band,iTween.Hash("position",UpPos,"time",0.25f));
		yield return new WaitForSeconds(0.25f);
		transform.position = UpPos;
		
		// Sprite names come from the chapter number, so CNum 3 looks up ch3_point and ch3_title.
		point.spriteId = point.GetSpriteIdByName(string.Format("ch{0}_point",CNum));
		title.spriteId = point.GetSpriteIdByName(string.Format("ch{0}_title",CNum));
		Chapter.text = string.Format("{0}",CNum);

		iTween.MoveTo(Band,iTween.Hash("position",DownPos,"time",0.25f));
		// Only 0.1 s of the 0.25 s drop passes before the scale tweens start, so the squash
		// overlaps the landing.
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(Band,iTween.Hash("scale",new Vector3(0.98f,1.02f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(ch1,iTween.Hash("scale",new Vector3(1.05f,0.95f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(ch2,iTween.Hash("scale",new Vector3(1.02f,0.98f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		transform.position = DownPos;
		iTween.ScaleTo(Band,iTween.Hash("scale",new Vector3(1.02f,0.98f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(ch1,iTween.Hash("scale",new Vector3(0.95f,1.05f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(ch2,iTween.Hash("scale",new Vector3(0.98f,1.02f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(Band,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(ch1,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(ch2,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easeType",iTween.EaseType.linear));
		
	}

	// Use this for initialization
	void Start () {
		
		Band.transform.localScale = new Vector3 (1f,1f,1f);
		DownPos = transform.position;
		UpPos = DownPos;
		UpPos.y += 1.8f;
	}
	
	// Update is called once per frame
	void Update () {





	}
}
