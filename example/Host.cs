/*
 * Main builds the scene and runs one frame before printing the first summary. It then hands each
 * non-blank input line to Run. Run parses the command, uses Find to turn names into objects, feeds
 * the input, hit or wait to the player loop, advances one frame and returns Summary. Summary uses
 * Screen, which names the view from the panels that are active.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the engine's inputs from typed commands, one a line, and after each one prints a summary
/// of what the player sees. Frames are 0.02 s long.
/// </summary>
public static class Host
{
	public const float FrameLength = .02f;

	public static void Main(string[] args)
	{
		if (args.Length > 0) PlayerLoop.PrefsFile = args[0];
		GameScene.Build();
		PlayerLoop.Frame(FrameLength);
		Console.WriteLine(Summary());
		string line;
		// Stops at the end of input or once PlayerLoop.quit is set, as Application.Quit does; the
		// prefs are saved after the loop either way.
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
			if (line.Trim().Length > 0) Console.WriteLine(Run(line));
		PlayerPrefs.Save();
	}

	/// <summary>The first active object of that name, else one of the scene's or the level's inactive ones.</summary>
	public static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		// The current level's copy is expected to be named lv<N>(Clone); Transform.Find checks
		// only its direct children, inactive ones included.
		GameObject level = GameObject.Find("lv" + CreateMap.LevelNum + "(Clone)");
		if (go == null && level != null && level.transform.Find(name) != null) go = level.transform.Find(name).gameObject;
		if (go == null) GameScene.Named.TryGetValue(name, out go);
		return go;
	}

	static bool Number(string[] w, int i, out float f)
	{
		f = 0;
		// Invariant culture, so 1.5 reads the same in any locale; a missing word gives false with
		// f left at 0.
		return i < w.Length && float.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out f);
	}

	public static void Frames(float seconds)
	{
		// The frame count is seconds / 0.02 rounded: wait 1 runs 50 frames, wait 0.1 runs 5, and
		// zero, a negative time or less than half a frame runs none.
		for (int i = (int)Math.Round(seconds / FrameLength); i > 0 && !PlayerLoop.quit; i--) PlayerLoop.Frame(FrameLength);
	}

	/// <summary>Runs one command and returns the summary line, or what show tells; the command list when
	/// its key name, numbers or words can't be read. Show and click take the rest of the line as the name.</summary>
	public static string Run(string line)
	{
		// Main passes only non-blank lines; a blank one would leave w empty, and w[0] would throw.
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = line.Trim().Substring(w[0].Length).Trim();
		// For click and show the rest of the line is the name, so names with spaces work; for
		// other commands the second word is looked up, and only hit uses it.
		GameObject target = w.Length > 1 ? Find(w[0] == "click" || w[0] == "show" ? name : w[1]) : null;
		float x, y;
		// A single & runs both parses, so x and y are definitely assigned for the cases that use
		// them; xy is true only when the second and third words are both numbers.
		bool xy = Number(w, 1, out x) & Number(w, 2, out y);
		KeyCode key;
		switch (w[0])
		{
			case "click" when w.Length > 1:
				if (target == null || target.GetComponent<tk2dUIItem>() == null) return "no button " + name;
				target.GetComponent<tk2dUIItem>().Click();
				break;
			case "down" when xy:
				PlayerLoop.Press(x, y, w.Length > 3 ? Find(w[3]) : null);
				break;
			case "move" when xy:
				PlayerLoop.Move(x, y);
				break;
			case "up" when xy:
				PlayerLoop.Release(x, y);
				break;
			case "key" when w.Length > 1 && Enum.TryParse(w[1], out key):
				PlayerLoop.Key(key);
				break;
			case "hit" when w.Length > 1:
				GameObject other = w.Length > 2 ? Find(w[2]) : GameScene.Ball.gameObject;
				if (target == null || other == null) return "nothing to hit";
				PlayerLoop.Contact(target, other);
				break;
			case "wait" when Number(w, 1, out x):
				Frames(x);
				return Summary();
			case "show" when w.Length > 1:
				return target == null ? "no object " + name : Show(target);
			default:
				return "commands: click NAME, down X Y [NAME], move X Y, up X Y, key NAME, hit NAME [OTHER], wait SECONDS, show NAME";
		}
		// Every acting command is followed by one frame so that its effects show in the summary;
		// wait and show return earlier without this extra frame.
		PlayerLoop.Frame(FrameLength);
		return Summary();
	}

	static string Screen()
	{
		ButtonCtrl b = GameScene.Buttons;
		// Checked in priority order, so an open overlay wins over the title, chapter select or
		// game beneath it.
		if (b.quitBG.activeSelf) return "quit dialog";
		if (b.pauseBG.activeSelf) return "pause";
		if (b.winOverBG.activeSelf) return "win";
		if (b.failOverBG.activeSelf) return "fail";
		if (b.Title.activeSelf) return "title";
		if (b.Choose.activeSelf) return b.ch1.transform.localScale.x >= 1 ? "chapter 1" : b.ch2.transform.localScale.x >= 1 ? "chapter 2" : "chapter select";
		return Math.Abs(b.startBG.transform.position.x) < 6 ? "start banner" : "game";
	}

	public static string Summary()
	{
		Transform ball = GameScene.Ball.transform;
		EffectMusicController effects = (EffectMusicController)UnityEngine.Object.FindObjectOfType(typeof(EffectMusicController));
		// The last clip played by the first EffectMusicController's AudioSource, or none when
		// there is no such controller.
		AudioClip sound = effects == null ? null : effects.GetComponent<AudioSource>().lastPlayed;
		return string.Format("[{0}] level {1}, ball {2} at {3} velocity {4}, stars {5}, unlocked {6}, music {7}, sound {8}, shared {9}",
			Screen(), CreateMap.LevelNum, BallCtrl.state, ball.position, GameScene.Ball.rigidbody2D.velocity, CreateMap.tempStarNum,
			ButtonCtrl.level, PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn ? "on" : "off",
			sound == null ? "-" : sound.name, EasySDK.lastShared ?? "-");
	}

	public static string Show(GameObject go)
	{
		StringBuilder s = new StringBuilder();
		s.AppendFormat("{0}: active {1} (self {2}), position {3}, scale {4}, angle {5:0.##}", go.name, go.activeInHierarchy, go.activeSelf,
			go.transform.position, go.transform.localScale, go.transform.eulerAngles.z);
		tk2dBaseSprite sprite = go.GetComponent<tk2dBaseSprite>();
		if (sprite != null) s.AppendFormat(", sprite {0}, colour {1}", sprite.CurrentSpriteName, sprite.color);
		if (go.GetComponent<tk2dTextMesh>() != null) s.AppendFormat(", text {0}", go.GetComponent<tk2dTextMesh>().text);
		if (go.GetComponent<SpriteRenderer>() != null) s.AppendFormat(", colour {0}", go.GetComponent<SpriteRenderer>().color);
		if (go.GetComponent<tk2dSpriteAnimator>() != null) s.AppendFormat(", animation {0}", go.GetComponent<tk2dSpriteAnimator>().playing ?? "-");
		if (go.rigidbody2D != null) s.AppendFormat(", velocity {0}", go.rigidbody2D.velocity);
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null) s.AppendFormat(", volume {0}, clip {1}, playing {2}", audio.volume, audio.clip, audio.isPlaying);
		if (go.GetComponent<UIItem>() != null) s.AppendFormat(", {0}", go.GetComponent<UIItem>().lvLock);
		if (go.GetComponent<tk2dUIItem>() != null) s.AppendFormat(", button {0}", go.GetComponent<tk2dUIItem>().enabled ? "enabled" : "disabled");
		if (go.GetComponent<ChooseUfo>() != null) s.AppendFormat(", state {0}", go.GetComponent<ChooseUfo>().State);
		return s.ToString();
	}
}
