/*
 * Runs the menus and screen flow of a level-based ball game: the title, the two-chapter level
 * select, pause, quit, win and fail screens. Button handlers set CreateMap.LevelNum, raise
 * GameEventManager.triggerGameStart and pass screens to changScreen1 or changScreen2. Those store
 * the screens in fields and run a fade coroutine over changeBG. Pause and quit freeze the ball by
 * saving its velocity and BallCtrl.state into tempVel and tempState, and pauseClose puts them
 * back, so a freeze must come before a restore. Update drags the chapter strip sideways and snaps
 * it to x 0 or x -8.
 */
using UnityEngine;
using System.Collections;

public class ButtonCtrl : MonoBehaviour
{
    /// <summary>
    /// Set by checkLevel to 1 plus the number of cleared-level flags; lockLevel treats it as the
    /// level currently being played.
    /// </summary>
    public static int level;
    /// <summary>
    /// Indices 0-14 are the chapter one buttons revealed by ch1Show, and 15-29 are chapter two;
    /// lockLevel maps level i to index i-1.
    /// </summary>
    public tk2dUIItem[] LVlist = new tk2dUIItem[30];//关卡按钮	
    /// <summary>
    /// Vector3.zero means there is no earlier sample yet, so the first frame of a drag moves
    /// nothing.
    /// </summary>
    private Vector3 LastMousePostion = Vector3.zero;
    /// <summary>
    /// next and next1 always swap these four sprites together, as one set of names.
    /// </summary>
    public tk2dSprite gong, xi, guo, guan;
    public GameObject changeBG;//场景切换
    public GameObject Title;//主选单
    public GameObject Choose;//选关界面
    public GameObject MainGame;//游戏主体
    public GameObject startBG;//有四个球的界面
    public GameObject winOverBG;//闯关成功界面
    public GameObject failOverBG;//闯关失败界面
    public GameObject pauseBG;//返回界面
    public GameObject pausebg;//类似一个界面加弹出效果
    public GameObject quitBG;
    public GameObject changChButton;

    public BallCtrl ball;
    public GameObject choose;
    public GameObject ch1, ch2, ch1Button, ch2Button;
    /// <summary>
    /// Coroutines here are started by name with no argument, so the target screens reach them
    /// through these fields; a new changScreen call before the fade midpoint replaces the screen
    /// that gets hidden.
    /// </summary>
    private GameObject tempScreen1;//交换用的界面1
    private GameObject tempScreen2;//交换用的界面2
    /// <summary>
    /// Written by pauseButton or quit when the ball is frozen, and read back by pauseClose.
    /// </summary>
    private Vector2 tempVel;
    private STATE tempState;

    private bool isMouseDown;
    private Vector3 mouseDownPos;
    private Vector3 mouseUpPos;
    /// <summary>
    /// Seconds the pointer has been held during a chapter drag; Update divides by it to get swipe
    /// speed and sets it back to 0 on release.
    /// </summary>
    private float timeNum;

    public GameObject Music;
    public AudioClip BGM;
    public AudioClip[] ClipsEffect = new AudioClip[5];
    /// <summary>
    /// 1 means sound off and 0 means on, stored under the "music" key; PlayerPrefs.GetInt returns 0
    /// for a missing key, so a first run starts with sound on.
    /// </summary>
    private int music;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        //设置背景音乐
        BackgroundMusicController.Instance.Play(BGM);
        // Static events hold a reference to this object, so OnDestroy removes the same handlers.
        GameEventManager.GameStart += GameStart;
        GameEventManager.GameOver += GameOver;
        music = PlayerPrefs.GetInt("music");
        if (music == 1)
        {
            Music.GetComponent<tk2dSlicedSprite>().SetSprite("musicOFF");
        }
        else
        {
            Music.GetComponent<tk2dSlicedSprite>().SetSprite("musicON");
        }
    }

    void OnDestroy()
    {
        GameEventManager.GameStart -= GameStart;
        GameEventManager.GameOver -= GameOver;
    }

    private void GameStart()
    {

    }

    private void GameOver()
    {

    }
    //音效
    private void changeMusic()
    {
        // Both audio channels flip on every press, then the local flag flips to match and is saved
        // straight away.
        PlayerPrefsController.Instance.ChangeBgMusicState();
        PlayerPrefsController.Instance.ChangeSoundEffectState();

        if (music == 0)
        {
            Debug.Log("musicOFF");
            music = 1;
            PlayerPrefs.SetInt("music", music);
            PlayerPrefs.Save();
            Music.GetComponent<tk2dSlicedSprite>().SetSprite("musicOFF");
        }
        else
        {
            Debug.Log("musicON");
            music = 0;
            PlayerPrefs.SetInt("music", music);
            PlayerPrefs.Save();
            Music.GetComponent<tk2dSlicedSprite>().SetSprite("musicON");
        }
    }
    //切换地图
    private void ch1OnMouse()
    {
        // A scale below 1 means the chapter panel is collapsed; returnTitle shrinks it to 0.4.
        if (ch1.transform.localScale.x < 1)
        {
            StartCoroutine("ch1Show");
            ChooseUfo._instance.State = 4;
        }
    }
    IEnumerator ch1Show()
    {
        iTween.ScaleTo(ch1, iTween.Hash("scale", new Vector3(1, 1, 1), "time", .5f, "EaseType", "linear"));
        // The 0.7 s wait outlasts the 0.5 s scale tween, so the buttons appear only once the panel
        // is full size.
        yield return new WaitForSeconds(.7f);
        EffectMusicController.Instance.Play(ClipsEffect[2]);
        for (int i = 0; i < 15; i++)
        {
            LVlist[i].gameObject.SetActive(false);
        }
        ch1Button.SetActive(true);
        // All 15 buttons are hidden first, then shown one every 0.05 s, so they pop in over 15 ×
        // 0.05 = 0.75 s.
        for (int i = 0; i < 15; i++)
        {
            LVlist[i].gameObject.SetActive(true);
            yield return new WaitForSeconds(.05f);
        }
    }

    private void ch2OnMouse()
    {
        if (ch2.transform.localScale.x < 1)
        {
            StartCoroutine("ch2Show");
            ChooseUfo._instance.State = 4;
        }
    }

    IEnumerator ch2Show()
    {
        iTween.ScaleTo(ch2, iTween.Hash("scale", new Vector3(1, 1, 1), "time", .5f, "EaseType", "linear"));
        yield return new WaitForSeconds(.7f);
        EffectMusicController.Instance.Play(ClipsEffect[2]);
        for (int i = 0; i < 15; i++)
        {
            // The offset of 15 selects the chapter two buttons, indices 15-29.
            LVlist[i + 15].gameObject.SetActive(false);
        }
        ch2Button.SetActive(true);
        for (int i = 0; i < 15; i++)
        {
            LVlist[i + 15].gameObject.SetActive(true);
            yield return new WaitForSeconds(.05f);
        }
    }

    //拖拽
    private void CheckPosition()
    {
        // Fixing y at 0 and z at -3 keeps the dragged strip moving only sideways.
        choose.transform.position = new Vector3(choose.transform.position.x, 0, -3);
    }

    private void pauseButton()
    {
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        // Velocity and state are read before they are overwritten; reading BallCtrl.state after
        // setting pause would lose the state to return to.
        tempVel = ball.gameObject.rigidbody2D.velocity;
        ball.gameObject.rigidbody2D.velocity = Vector2.zero;
        tempState = BallCtrl.state;
        BallCtrl.state = STATE.pause;
        pauseBG.SetActive(true);
        // MoveFrom starts pausebg at y -9 and brings it back to its current position, so the panel
        // slides up from below.
        iTween.MoveFrom(pausebg, iTween.Hash("y", -9, "time", .3f, "EaseType", "linear"));
        pausebg.SetActive(true);
    }

    /// <summary>
    /// Also hides quitBG, so it closes the quit dialog too, and restores the state and velocity
    /// saved by either pauseButton or quit.
    /// </summary>
    private void pauseClose()
    {
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        BallCtrl.state = tempState;
        pauseBG.SetActive(false);
        pausebg.SetActive(false);
        quitBG.SetActive(false);
        ball.gameObject.rigidbody2D.velocity = tempVel;
    }

    /// <summary>
    /// Each key lv2 to lv30 adds its stored value and a missing key adds 0; with flags of 1, if
    /// only lv2 and lv3 are set, level = 3.
    /// </summary>
    private void checkLevel()
    {
        level = 1;
        for (int i = 2; i < 31; i++)
        {
            level += PlayerPrefs.GetInt("lv" + i);
        }
    }

    /// <summary>
    /// Example with level = 3: buttons 1 and 2 are enabled and unlock, button 3 is enabled and now,
    /// buttons 4 to 30 are disabled and locked.
    /// </summary>
    private void lockLevel()
    {
        checkLevel();
        for (int i = 1; i < 31; i++)
        {

            if (i < level)
            {
                LVlist[i - 1].enabled = true;
                LVlist[i - 1].gameObject.GetComponent<UIItem>().lvLock = LVLOCK.unlock;
            }
            if (i == level)
            {
                LVlist[i - 1].enabled = true;
                LVlist[i - 1].gameObject.GetComponent<UIItem>().lvLock = LVLOCK.now;
            }
            if (i > level)
            {
                LVlist[i - 1].enabled = false;

                LVlist[i - 1].gameObject.GetComponent<UIItem>().lvLock = LVLOCK.locked;
            }
        }
    }

    /// <summary>
    /// Replays the same level: LevelNum is unchanged, the fail screen fades out, and next raises
    /// GameStart after 0.5 s.
    /// </summary>
    private void againGame()
    {
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        changScreen1(failOverBG);
        pauseBG.SetActive(false);
        pausebg.SetActive(false);
        winOverBG.SetActive(false);
        StartCoroutine("next");
    }

    private void fuhuo()
    {
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        failOverBG.SetActive(false);
        // Puts the ball back at ball.ballPostion at unit scale and sets relay, the only state in
        // which CannonCtrl fires, so play resumes without a new GameStart.
        ball.transform.position = ball.ballPostion;
        ball.transform.localScale = new Vector3(1, 1, 1);
        BallCtrl.state = STATE.relay;
    }

    private void nextLevel()
    {
        // The increment happens before the check. Clearing level 30 (LevelNum becoming 31) ends
        // the run and returns to the menu, while lower values start the next level.
        CreateMap.LevelNum++;
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        // The win screen is hidden at the midpoint of the fade in change1.
        changScreen1(winOverBG);
        if (CreateMap.LevelNum < 31)
        {
            StartCoroutine("next");
        }
        else
        {
            // meunButton fades the win screen into level select, and next1 swaps the sprites
            // without starting a game.
            meunButton();
            StartCoroutine("next1");
        }
    }

    IEnumerator next1()
    {
        yield return new WaitForSeconds(.5f);
        gong.spriteId = gong.GetSpriteIdByName("next_gong");
        xi.spriteId = xi.GetSpriteIdByName("next_xi");
        guo.spriteId = guo.GetSpriteIdByName("next_guo");
        guan.spriteId = guan.GetSpriteIdByName("next_guan");
    }

    /// <summary>
    /// The 0.5 s wait matches the fade midpoint in change1, when the old screen is hidden. LevelNum
    /// below 30 gets the first sprite set and level 30 the second; after clearing level 29,
    /// LevelNum becomes 30 and the second set is shown.
    /// </summary>
    IEnumerator next()
    {
        yield return new WaitForSeconds(.5f);
        if (CreateMap.LevelNum < 30)
        {
            gong.spriteId = gong.GetSpriteIdByName("next_gong");
            xi.spriteId = xi.GetSpriteIdByName("next_xi");
            guo.spriteId = guo.GetSpriteIdByName("next_guo");
            guan.spriteId = guan.GetSpriteIdByName("next_guan");
        }
        else
        {
            gong.spriteId = gong.GetSpriteIdByName("next_jin");
            xi.spriteId = xi.GetSpriteIdByName("next_qing");
            guo.spriteId = guo.GetSpriteIdByName("next_qi");
            guan.spriteId = guan.GetSpriteIdByName("next_dai");
        }
        // Raised after the sprites change, so GameStart handlers run with LevelNum already
        // updated.
        GameEventManager.triggerGameStart();
    }

    private void meunButton()
    {
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        // Recomputed before level select is shown, so a level cleared just now is unlocked on its
        // buttons.
        lockLevel();
        pauseBG.SetActive(false);
        pausebg.SetActive(false);
        quitBG.SetActive(false);
        quitBG.SetActive(false);
        // Fades from the win screen to level select whatever screen called this; the pause and
        // quit overlays are hidden directly above.
        changScreen2(winOverBG, Choose);
    }

    private void ShareButton()
    {
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        EasySDK.CallShare("我在羊羊大冒险里帮助羊村的小羊们突破了一层又一层的包围，各种道具拿到手软，大家快来帮我一起协助小羊们冒险吧！");
    }

    private void changScreen1(GameObject screen1)
    {
        tempScreen1 = screen1;
        StartCoroutine("change1");
    }

    IEnumerator change1()
    {
        // startBG is parked off screen to the left at x -7 before the fade.
        startBG.transform.position = new Vector3(-7, 0, -.5f);
        changeBG.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .1f);
        changeBG.SetActive(true);
        // The alpha rises from 0.1 over 0.5 s, covers the switch, then falls back over another 0.5
        // s; changeBG is hidden after 1 s in all.
        iTween.ColorTo(changeBG, new Color(1, 1, 1, 10), .5f);
        yield return new WaitForSeconds(.5f);
        tempScreen1.SetActive(false);
        iTween.ColorTo(changeBG, new Color(1, 1, 1, .1f), .5f);
        yield return new WaitForSeconds(.5f);
        changeBG.SetActive(false);
        // The waypoints swing past the center and back with shrinking swings: -7, 0.6, -0.6, 0.2,
        // -0.2 and then 0.
        Vector3[] path = new Vector3[6];
        path[0] = new Vector3(-7, 0, -.5f);
        path[1] = new Vector3(0.6f, 0, -.5f);
        path[2] = new Vector3(-.6f, 0, -.5f);
        path[3] = new Vector3(.2f, 0, -.5f);
        path[4] = new Vector3(-.2f, 0, -.5f);
        path[5] = new Vector3(0, 0, -.5f);
        // startBG slides in only for level 1; on other levels it stays at x -7.
        if (CreateMap.LevelNum == 1)
        {
            iTween.MoveTo(startBG, iTween.Hash("path", path, "time", 1f, "EaseType", "easeInQuad"));
        }
    }

    private void MaingameStartButton()
    {
        // Relay lets the cannon fire, and startBG leaves to the right at x 7.
        BallCtrl.state = STATE.relay;
        iTween.MoveTo(startBG, new Vector3(7, 0, -.5f), .5f);
    }

    private void changScreen2(GameObject screen1, GameObject screen2)
    {
        tempScreen1 = screen1;
        tempScreen2 = screen2;
        StartCoroutine("change2");
    }
    /// <summary>
    /// The same 1 s fade as change1, but screen2 is shown at the midpoint and startBG is not
    /// touched.
    /// </summary>
    IEnumerator change2()
    {
        changeBG.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .1f);
        changeBG.SetActive(true);
        iTween.ColorTo(changeBG, new Color(1, 1, 1, 10), .5f);
        yield return new WaitForSeconds(.5f);
        tempScreen1.SetActive(false);
        tempScreen2.SetActive(true);
        iTween.ColorTo(changeBG, new Color(1, 1, 1, .1f), .5f);
        yield return new WaitForSeconds(.5f);
        changeBG.SetActive(false);
    }

    private void titleStart()
    {
        EffectMusicController.Instance.Play(ClipsEffect[0]);
        // Locks are computed before Choose appears, so the buttons are right from the first frame.
        lockLevel();
        changScreen2(Title, Choose);
    }

    private void returnTitle()
    {
        ChooseUfo._instance.State = 3;
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        // Goes back one step: an expanded panel (scale 1 or more) shrinks to 0.4 and loses its
        // button layer, with ch1 checked first; only when both are collapsed does Choose fade back
        // to Title.
        if (ch1.transform.localScale.x >= 1f)
        {
            ch1Button.SetActive(false);
            iTween.ScaleTo(ch1, iTween.Hash("scale", new Vector3(.4f, .4f, 1), "time", .5f, "EaseType", "linear"));
        }
        else if (ch2.transform.localScale.x >= 1f)
        {
            ch2Button.SetActive(false);
            iTween.ScaleTo(ch2, iTween.Hash("scale", new Vector3(.4f, .4f, 1), "time", .5f, "EaseType", "linear"));
        }
        else
        {
            changScreen2(Choose, Title);
        }
    }

    private void quit()
    {
        EffectMusicController.Instance.Play(ClipsEffect[1]);
        // Escape steps back one layer: it quits from the title, goes back from chapter select, and
        // otherwise opens the quit dialog while freezing the ball the same way pauseButton does,
        // unless the pause dialog has already frozen it and saved its velocity and state.
        if (Title.activeSelf)
        {
            Application.Quit();
        }
        else if (Choose.activeSelf)
        {
            returnTitle();
        }
        else if (!quitBG.activeSelf)
        {
            if (!pauseBG.activeSelf)
            {
                tempVel = ball.gameObject.rigidbody2D.velocity;
                ball.gameObject.rigidbody2D.velocity = Vector2.zero;
                tempState = BallCtrl.state;
                BallCtrl.state = STATE.pause;
            }
            quitBG.SetActive(true);
        }
    }

    void Update()
    {
        // GetKeyDown fires once a press, so holding Escape steps back only one layer.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quit();
        }
        // Dragging works only on level select with both chapter panels collapsed, so a drag cannot
        // fire while a panel is open.
        if (!Title.activeSelf && Choose.activeSelf && (ch1.transform.localScale.x < 1f) && (ch2.transform.localScale.x < 1f))
        {
            if (Input.GetMouseButtonDown(0))
            {
                isMouseDown = true;
                mouseDownPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                ChooseUfo._instance.State = 5;
            }
            // Speed is the sideways distance from the press point divided by hold time, and a
            // positive value means a drag to the left; a press at x 2 and release at x -1 after
            // 0.2 s gives 3 / 0.2 = 15.
            mouseUpPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            float Speed = (mouseDownPos.x-mouseUpPos.x)/(timeNum);
            if (Input.GetMouseButtonUp(0))
            {
                print(Speed);
                isMouseDown = false;
                LastMousePostion = Vector3.zero;
                // Faster than 10 to the left snaps to chapter two at x -8, and faster than 10 to
                // the right snaps to chapter one at x 0. A slower release snaps to the nearer
                // page, since -4 is halfway between 0 and -8.
                if (Speed > 10)
                {
                    iTween.MoveTo(choose.gameObject, iTween.Hash("x", -8, "speed", 30f, "EaseType", iTween.EaseType.linear));
                    ChooseUfo._instance.State = 3;
                    BandControl._instance.ChangeChapter(2);
                }
                else if(Speed < -10)
                {
                    iTween.MoveTo(choose.gameObject, iTween.Hash("x", 0, "speed", 30f, "EaseType", iTween.EaseType.linear));
                    ChooseUfo._instance.State = 3;
                    BandControl._instance.ChangeChapter(1);
                }
                else if (choose.transform.position.x > -4)
                {
                    iTween.MoveTo(choose.gameObject, iTween.Hash("x", 0, "speed", 30f, "EaseType", iTween.EaseType.linear));
                    ChooseUfo._instance.State = 3;
                }
                else
                {
                    iTween.MoveTo(choose.gameObject, iTween.Hash("x", -8, "speed", 30f, "EaseType", iTween.EaseType.linear));
                    ChooseUfo._instance.State = 3;
                }
                timeNum = 0;
            }
            // While the button is held, the strip follows the pointer by its change in world
            // position since the last frame, which keeps the grab offset.
            if (isMouseDown)
            {
                timeNum += Time.deltaTime;
                if (LastMousePostion != Vector3.zero)
                {
                    choose.transform.position += Camera.main.ScreenToWorldPoint(Input.mousePosition) - LastMousePostion;
                }
                LastMousePostion = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                CheckPosition();
            }
        }
    }


    // 选关卡按钮
    private void lv1Button()
    {
        // All 30 level handlers differ only in this number; each sets LevelNum, raises GameStart
        // at once and fades out level select.
        CreateMap.LevelNum = 1;
        // LevelNum is set first because GameStart handlers such as CameraCtrl.GameStart read it.
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv2Button()
    {
        CreateMap.LevelNum = 2;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv3Button()
    {
        CreateMap.LevelNum = 3;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv4Button()
    {
        CreateMap.LevelNum = 4;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv5Button()
    {
        CreateMap.LevelNum = 5;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv6Button()
    {
        CreateMap.LevelNum = 6;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv7Button()
    {
        CreateMap.LevelNum = 7;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv8Button()
    {
        CreateMap.LevelNum = 8;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv9Button()
    {
        CreateMap.LevelNum = 9;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv10Button()
    {
        CreateMap.LevelNum = 10;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }
    private void lv11Button()
    {
        CreateMap.LevelNum = 11;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv12Button()
    {
        CreateMap.LevelNum = 12;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv13Button()
    {
        CreateMap.LevelNum = 13;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv14Button()
    {
        CreateMap.LevelNum = 14;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv15Button()
    {
        CreateMap.LevelNum = 15;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }
    private void lv16Button()
    {
        CreateMap.LevelNum = 16;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv17Button()
    {
        CreateMap.LevelNum = 17;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv18Button()
    {
        CreateMap.LevelNum = 18;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv19Button()
    {
        CreateMap.LevelNum = 19;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv20Button()
    {
        CreateMap.LevelNum = 20;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv21Button()
    {
        CreateMap.LevelNum = 21;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv22Button()
    {
        CreateMap.LevelNum = 22;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv23Button()
    {
        CreateMap.LevelNum = 23;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv24Button()
    {
        CreateMap.LevelNum = 24;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv25Button()
    {
        CreateMap.LevelNum = 25;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv26Button()
    {
        CreateMap.LevelNum = 26;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv27Button()
    {
        CreateMap.LevelNum = 27;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv28Button()
    {
        CreateMap.LevelNum = 28;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }

    private void lv29Button()
    {
        CreateMap.LevelNum = 29;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }
    private void lv30Button()
    {
        CreateMap.LevelNum = 30;
        GameEventManager.triggerGameStart();
        changScreen1(Choose);
    }
}
