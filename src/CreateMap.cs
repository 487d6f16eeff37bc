/*
 * Loads the level picked by the static LevelNum when a game starts, and ends the game once the
 * static tempStarNum counter reaches that level's target. GameStart removes the previous level
 * copy, zeroes tempStarNum, picks one of thirty prefabs and places a copy under parent. Update
 * then polls win() every frame while run is set. The static isWin flag and the GameOver event are
 * raised together, once per start, because run is cleared first.
 */
using UnityEngine;

public class CreateMap : MonoBehaviour {

	public Transform parent;
	public GameObject lv1;
	public GameObject lv2;
	public GameObject lv3;
	public GameObject lv4;
	public GameObject lv5;
	public GameObject lv6;
	public GameObject lv7;
	public GameObject lv8;
	public GameObject lv9;
	public GameObject lv10;

    public GameObject lv11;
    public GameObject lv12;
    public GameObject lv13;
    public GameObject lv14;
    public GameObject lv15;
    public GameObject lv16;
    public GameObject lv17;
    public GameObject lv18;
    public GameObject lv19;
    public GameObject lv20;

    public GameObject lv21;
    public GameObject lv22;
    public GameObject lv23;
    public GameObject lv24;
    public GameObject lv25;
    public GameObject lv26;
    public GameObject lv27;
    public GameObject lv28;
    public GameObject lv29;
    public GameObject lv30;

	GameObject Prefab;

	/// <summary>
	/// Expected to be in 1–30; it selects both the prefab here and the target in win().
	/// </summary>
	public static int LevelNum;
	void Start () {
		GameEventManager.GameStart += GameStart;
		GameEventManager.GameOver += GameOver;
	}
	/// <summary>
	/// The events are static, so without unsubscribing they would keep calling the handlers of this
	/// destroyed component.
	/// </summary>
	void OnDestroy () {
		GameEventManager.GameStart -= GameStart;
		GameEventManager.GameOver -= GameOver;
	}
	void GameStart(){
		// Destroying the previous copy first keeps only one level under parent when a game is
		// restarted.
		Destroy(currentLevel);
		tempStarNum=0;
		changePrefab();
		currentLevel=Instantiate(Prefab) as GameObject;
		currentLevel.transform.parent=parent;
		currentLevel.transform.localPosition=new Vector3(0,5.68888f,0);
		run=true;
	}
	void GameOver(){

	}
	/// <summary>
	/// For a LevelNum outside 1–30 no case matches, and Prefab keeps whatever it held before.
	/// </summary>
	void changePrefab(){
		switch(LevelNum){
		case 1:
			Prefab=lv1;
			break;
		case 2:
			Prefab=lv2;
			break;
		case 3:
			Prefab=lv3;
			break;
		case 4:
			Prefab=lv4;
			break;	
		case 5:
			Prefab=lv5;
			break;	
		case 6:
			Prefab=lv6;
			break;	
		case 7:
			Prefab=lv7;
			break;	
		case 8:
			Prefab=lv8;
			break;
	    case 9:
			Prefab=lv9;
			break;	
		case 10:
			Prefab=lv10;
			break;	
        case 11:
            Prefab = lv11;
            break;
        case 12:
            Prefab = lv12;
            break;
        case 13:
            Prefab = lv13;
            break;
        case 14:
            Prefab = lv14;
            break;
        case 15:
            Prefab = lv15;
            break;
        case 16:
            Prefab = lv16;
            break;
        case 17:
            Prefab = lv17;
            break;
        case 18:
            Prefab = lv18;
            break;
        case 19:
            Prefab = lv19;
            break;
        case 20:
            Prefab = lv20;
            break;

        case 21:
            Prefab = lv21;
            break;
        case 22:
            Prefab = lv22;
            break;
        case 23:
            Prefab = lv23;
            break;
        case 24:
            Prefab = lv24;
            break;
        case 25:
            Prefab = lv25;
            break;
        case 26:
            Prefab = lv26;
            break;
        case 27:
            Prefab = lv27;
            break;
        case 28:
            Prefab = lv28;
            break;
        case 29:
            Prefab = lv29;
            break;
        case 30:
            Prefab = lv30;
            break;
		}
	}
	/// <summary>
	/// Set to true when a level is won; nothing in this class resets it.
	/// </summary>
	public static bool isWin;
    public static int tempStarNum;
	bool run;
	GameObject currentLevel;
	/// <summary>
	/// Maps LevelNum to a target count and reports exact equality with tempStarNum, so a count that
	/// goes past the target without landing on it does not win. For LevelNum 3 the target is 10: a
	/// tempStarNum of 9 returns false and 10 returns true. Outside 1–30 the target stays 0, so it
	/// returns true while tempStarNum is 0.
	/// </summary>
	bool win(){
		int targetStars=0;
		switch(LevelNum){
		case 1:
			targetStars=5;
			break;
		case 2:
			targetStars=6;
			break;
		case 3:
			targetStars=10;
			break;
		case 4:
			targetStars=6;
			break;
		case 5:
			targetStars=8;
			break;
		case 6:
			targetStars=10;
			break;
		case 7:
			targetStars=11;
			break;
		case 8:
			targetStars=14;
			break;
		case 9:
			targetStars=10;
			break;
		case 10:
			targetStars=9;
			break;
        case 11:
            targetStars = 14;
            break;
        case 12:
            targetStars = 11;
            break;
        case 13:
            targetStars = 10;
            break;
        case 14:
            targetStars = 12;
            break;
        case 15:
            targetStars = 12;
            break;
        case 16:
            targetStars = 10;
            break;
        case 17:
            targetStars = 17;
            break;
        case 18:
            targetStars = 18;
            break;
        case 19:
            targetStars = 14;
            break;
        case 20:
            targetStars = 12;
            break;

        case 21:
            targetStars = 11;
            break;
        case 22:
            targetStars = 9;
            break;
        case 23:
            targetStars = 12;
            break;
        case 24:
            targetStars = 13;
            break;
        case 25:
            targetStars = 10;
            break;
        case 26:
            targetStars = 12;
            break;
        case 27:
            targetStars = 12;
            break;
        case 28:
            targetStars = 15;
            break;
        case 29:
            targetStars = 11;
            break;
        case 30:
            targetStars = 13;
            break;
		}
		if(targetStars==tempStarNum){
			return true;
		}
		return false;
	}
	void Update () {
		// run gates the check so the game-over event fires only once; it is set again only by the
		// next GameStart.
		if(win()&&run){
			run=false;
			isWin=true;
            GameEventManager.triggerGameOver();
		}
	}
}
