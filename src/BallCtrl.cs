/*
 * Drives a ball object in Unity by listening to the static GameEventManager start and over events,
 * reacting to each collision and trigger by its tag, and running timed sequences as coroutines
 * started by name. A static state field is shared with other code and steers the ball. Update
 * keeps the rigidbody asleep unless state is play or inpaopao. A ufoMain trigger parents the ball
 * to that ufo and sets inufo, and a later mouse click starts ufoReturn, which hands the ball back
 * to mainGame.
 */
using UnityEngine;
using System.Collections;

public class BallCtrl : MonoBehaviour {

	public GameObject spark25;
    public static STATE state;
    private GameObject ufotemp;
    private GameObject paopaotemp;
	public GameObject ufoPrefab;
    public GameObject twisterPrefab;
    public Transform mainGame;
    public AudioClip[] EffectClips = new AudioClip[9];//音频组件

    private bool LV4first = true;
    private bool LV3first = true;
    public GameObject helpArrow;

    public Vector3 ballPostion;
    private GameObject ufoPostion;
    public tk2dSprite bg;
	// Use this for initialization
	void Start () {
        GameEventManager.GameStart += GameStart;
        GameEventManager.GameOver += GameOver;
        // The spawn position is captured once here and reused both as the reset point in GameStart
        // and as the last waypoint in meetCar.
        ballPostion = transform.position;

        
        transform.localScale = new Vector3(1,1,1);
	}

	void OnDestroy () {
        // Unsubscribing keeps the static events from calling back into a destroyed ball.
        GameEventManager.GameStart -= GameStart;
        GameEventManager.GameOver -= GameOver;
	}

	void GameStart(){
        
        transform.localScale = new Vector3(1,1,1);
        Destroy(ufotemp);
        Destroy(paopaotemp);
        // With state relay, Update keeps putting the body to sleep, so the ball stays put until
        // state becomes play or inpaopao.
        state = STATE.relay;   
        rigidbody2D.velocity = Vector2.zero;
       
        transform.position = ballPostion;
	}
	void GameOver(){
       
        // A zero x and y scale hides the ball, and GameStart restores it to 1.
        transform.localScale = new Vector3(0, 0, 1);
        state = STATE.over;
       
	}
	IEnumerator meetStar(){
		// WaitForSeconds counts scaled time, so at a 0.7 time scale the slowdown lasts about 1 /
		// 0.7 ≈ 1.43 real seconds.
		Time.timeScale = 0.7f;
		yield return new WaitForSeconds(1);
		print("wait");
		Time.timeScale = 1;
	}

	/// <summary>
	/// Each tag is tested in its own if block rather than an else chain.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){
		
		if(other.gameObject.tag == "star"){
			Destroy(other.gameObject);
		}
		if(other.gameObject.tag == "broken"){
			other.gameObject.GetComponent<Broken>().Boom();
		}
		if(other.gameObject.tag == "flipper"){
            EffectMusicController.Instance.Play(EffectClips[0]);
            // LV4first is cleared only once the tip has been found and shown, so the level 4 tip
            // appears on the first flipper hit only.
            if (CreateMap.LevelNum == 4&&LV4first)//提示
            {
                GameObject tip = GameObject.Find("lv4(Clone)").transform.Find("helpTip").gameObject;
                if (tip != null)
                {
                    tip.SetActive(true);
                    LV4first = false;
                }
            }
            if (other.gameObject.GetComponent<FlipperCtrl>().shot)
            {
                // The velocity is normalized and then set to speed 12, keeping its direction:
                // (3,4) has magnitude 5, so it becomes (0.6,0.8)·12 = (7.2,9.6).
                Vector2 v = rigidbody2D.velocity;
                float magV = Mathf.Sqrt(v.x * v.x + v.y * v.y);
                rigidbody2D.velocity = new Vector2(v.x / magV, v.y / magV) * 12f;
            }
            
		}
		if(other.gameObject.tag == "dount"){
            EffectMusicController.Instance.Play(EffectClips[2]);
			other.gameObject.GetComponent<Dount>().Shock();
			// Boosts compound on repeated hits: two dount hits give 1.69 times the speed, and two
			// sideline hits give 2.25 times.
			rigidbody2D.velocity = 1.3f * rigidbody2D.velocity;
		}
        if (other.gameObject.tag == "sideline")
        {
            EffectMusicController.Instance.Play(EffectClips[2]);
            rigidbody2D.velocity = 1.5f * rigidbody2D.velocity;
            other.gameObject.GetComponent<tk2dSpriteAnimator>().Play("sideline");
        }
		if(other.gameObject.tag == "land"){
            EffectMusicController.Instance.Play(EffectClips[6]);
            // isWin is cleared before the game over event fires, so handlers of that event already
            // see a loss.
            CreateMap.isWin = false;
			print("land");
			GameEventManager.triggerGameOver();
		}
 
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "star"){
            EffectMusicController.Instance.Play(EffectClips[1]);
			CreateMap.tempStarNum++;
			GameObject spark = Instantiate(spark25) as GameObject;
			spark.transform.position = other.transform.position;
			Destroy(other.gameObject);
		}
        if(other.gameObject.tag == "null"){
			print("null");
		}
		if(other.gameObject.tag == "ufo"){
            EffectMusicController.Instance.Play(EffectClips[4]);
            Destroy(other.gameObject);
            // The pickup is removed at once, and the ufo coroutine spawns a twister and then a ufo
            // at the object named ufoPostion.
            StartCoroutine("ufo");
		}
		if(other.gameObject.tag == "ufoMain"){
            if (CreateMap.LevelNum == 3 && LV3first)
            {
                EffectMusicController.Instance.Play(EffectClips[5]);//帮助箭头
                GameObject tip = GameObject.Find("lv3(Clone)").transform.Find("helpTip").gameObject;
                if (tip != null)
                {
                    tip.SetActive(true);
                    LV3first = false;
                }
            }
            Destroy(paopaotemp);
			
			// ufotemp is kept so that ufoReturn can release this ufo and GameStart can destroy it.
			ufotemp = other.gameObject;
			other.gameObject.GetComponent<UfoMain>().move = true;
			rigidbody2D.Sleep();
			state = STATE.inufo;
			// Parenting with a local z of 0.1 makes the sleeping ball ride along with the moving
			// ufo.
			this.gameObject.transform.parent = other.gameObject.transform;
			transform.localPosition = new Vector3(0,0,0.1f);
		}
		if(other.gameObject.tag == "car"){
            EffectMusicController.Instance.Play(EffectClips[1]);
			StartCoroutine("meetCar");
		}
		// Bubbles are not picked up while paused. The bubble is parented to the ball, and the
		// inpaopao state lets the fixed upward speed of 1.8 act, because Update does not sleep the
		// body in that state.
		if(other.gameObject.tag == "paopao" && state != STATE.pause){
			state = STATE.inpaopao; 
            rigidbody2D.velocity = new Vector2(0, 1.8f);
			other.transform.parent = transform;
			other.transform.localPosition = new Vector3(0,0,-0.1f);
			paopaotemp = other.gameObject;
		}
		
	}
	
	IEnumerator meetCar(){
		state = STATE.relay;
		rigidbody2D.Sleep();
		Vector3[] path = new Vector3[3];
		path[0] = transform.position;
		// The middle waypoint pulls x toward the center: a ball at x = 3 passes through x = 1 at y
		// = -2.2 on its way back to the spawn point.
		path[1] = new Vector3(transform.position.x/3,-2.2f,-0.1f);
		path[2] = ballPostion;	
        transform.localScale = new Vector3(1,1,1);
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"speed",12f));
		yield return new WaitForSeconds(1.5f);
	}
	
    IEnumerator ufo(){
        // The velocity is saved before sleeping and restored once the twister (0.8 s) and ufo (0.3
        // s) spawns are done.
        Vector2 v = rigidbody2D.velocity;
        rigidbody2D.Sleep();
        ufoPostion = GameObject.Find("ufoPostion");
        GameObject twister = Instantiate(twisterPrefab) as GameObject;
        twister.transform.position = ufoPostion.transform.position;
        yield return new WaitForSeconds(0.8f);
        Destroy(twister);
        GameObject ufo = Instantiate(ufoPrefab) as GameObject;
        ufo.transform.position = ufoPostion.transform.position;
        yield return new WaitForSeconds(0.3f);
		rigidbody2D.WakeUp();
        rigidbody2D.velocity = v;
    }
    void flipperShot(DIR dir)
    {
        switch (dir)
        {
            case DIR.down:
                // Only the down direction scales the current velocity; the other directions
                // replace it with a fixed speed of 10.
                rigidbody2D.velocity = rigidbody2D.velocity * 10f;
                break;
            case DIR.up:
                rigidbody2D.velocity = Vector2.up * 10f;
                break;
            case DIR.left:
                rigidbody2D.velocity = Vector2.right * -10f;
                break;
            case DIR.right:
                rigidbody2D.velocity = Vector2.right * 10f;
                break;
        }
    }

    IEnumerator ufoReturn()
    {
        transform.parent = mainGame;
        // While the ufo is tagged null for the 0.8 s move, the ball leaving it cannot be captured
        // again by the ufoMain trigger.
        ufotemp.tag = "null";
        rigidbody2D.WakeUp();
        state = STATE.play;
        ufotemp.GetComponent<UfoMain>().move = false;
        iTween.MoveTo(ufotemp, ufoPostion.transform.position, 0.8f);
        yield return new WaitForSeconds(0.8f);
        ufotemp.tag = "ufoMain";
    }

    void Update()
    {
       
            if (state == STATE.inufo && Input.GetMouseButtonDown(0))
            {
                StartCoroutine("ufoReturn");
                GameObject tip = GameObject.Find("helpTip");
                if (tip != null)
                {
                    Destroy(tip);
                }
            }
        if (state != STATE.play&&state!=STATE.inpaopao)
        {
            rigidbody2D.Sleep();
        }
        // The background is chosen by level every frame: levels below 16 use bg1.
        if (CreateMap.LevelNum < 16)
        {
            bg.SetSprite("bg1");
        }
        else
        {
            bg.SetSprite("ch_2");
        }
        speed = Mathf.Sqrt(rigidbody2D.velocity.x * rigidbody2D.velocity.x + rigidbody2D.velocity.y * rigidbody2D.velocity.y);//获取炮弹速度的大小

        //判断炮弹停止
        if (state == STATE.play)
        {
            // The idle timer only runs in play and only while the speed is exactly zero. It resets
            // on any motion or other state, and after 8 seconds it ends the game.
            if (speed == 0)
            {
                stopTime += Time.deltaTime;
              
            }
            else
            {
                stopTime = 0;
            }
        }
        else
        {
            stopTime = 0;
        }
        if (stopTime > 8f)
        {
            stopTime = 0;
            GameEventManager.triggerGameOver();
        }
    }
    float speed; 
    float stopTime;
}
