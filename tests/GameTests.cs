/*
 * Plays the game scene through the host's text commands and checks screens, ball state, saved
 * settings and audio. Each test inherits Fresh, whose constructor clears the scripts' static
 * fields, gives PlayerPrefs a new temporary file and loads an empty scene. Open builds the game
 * scene and runs one frame. Run sends ';'-separated commands to Host.Run and returns the last
 * answer, which tests often match against a bracketed screen summary. A test that needs a second
 * start calls new GameTests(), which reruns that constructor, and then calls Open again.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The game scene played through the example's commands.</summary>
public class GameTests : Fresh
{
	static AudioSource Music { get { return BackgroundMusicController.Instance.GetComponent<AudioSource>(); } }
	static AudioSource Effects { get { return EffectMusicController.Instance.GetComponent<AudioSource>(); } }
	/// <summary>
	/// Gives the name of the sprite the object shows; with the tk2d stub this is null when the
	/// sprite has no collection.
	/// </summary>
	static string Sprite(string name) { return Obj(name).GetComponent<tk2dBaseSprite>().CurrentSpriteName; }

	[Fact]
	public void StartShowsTitleAndPlaysMusic()
	{
		Open();
		Assert.StartsWith("[title]", Host.Summary());
		Assert.Equal("bgm", Music.clip.name);
		Assert.True(Music.isPlaying);
		Assert.Equal(0.4f, Music.volume);
		Assert.Equal("musicON", Sprite("music"));
	}

	[Fact]
	public void StartIsMutedWhenSavedOff()
	{
		// The file is written before Open, so the saved music state is on disk when the scene
		// starts. It is this test's own temporary file, set up by Fresh.
		File.WriteAllLines(PlayerLoop.PrefsFile, new[] { "Game_BGMusicState=0", "music=1" });
		Open();
		Assert.Equal(0f, Music.volume);
		Assert.Equal("musicOFF", Sprite("music"));
	}

	[Fact]
	public void MusicButtonFlipsBothAndSurvivesRestart()
	{
		Open();
		Run("click music");
		Assert.Equal(AudioState.turnOff, PlayerPrefsController.Instance.bgMusicState);
		Assert.Equal(AudioState.turnOff, PlayerPrefsController.Instance.soundEffectState);
		Assert.Equal(0f, Music.volume);
		Assert.Equal(0f, Effects.volume);
		Assert.Equal("musicOFF", Sprite("music"));
		string file = PlayerLoop.PrefsFile;
		// This reruns the Fresh constructor, which clears static fields, loads an empty scene and
		// makes a new settings file. Putting the old file back on the next line turns this into a
		// restart that keeps what the first run saved.
		new GameTests();
		PlayerLoop.PrefsFile = file;
		Open();
		Assert.Equal(0f, Music.volume);
		Assert.Equal("musicOFF", Sprite("music"));
		Run("click music");
		// Switching back on gives music 0.3 and effects 0.5, not the 0.4 music volume seen on a
		// first start.
		Assert.Equal(0.3f, Music.volume);
		Assert.Equal(0.5f, Effects.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void ChapterSelectUnlocksFromSavedLevels()
	{
		Open();
		// The unlocks are saved after the scene is open but before the chapter screen appears, so
		// the test expects them to be picked up when the chapter opens.
		PlayerPrefs.SetInt("lv2", 1);
		PlayerPrefs.SetInt("lv3", 1);
		Run("click start;wait 1.2;click ch1;wait 1.6");
		// With lv2 and lv3 saved, the level reads 3. The buttons then show three states: lv2
		// unlocked, lv3 'now' with its marker, and lv4 locked with its lock image.
		Assert.Equal(3, ButtonCtrl.level);
		Assert.Equal(LVLOCK.unlock, Obj("lv2Button").GetComponent<UIItem>().lvLock);
		Assert.Equal(LVLOCK.now, Obj("lv3Button").GetComponent<UIItem>().lvLock);
		Assert.Equal(LVLOCK.locked, Obj("lv4Button").GetComponent<UIItem>().lvLock);
		Assert.True(Obj("lv4Button").transform.Find("lock").gameObject.activeSelf);
		Assert.True(Obj("lv3Button").transform.Find("nowImg").gameObject.activeSelf);
		Assert.StartsWith("[chapter 1] level 0", Run("click lv4Button"));
	}

	[Fact]
	public void FlickPagesToChapterTwo()
	{
		Open();
		// A quick 4-unit drag to the left puts the page state at 3. One second later the 'choose'
		// strip rests at x -8 with chapter 2's text and sprites. The same drag to the right brings
		// it back to 0.
		Run("click start;wait 1.2;down 2 0;move -2 0;up -2 0");
		Assert.Equal(3, ChooseUfo._instance.State);
		Run("wait 1");
		Near(-8, Obj("choose").transform.position.x);
		Assert.Equal("2", Obj("chapterText").GetComponent<tk2dTextMesh>().text);
		Assert.Equal("ch2_point", Sprite("point"));
		Assert.Equal("ch2_title", Sprite("title"));
		Run("down -2 0;move 2 0;up 2 0;wait 1");
		Near(0, Obj("choose").transform.position.x);
		Assert.Equal("1", Obj("chapterText").GetComponent<tk2dTextMesh>().text);
	}

	[Fact]
	public void SlowReleaseSnapsToNearerPageWithoutChangingChapter()
	{
		Open();
		// Here the pointer rests for a second before release, making a slow drag instead of the
		// quick one above. A 5-unit drag still ends on the page at -8, and dragging back ends on
		// 0.
		Run("click start;wait 1.2;down 0 0;move -5 0;wait 1;up -5 0;wait 1");
		Near(-8, Obj("choose").transform.position.x);
		Run("down 0 0;move 5 0;wait 1;up 5 0;wait 1");
		Near(0, Obj("choose").transform.position.x);
		Assert.Equal("1", Obj("chapterText").GetComponent<tk2dTextMesh>().text);
	}

	[Fact]
	public void ChapterPanelOpensButtonsOneByOneAndBackCloses()
	{
		Open();
		// At 0.8 s into the opening, ch1Button is shown but the fifteenth level button (index 14)
		// is not yet. One second later the panel is at scale 1 and every level button is active.
		Run("click start;wait 1.2;click ch1;wait 0.8");
		Assert.True(Obj("ch1Button").activeSelf);
		Assert.False(GameScene.Buttons.LVlist[14].gameObject.activeSelf);
		Run("wait 1");
		Assert.Equal(1f, Obj("ch1").transform.localScale.x);
		foreach (tk2dUIItem b in GameScene.Buttons.LVlist) Assert.True(b.gameObject.activeSelf);
		Assert.StartsWith("[chapter select]", Run("click back;wait 0.6"));
		Assert.False(Obj("ch1Button").activeSelf);
		Assert.Equal(0.4f, Obj("ch1").transform.localScale.x, 3);
		Assert.StartsWith("[title]", Run("click back;wait 1.2"));
	}

	[Fact]
	public void PickingALevelStartsIt()
	{
		Open();
		// A second load of the scene: nothing of the first may still answer the game's events.
		Open();
		// Level(1) saves no unlock, since its loop starts at 2, and clicks through title, chapter
		// 1 and lv1Button.
		Level(1);
		Assert.Equal(1, CreateMap.LevelNum);
		Assert.Equal(Obj("map").transform, Obj("lv1(Clone)").transform.parent);
		Assert.Equal(STATE.relay, BallCtrl.state);
		Assert.False(Obj("winbg").activeSelf);
		// The relay spot (0, -3.5, 0) in this summary is where later tests expect the ball back
		// after the car, a revive or the next level.
		Assert.StartsWith("[start banner] level 1, ball relay at (0.00, -3.50, 0.00) velocity (0.00, 0.00), stars 0", Run("wait 1"));
		Near(0, Obj("startBG").transform.position.x);
		Run("click go;wait 0.6");
		Near(7, Obj("startBG").transform.position.x);
	}

	[Fact]
	public void CameraFollowsTheBallOnlyInFollowLevels()
	{
		Open();
		Level(5);
		GameScene.Ball.transform.position = new Vector3(0, 5, 0);
		Run("wait 1");
		Near(3.5f, Camera.main.transform.position.y);
		// Levels 5 and 4 each get their own fresh start, so nothing of the first level is left
		// when the camera is checked in the second.
		new GameTests();
		Open();
		Level(4);
		GameScene.Ball.transform.position = new Vector3(0, 5, 0);
		Run("wait 1");
		Near(0, Camera.main.transform.position.y);
	}

	[Fact]
	public void CannonPullsBackCappedAndShoots()
	{
		Open();
		Level(1);
		Run("down 0 -3.9 cannon;move 0.6 -4.9");
		Near(-1.3f, Obj("cannon").transform.localPosition.y);
		Near(2.17f, Obj("shotline").transform.localScale.y);
		Near(23.2f, Obj("cannonBody").transform.eulerAngles.z);
		Assert.Equal(STATE.relay, BallCtrl.state);
		Run("up 0.6 -4.9");
		Assert.Equal(STATE.play, BallCtrl.state);
		// Worked check: the drag was 0.6 right and 1.0 down. The shot (-6.6, 15.4) is about 16.76
		// long and leans atan(6.6 / 15.4) ≈ 23.2° from vertical, matching the barrel angle, toward
		// the side away from the pull.
		Near(-6.6f, Velocity.x);
		Near(15.4f, Velocity.y);
		// A second, longer pull released at y -6 leaves the vertical speed at 15.4 instead of
		// giving a faster shot.
		Run("down 0 -3.9 cannon;up 0 -6");
		Near(15.4f, Velocity.y);
	}

	[Fact]
	public void BallMeetsStarBrokenBlockBumperAndSideline()
	{
		Open();
		Level(1);
		Run(Shoot);
		// Shoot is a straight 1-unit pull down from the cannon, which the tests expect to send the
		// ball up at 15.4.
		GameObject star = GameObject.Find("star");
		Assert.Contains("stars 1", Run("hit star"));
		// UnityEngine.Object's == is true for a destroyed object, so this checks that the star was
		// destroyed.
		Assert.True(star == null);
		Assert.NotNull(GameObject.Find("spark(Clone)"));
		GameObject broken = Obj("broken");
		Run("hit broken");
		Assert.Equal("broken", broken.GetComponent<tk2dSpriteAnimator>().playing);
		Assert.True(broken != null);
		Run("wait 0.2");
		Assert.True(broken == null);
		Run("hit dount");
		// Worked numbers: the bumper scales the vertical speed by 1.3, from 15.4 to 20.02, and the
		// sideline by a further 1.5, to about 30.03.
		Near(15.4f * 1.3f, Velocity.y);
		Assert.Equal("bumper", Effects.lastPlayed.name);
		Assert.NotEqual(1f, Obj("dount").transform.localScale.x);
		Run("wait 1");
		Assert.Equal(1f, Obj("dount").transform.localScale.x);
		Run("hit sideline");
		Near(15.4f * 1.3f * 1.5f, Velocity.y);
		Assert.Equal("sideline", Obj("sideline").GetComponent<tk2dSpriteAnimator>().playing);
	}

	[Fact]
	public void SwingingFlipperSetsSpeedTwelve()
	{
		Open();
		Level(4);
		// This is a shorter pull than Shoot. A flipper hit with the pointer up leaves the velocity
		// unchanged; with the pointer down it sets speed 12 and keeps the x to y ratio.
		Run("down 0 -3.9 cannon;move 0.3 -4.3;up 0.3 -4.3");
		Vector2 before = Velocity;
		Run("hit leftFlipper");
		Assert.Equal(before, Velocity);
		Assert.True(Obj("helpTip").activeSelf);
		Run("down 0 0;hit leftFlipper");
		Near(12, Mathf.Sqrt(Velocity.x * Velocity.x + Velocity.y * Velocity.y));
		Near(before.x / before.y, Velocity.x / Velocity.y);
	}

	[Fact]
	public void UfoPickupBringsAUfoThatCarriesTheBall()
	{
		Open();
		Level(3);
		Run(Shoot + ";hit ufo");
		Assert.Equal(Vector2.zero, Velocity);
		// The twister appears at ufoPostion and is gone by 0.9 s. By 1.2 s the ball moves up at
		// 15.4 again, and a ufoMain clone waits at the same spot.
		Assert.Equal(Obj("ufoPostion").transform.position, Obj("twister(Clone)").transform.position);
		Run("wait 0.9");
		Assert.True(Obj("twister(Clone)") == null);
		Run("wait 0.3");
		Near(15.4f, Velocity.y);
		GameObject ufo = Obj("ufoMain(Clone)");
		Assert.Equal(Obj("ufoPostion").transform.position, ufo.transform.position);
		Run("hit ufoMain(Clone);wait 0.2");
		Assert.Equal(STATE.inufo, BallCtrl.state);
		Assert.Equal(ufo.transform, GameScene.Ball.transform.parent);
		Assert.True(ufo.transform.position.x < 2);
		Near(ufo.transform.position.x, GameScene.Ball.transform.position.x);
		Assert.True(Obj("helpTip").activeSelf);
		Run("down 0 0;up 0 0");
		Assert.Equal(STATE.play, BallCtrl.state);
		Assert.Equal("MainGame", GameScene.Ball.transform.parent.name);
		// The ufo carries 'null' as a literal tag string while away; it is ufoMain again once back
		// at ufoPostion.
		Assert.Equal("null", ufo.tag);
		Run("wait 0.9");
		Assert.Equal(Obj("ufoPostion").transform.position, ufo.transform.position);
		Assert.Equal("ufoMain", ufo.tag);
		Assert.Null(GameObject.Find("helpTip"));
	}

	[Fact]
	public void CarCarriesTheBallBackAndBubbleLiftsIt()
	{
		Open();
		Level(1);
		Run(Shoot + ";wait 0.2;hit car");
		Assert.Equal(STATE.relay, BallCtrl.state);
		Run("wait 2");
		Assert.Equal(new Vector3(0, -3.5f, 0), GameScene.Ball.transform.position);
		Run(Shoot + ";hit paopao");
		Assert.Equal(STATE.inpaopao, BallCtrl.state);
		Assert.Equal(new Vector2(0, 1.8f), Velocity);
		Assert.Equal(GameScene.Ball.transform, Obj("paopao").transform.parent);
		Run("down 0 0 paopao;up 0 0");
		Assert.Equal(STATE.play, BallCtrl.state);
		Assert.Equal(Vector2.zero, Velocity);
		Assert.Null(GameObject.Find("paopao"));
	}

	[Fact]
	public void BubbleIsReleasedByTheReturningUfoAndIgnoredWhilePaused()
	{
		Open();
		Level(1);
		Run(Shoot + ";click pause;hit paopao");
		Assert.Equal(STATE.pause, BallCtrl.state);
		Run("click resume;hit paopao");
		GameObject ufo = (GameObject)Object.Instantiate(GameScene.Ball.ufoPrefab);
		// 'null' is the tag the ufo carries on its way back, so this clone acts as the returning
		// ufo when it touches the bubble.
		ufo.tag = "null";
		Run("hit paopao " + ufo.name);
		Assert.Equal(STATE.play, BallCtrl.state);
		Assert.Equal(new Vector2(0, 2), Velocity);
		Assert.Null(GameObject.Find("paopao"));
	}

	[Fact]
	public void FlippersSwingOnlyInPlayAndKeysSetTime()
	{
		Open();
		Level(1);
		Transform left = Obj("leftFlipper").transform, right = Obj("rightFlipper").transform;
		Run("down 0 0;wait 0.2;up 0 0");
		Assert.Equal(0f, left.eulerAngles.z);
		Run(Shoot + ";wait 0.3;down 0 0;wait 0.2");
		Assert.Equal(45f, left.eulerAngles.z);
		// 315° is -45° written in the 0 to 360 range, so the right flipper swings the other way.
		Assert.Equal(315f, right.eulerAngles.z);
		Run("up 0 0;wait 0.3");
		Assert.Equal(0f, left.eulerAngles.z);
		Assert.Equal(0f, right.eulerAngles.z);
		Run("key A");
		Assert.Equal(0f, Time.timeScale);
		Run("key S");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ExactStarTargetWinsAndUnlocksNextLevel()
	{
		Open();
		Level(1);
		// Level 1 needs five stars: four keep play going, and the fifth ends the level and saves
		// lv2. Later tests use six stars for level 2, eleven for 29 and thirteen for 30.
		Run(Shoot + ";hit star;hit star;hit star;hit star;wait 0.1");
		Assert.Equal(STATE.play, BallCtrl.state);
		Run("hit star;wait 0.1");
		Assert.Equal(STATE.over, BallCtrl.state);
		Assert.Equal(1, PlayerPrefs.GetInt("lv2"));
		Assert.StartsWith("[win]", Run("wait 1.1"));
		Run("wait 5");
		Assert.True(Obj("next").activeSelf && Obj("menu").activeSelf && Obj("share").activeSelf);
		Assert.Equal(1f, Obj("winStar3").transform.localScale.x);
		Assert.Equal("winButtons", Effects.lastPlayed.name);
	}

	[Fact]
	public void LandingLosesThenReviveAndAgain()
	{
		Open();
		Level(2);
		Run(Shoot + ";hit star;hit land");
		Assert.StartsWith("[fail]", Run("wait 0.1"));
		Assert.Equal(0f, GameScene.Ball.transform.localScale.x);
		Assert.Equal(0, PlayerPrefs.GetInt("lv3"));
		Run("wait 1.5;click fuhuo");
		Assert.StartsWith("[game] level 2, ball relay at (0.00, -3.50, 0.00)", Host.Summary());
		Assert.Equal(1f, GameScene.Ball.transform.localScale.x);
		// The revive keeps the star count (still 1 when again is clicked), while again starts over
		// with 0 stars.
		Assert.Contains("stars 1", Run(Shoot + ";hit land;wait 1.6;click again"));
		Assert.StartsWith("[game] level 2, ball relay at (0.00, -3.50, 0.00) velocity (0.00, 0.00), stars 0", Run("wait 0.6"));
	}

	[Fact]
	public void BallStillForEightSecondsInPlayLoses()
	{
		Open();
		Level(1);
		// Pressing and releasing on one point shoots with no pull. The checks at 7.9 s and 8.1 s
		// bracket the eight-second limit.
		Run("down 0 -3.5 cannon;up 0 -3.5;wait 7.9");
		Assert.Equal(STATE.play, BallCtrl.state);
		Assert.StartsWith("[fail]", Run("wait 0.2"));
	}

	[Fact]
	public void NextLevelAndMenuFromTheWinScreen()
	{
		Open();
		Level(1);
		Run(Shoot + ";hit star;hit star;hit star;hit star;hit star;wait 6;click next;wait 1");
		Assert.StartsWith("[game] level 2, ball relay at (0.00, -3.50, 0.00) velocity (0.00, 0.00), stars 0", Host.Summary());
		Assert.NotNull(Obj("lv2(Clone)"));
		Run(Shoot + ";hit star;hit star;hit star;hit star;hit star;hit star;wait 6;click menu;wait 1.2");
		Assert.StartsWith("[chapter 1] level 2", Host.Summary());
		// Winning levels 1 and 2 saved lv2 and lv3, so the level reads 3, as in
		// ChapterSelectUnlocksFromSavedLevels.
		Assert.Equal(3, ButtonCtrl.level);
	}

	[Fact]
	public void LastLevelChangesBannerAndItsNextGoesBackToTheMenu()
	{
		Open();
		Level(29);
		Run(Shoot + ";hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;wait 6;click next;wait 1");
		Assert.StartsWith("[game] level 30", Host.Summary());
		Assert.Equal("next_jin", Sprite("gong"));
		Assert.Equal("next_dai", Sprite("guan"));
		Run(Shoot + ";hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;hit star;wait 6;click next;wait 1.2");
		Assert.StartsWith("[chapter 2]", Host.Summary());
		Assert.Equal(STATE.over, BallCtrl.state);
		Assert.Equal("next_gong", Sprite("gong"));
	}

	[Fact]
	public void LevelFifteenKeepsChapterOneBackground()
	{
		Open();
		Level(15);
		// Level 15 is the last one Level() opens through chapter 1; level 16, run from a fresh
		// start, goes through chapter 2.
		Assert.Equal("bg1", Sprite("bg"));
		new GameTests();
		Open();
		Level(16);
		Assert.Equal("ch_2", Sprite("bg"));
	}

	[Fact]
	public void PauseAndResumeRestoreVelocityAndState()
	{
		Open();
		Level(1);
		Run(Shoot + ";hit paopao;click pause");
		Assert.StartsWith("[pause]", Host.Summary());
		Vector3 at = GameScene.Ball.transform.position;
		Run("wait 1");
		// Assert.Equal goes through Vector3.Equals, which in the stub shares the tolerance of ==.
		Assert.Equal(at, GameScene.Ball.transform.position);
		Run("click resume");
		Assert.Equal(STATE.inpaopao, BallCtrl.state);
		Assert.Equal(new Vector2(0, 1.8f), Velocity);
		Run("click pause;key Escape;click quitNo");
		Assert.Equal(STATE.inpaopao, BallCtrl.state);
		Assert.Equal(new Vector2(0, 1.8f), Velocity);
	}

	[Fact]
	public void EscapeQuitsGoesBackOrOpensQuitDialog()
	{
		Open();
		Level(1);
		Run(Shoot + ";key Escape");
		Assert.StartsWith("[quit dialog]", Host.Summary());
		Assert.Equal(Vector2.zero, Velocity);
		Assert.Equal(STATE.pause, BallCtrl.state);
		Run("click quitNo");
		Near(15.4f, Velocity.y);
		// After quitYes, each Escape steps back one screen: first chapter select, then the title.
		Run("key Escape;click quitYes;wait 1.2;key Escape;wait 0.6");
		Assert.StartsWith("[chapter select]", Host.Summary());
		Run("key Escape;wait 1.2");
		Assert.StartsWith("[title]", Host.Summary());
		Run("click start;wait 1.2");
		// Forty frames with Escape, fed straight to the player loop, end on the title without
		// quitting. Only one more Escape there sets PlayerLoop.quit.
		for (int i = 0; i < 40; i++)
		{
			PlayerLoop.Key(KeyCode.Escape);
			PlayerLoop.Frame(Host.FrameLength);
		}
		Assert.StartsWith("[title]", Run("wait 0.2"));
		Assert.False(PlayerLoop.quit);
		Run("key Escape");
		Assert.True(PlayerLoop.quit);
	}

	[Fact]
	public void ShareSendsTheText()
	{
		Open();
		Level(1);
		Run(Shoot + ";hit star;hit star;hit star;hit star;hit star;wait 6;click share");
		// Fresh resets EasySDK.lastShared, so this text comes from this test's share click.
		Assert.StartsWith("我在", EasySDK.lastShared);
	}

	[Fact]
	public void EffectsPlayClickAndStopAtTheirVolume()
	{
		Open();
		EffectMusicController fx = EffectMusicController.Instance;
		fx.Play(new AudioClip("boom"));
		Assert.Equal("boom", Effects.lastPlayed.name);
		fx.PlayButtonAudio();
		Assert.Equal("button_click", Effects.lastPlayed.name);
		Effects.Play();
		fx.Stop();
		Assert.False(Effects.isPlaying);
		Assert.Equal(0.5f, Effects.volume);
		PlayerPrefsController.Instance.ChangeSoundEffectState();
		Assert.Equal(0f, Effects.volume);
	}

	[Fact]
	public void BackgroundTilesWrapAndBubblesRise()
	{
		Open();
		Transform tile = Obj("bgTile1").transform;
		tile.position = new Vector3(0, -9.995f, 0);
		Run("wait 0.02");
		Assert.InRange(tile.position.y, 9.9f, 10f);
		Run("wait 2");
		BgBubbleT[] bubbles = new BgBubbleT[6];
		for (int i = 0; i < 6; i++)
		{
			bubbles[i] = Obj("bgBubble(Clone)").GetComponent<BgBubbleT>();
			// Renaming each found bubble lets the next Obj call reach another one. After six
			// renames no clone name is left, so six bubbles exist after two seconds.
			bubbles[i].gameObject.name = "seen";
		}
		Assert.Null(Obj("bgBubble(Clone)"));
		Assert.True(bubbles[0].transform.position.y > -3);
		bubbles[0].transform.position = new Vector3(0, 7, 0);
		Run("wait 0.02");
		// A bubble moved up to y 7 is put back at the bottom, y -3.
		Near(-3, bubbles[0].transform.position.y);
	}

	[Fact]
	public void ChooseUfoStatesMove()
	{
		Open();
		Run("click start;wait 1.2");
		ChooseUfo ufo = ChooseUfo._instance;
		float y = ufo.transform.position.y;
		Run("wait 0.2");
		Assert.True(ufo.transform.position.y < y);
		// The states are set by hand: state 4 ends in state 2 within 4 s, and state 3 ends in
		// state 1 near y 2 within 3 s.
		ufo.State = 4;
		Run("wait 4");
		Assert.Equal(2, ufo.State);
		y = ufo.transform.position.y;
		Run("wait 0.2");
		Assert.NotEqual(y, ufo.transform.position.y);
		ufo.State = 3;
		Run("wait 3");
		Assert.Equal(1, ufo.State);
		Assert.InRange(ufo.transform.position.y, 1.9f, 2.1f);
	}

	[Fact]
	public void HandHintLoops()
	{
		Open();
		Level(1);
		Transform hand = Obj("hand").transform;
		Assert.True(Obj("tip2").activeSelf && !Obj("tip1").activeSelf);
		Assert.True(hand.position.y < -2);
		// At 1.95 s the hand has reached (0, -2) and faded out. 0.1 s later the first tip shows
		// and the hand is opaque again.
		Run("wait 1.95");
		Assert.Equal(new Vector3(0, -2, 0), hand.position);
		Assert.Equal(0f, hand.GetComponent<tk2dSprite>().color.a);
		Run("wait 0.1");
		Assert.True(Obj("tip1").activeSelf);
		Assert.Equal(1f, hand.GetComponent<tk2dSprite>().color.a);
	}

	[Fact]
	public void CarAndUfoTurnAtMarkers()
	{
		Open();
		Level(1);
		Transform car = Obj("car").transform;
		float x = car.position.x;
		Run("wait 0.2");
		Assert.True(car.position.x < x);
		// The left marker turns the car to the right and the right marker turns it left. A ufo
		// clone is turned right by the left marker too.
		Run("hit left car");
		x = car.position.x;
		Run("wait 0.2");
		Assert.True(car.position.x > x);
		Run("hit right car");
		Assert.Equal(Vector3.left, car.GetComponent<CarCtrl>().dir);
		UfoMain ufo = ((GameObject)Object.Instantiate(GameScene.Ball.ufoPrefab)).GetComponent<UfoMain>();
		Run("hit left " + ufo.name);
		Assert.Equal(Vector3.right, ufo.dir);
	}
}
