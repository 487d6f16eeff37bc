/*
 * Builds the whole scene in one Build call: the camera, the title, chapter select, game, banner,
 * win, fail, pause and quit panels, and an inactive holder of templates. Every object comes from
 * Make, which parents it, places it, sets its active state and records it in Named. Button, Sprite
 * and Body each add a click item, a sprite or a tagged collider on top of Make. Button points
 * every click item at the ButtonCtrl kept in Buttons, so that field must be set before the first
 * button is made. Objects made while building is true stay out of Named, so name lookups reach the
 * live scene.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The engine's part of the game scene: creates the objects that the scripts look up or are handed,
/// attaches the scripts and fills their fields. Art and sounds are blank placeholders.
/// </summary>
public static class GameScene
{
	/// <summary>The scene's objects by name, inactive ones included (the first of each name).</summary>
	public static readonly Dictionary<string, GameObject> Named = new Dictionary<string, GameObject>();
	/// <summary>
	/// Set in Build before the first Button call; every click item made by Button targets this
	/// component's object.
	/// </summary>
	public static ButtonCtrl Buttons;
	public static BallCtrl Ball;
	/// <summary>
	/// True only while the templates and level layouts are made, so Make leaves them out of Named.
	/// </summary>
	static bool building;

	/// <summary>
	/// The position is local, so the same x and y land on different world points under differently
	/// placed or scaled parents; a null parent puts the object at the root.
	/// </summary>
	static GameObject Make(string name, GameObject parent, float x, float y, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.SetActive(active);
		// A name already present keeps its first object: each of the thirty level buttons has a
		// child called lock, but Named["lock"] is the one under lv1Button.
		if (!building && !Named.ContainsKey(name)) Named[name] = go;
		return go;
	}

	/// <summary>
	/// The click item calls method, by name, on the Buttons object; if Buttons is still null,
	/// reading Buttons.gameObject throws.
	/// </summary>
	static GameObject Button(string name, GameObject parent, float x, float y, string method, bool active = true)
	{
		GameObject go = Make(name, parent, x, y, active);
		tk2dUIItem item = go.AddComponent<tk2dUIItem>();
		item.target = Buttons.gameObject;
		item.onClick = method;
		return go;
	}

	static T Sprite<T>(string name, GameObject parent, float x, float y, tk2dSpriteCollectionData art) where T : tk2dBaseSprite
	{
		T sprite = Make(name, parent, x, y).AddComponent<T>();
		sprite.Collection = art;
		return sprite;
	}

	/// <summary>
	/// Trigger is set for the stars, car, left, right, paopao, ufo and ufoMain, and clear for the
	/// ball, cannon, flippers and the other level pieces.
	/// </summary>
	static GameObject Body(string name, GameObject parent, float x, float y, string tag, bool trigger)
	{
		GameObject go = Make(name, parent, x, y);
		go.tag = tag;
		go.AddComponent<Collider2D>().isTrigger = trigger;
		return go;
	}

	static AudioClip[] Clips(params string[] names)
	{
		AudioClip[] clips = new AudioClip[names.Length];
		for (int i = 0; i < names.Length; i++) clips[i] = new AudioClip(names[i]);
		return clips;
	}

	/// <summary>
	/// Order matters: Buttons is set before any button, the templates are made with building set,
	/// and the ball exists before the camera and cannon are tied to it.
	/// </summary>
	public static void Build()
	{
		PlayerLoop.LoadScene("GameScene");
		Named.Clear();
		tk2dSpriteCollectionData plain = new tk2dSpriteCollectionData("plain", "blank");

		GameObject cam = Make("Main Camera", null, 0, 0);
		cam.transform.position = new Vector3(0, 0, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		CameraCtrl follow = cam.AddComponent<CameraCtrl>();

		ButtonCtrl b = Buttons = Make("UI", null, 0, 0).AddComponent<ButtonCtrl>();
		b.BGM = new AudioClip("bgm");
		b.ClipsEffect = Clips("startClick", "click", "chapter", "effect3", "effect4");

		b.Title = Make("Title", null, 0, 0);
		Button("start", b.Title, 0, -1, "titleStart");
		b.Music = Sprite<tk2dSlicedSprite>("music", b.Title, 4, -3, new tk2dSpriteCollectionData("music", "musicON", "musicOFF")).gameObject;
		b.Music.AddComponent<tk2dUIItem>().target = b.gameObject;
		b.Music.GetComponent<tk2dUIItem>().onClick = "changeMusic";

		b.Choose = Make("Choose", null, 0, 0, false);
		b.choose = Make("choose", b.Choose, 0, 0);
		// Set after parenting, so the world z is -3 whatever Choose's position; the ufo icon below
		// is placed the same way at z -3.1.
		b.choose.transform.position = new Vector3(0, 0, -3);
		b.ch1 = Button("ch1", b.choose, 0, 0, "ch1OnMouse");
		b.ch2 = Button("ch2", b.choose, 8, 0, "ch2OnMouse");
		// Both chapter panels start at 0.4 scale; Host reports a chapter as open once its panel's
		// x scale reaches 1.
		b.ch1.transform.localScale = b.ch2.transform.localScale = new Vector3(.4f, .4f, 1);
		b.ch1Button = Make("ch1Button", b.ch1, 0, 0, false);
		b.ch2Button = Make("ch2Button", b.ch2, 0, 0, false);
		for (int i = 0; i < 30; i++)
		{
			// Integer arithmetic gives each chapter a 5 by 3 grid: for i 7, x is 7 % 5 - 2 = 0 and
			// y is 1 - 7 / 5 = 0; for i 14, x is 2 and y is -1; for i 20, i % 15 is 5, so x is -2
			// and y is 0 under ch2Button.
			GameObject lv = Button("lv" + (i + 1) + "Button", i < 15 ? b.ch1Button : b.ch2Button, i % 5 - 2, 1 - i % 15 / 5, "lv" + (i + 1) + "Button");
			UIItem ui = lv.AddComponent<UIItem>();
			ui.lockImage = Make("lock", lv, 0, 0);
			ui.star = Make("starImg", lv, 0, 0);
			ui.nowImage = Make("nowImg", lv, 0, 0);
			b.LVlist[i] = lv.GetComponent<tk2dUIItem>();
		}
		Button("back", b.Choose, -4, 3, "returnTitle");
		GameObject band = Make("band", b.Choose, 0, 3.5f);
		BandControl bc = band.AddComponent<BandControl>();
		tk2dSpriteCollectionData bandArt = new tk2dSpriteCollectionData("band", "ch1_point", "ch2_point", "ch1_title", "ch2_title");
		bc.Band = band;
		bc.ch1 = Make("bandCh1", band, -1, 0);
		bc.ch2 = Make("bandCh2", band, 1, 0);
		bc.point = Sprite<tk2dSprite>("point", band, 0, -.5f, bandArt);
		bc.title = Sprite<tk2dSprite>("title", band, 0, .5f, bandArt);
		bc.title.SetSprite("ch1_title");
		bc.Chapter = Make("chapterText", band, 0, 0).AddComponent<tk2dTextMesh>();
		bc.Chapter.text = "1";
		GameObject ufoIcon = Make("chooseUfo", b.Choose, 2, 2);
		ufoIcon.transform.position = new Vector3(2, 2, -3.1f);
		ufoIcon.AddComponent<ChooseUfo>().MoveSpeed = .5f;

		// The holder starts inactive, so every template under it is inactive in the hierarchy and
		// AddComponent doesn't wake their scripts here.
		GameObject prefabs = Make("Prefabs", null, 0, 0, false);
		// From here until building is reset, Make skips Named, so Named never holds a template or
		// a piece of a level layout.
		building = true;
		GameObject ufoMain = Body("ufoMain", prefabs, 0, 0, "ufoMain", true);
		ufoMain.AddComponent<UfoMain>();
		GameObject twister = Make("twister", prefabs, 0, 0);
		GameObject spark = Make("spark", prefabs, 0, 0);
		BgBubbleT bubble = Make("bgBubble", prefabs, 0, 0).AddComponent<BgBubbleT>();
		bubble.xLength = 3;
		bubble.yMax = 6;
		bubble.MoveSpeed = 2;
		GameObject[] levels = new GameObject[30];
		for (int i = 0; i < 30; i++) levels[i] = Level(i + 1, prefabs, plain);
		building = false;

		GameObject main = b.MainGame = Make("MainGame", null, 0, 0);
		Sprite<tk2dSprite>("bg", main, 0, 0, new tk2dSpriteCollectionData("bg", "bg1", "ch_2"));
		for (int i = 0; i < 2; i++)
		{
			BGMove tile = Make("bgTile" + (i + 1), main, 0, 10 * i).AddComponent<BGMove>();
			tile.BGMoveSpeed = .5f;
			tile.BGhight = 10;
		}
		BgBubbleCtrl bubbles = Make("bubbles", main, 0, 0).AddComponent<BgBubbleCtrl>();
		bubbles.BgPrefab = bubble;
		bubbles.MaxBubble = 6;

		GameObject ballObject = Body("ball", main, 0, -3.5f, "ball", false);
		ballObject.AddComponent<Rigidbody2D>();
		BallCtrl ball = Ball = b.ball = ballObject.AddComponent<BallCtrl>();
		ball.spark25 = spark;
		ball.ufoPrefab = ufoMain;
		ball.twisterPrefab = twister;
		ball.mainGame = main.transform;
		ball.EffectClips = Clips("flipper", "star", "bumper", "effect3", "ufo", "help", "land", "effect7", "effect8");
		// Named["bg"] is the sprite made at the top of MainGame, the first object of that name;
		// the indexer throws if it is missing.
		ball.bg = Named["bg"].GetComponent<tk2dSprite>();
		follow.ball = ballObject;

		GameObject launcher = Make("launcher", main, 0, -3.5f);
		CannonCtrl cannon = Body("cannon", launcher, 0, -.4f, "cannon", false).AddComponent<CannonCtrl>();
		cannon.body = Make("cannonBody", launcher, 0, 0);
		cannon.shotline = Make("shotline", launcher, 0, 0);
		cannon.line = Make("line", launcher, 0, 0);
		cannon.ball = ballObject;

		CreateMap map = Make("CreateMap", main, 0, 0).AddComponent<CreateMap>();
		map.parent = Make("map", main, 0, -5.68888f).transform;
		// Fills CreateMap's public fields lv1 to lv30 by reflection; a missing field makes
		// GetField return null and SetValue throw.
		for (int i = 0; i < 30; i++) typeof(CreateMap).GetField("lv" + (i + 1)).SetValue(map, levels[i]);
		Make("ufoPostion", main, 2, 3);
		Make("tipBG", main, 0, 0);
		Button("pause", main, 4, 4, "pauseButton");

		// The banner starts at world x -7, and Host counts it as on screen only while its x is
		// within 6 of zero, so until it moves in, the screen reads as the game.
		b.startBG = Make("startBG", null, -7, 0);
		b.startBG.transform.position = new Vector3(-7, 0, -.5f);
		tk2dSpriteCollectionData banner = new tk2dSpriteCollectionData("banner", "next_gong", "next_xi", "next_guo", "next_guan", "next_jin", "next_qing", "next_qi", "next_dai");
		b.gong = Sprite<tk2dSprite>("gong", b.startBG, -1.5f, 1, banner);
		b.xi = Sprite<tk2dSprite>("xi", b.startBG, -.5f, 1, banner);
		b.guo = Sprite<tk2dSprite>("guo", b.startBG, .5f, 1, banner);
		b.guan = Sprite<tk2dSprite>("guan", b.startBG, 1.5f, 1, banner);
		Button("go", b.startBG, 0, -1, "MaingameStartButton");

		b.changeBG = Make("changeBG", null, 0, 0, false);
		b.changeBG.AddComponent<SpriteRenderer>();

		OverCtrl over = Make("Over", null, 0, 0).AddComponent<OverCtrl>();
		b.winOverBG = over.winOverBG = Make("winOverBG", null, 0, 0, false);
		GameObject win = over.winOverBG;
		over.winbg = Make("winbg", win, 0, 0);
		over.starbg1 = Make("starbg1", win, -1, 1);
		over.starbg2 = Make("starbg2", win, 0, 1);
		over.starbg3 = Make("starbg3", win, 1, 1);
		over.star1 = Make("winStar1", win, -1, 1);
		over.star2 = Make("winStar2", win, 0, 1);
		over.star3 = Make("winStar3", win, 1, 1);
		over.text1 = Make("text1", win, -1.5f, 2);
		over.text2 = Make("text2", win, -.5f, 2);
		over.text3 = Make("text3", win, .5f, 2);
		over.text4 = Make("text4", win, 1.5f, 2);
		over.next = Button("next", win, 2, -2, "nextLevel");
		over.meun = Button("menu", win, -2, -2, "meunButton");
		over.share = Button("share", win, 0, -3, "ShareButton");
		over.MscClips = Clips("winStar1", "winStar2", "winStar3", "winButtons");
		b.failOverBG = over.failOverBG = Make("failOverBG", null, 0, 0, false);
		over.failtext = Make("failtext", b.failOverBG, 0, 1);
		over.failFuhuo = Button("fuhuo", b.failOverBG, -1, -1, "fuhuo");
		over.failAgain = Button("again", b.failOverBG, 1, -1, "againGame");

		b.pauseBG = Make("pauseBG", null, 0, 0, false);
		b.pausebg = Make("pausebg", b.pauseBG, 0, 0, false);
		Button("resume", b.pausebg, 0, 0, "pauseClose");
		b.quitBG = Make("quitBG", null, 0, 0, false);
		Button("quitNo", b.quitBG, -1, 0, "pauseClose");
		Button("quitYes", b.quitBG, 1, 0, "meunButton");
	}

	/// <summary>Every level has one plain layout: 18 stars and one of each thing the ball meets.</summary>
	static GameObject Level(int n, GameObject holder, tk2dSpriteCollectionData plain)
	{
		GameObject lv = Make("lv" + n, holder, 0, 0);
		// Eighteen star triggers in a 6 by 3 grid: x is i % 6 * 1.2 - 3 and y is 1 + (i / 6) * 1.5
		// with integer division, so i 0 sits at (-3, 1), i 5 at (3, 1) and i 17 at (3, 4).
		for (int i = 0; i < 18; i++) Body("star", lv, i % 6 * 1.2f - 3, 1 + i / 6 * 1.5f, "star", true);
		Body("leftFlipper", lv, -1.5f, -4, "flipper", false).AddComponent<FlipperCtrl>().Dir = DIR.left;
		Body("rightFlipper", lv, 1.5f, -4, "flipper", false).AddComponent<FlipperCtrl>().Dir = DIR.right;
		Body("dount", lv, 0, 2, "dount", false).AddComponent<Dount>();
		Body("sideline", lv, -3.5f, 0, "sideline", false).AddComponent<tk2dSpriteAnimator>();
		GameObject broken = Body("broken", lv, 2, 4, "broken", false);
		broken.AddComponent<tk2dSpriteAnimator>();
		broken.AddComponent<Broken>();
		Body("land", lv, 0, -6, "land", false);
		Body("car", lv, 0, -2, "car", true).AddComponent<CarCtrl>();
		Body("left", lv, -3, -2, "left", true);
		Body("right", lv, 3, -2, "right", true);
		Body("paopao", lv, -2, -1, "paopao", true).AddComponent<Paopao>();
		Body("ufo", lv, 2, -1, "ufo", true);
		if (n == 3 || n == 4) Make("helpTip", lv, 0, 3, false);
		// Levels 1 and 2 also get a hand helper with the plain art, of type lv1 or lv2 to match,
		// and two hidden tips.
		if (n <= 2)
		{
			Handhelp hand = Sprite<tk2dSprite>("hand", lv, 0, -2, plain).gameObject.AddComponent<Handhelp>();
			hand.helpType = n == 1 ? HELP.lv1 : HELP.lv2;
			hand.tip1 = Make("tip1", lv, 0, -1, false);
			hand.tip2 = Make("tip2", lv, 0, -1, false);
		}
		return lv;
	}
}
