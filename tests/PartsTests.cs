/*
 * Drives several game parts one frame at a time against bare objects built in each test, without a
 * loaded scene. Input goes in through PlayerLoop's press, move and release calls, and time moves
 * on through Step or Host.Frames. Each test then checks positions, active flags, counters or
 * stored preferences. A camera is built first only where a part turns pointer positions into world
 * positions.
 */
using UnityEngine;
using Xunit;

/// <summary>The parts outside the scene, on the smallest objects they need.</summary>
public class PartsTests : Fresh
{
	/// <summary>
	/// The camera is tagged as the main camera and set ten units back on z, looking along the axis
	/// where the test objects sit at depth zero.
	/// </summary>
	static void Camera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
	}

	static void Step() { PlayerLoop.Frame(Host.FrameLength); }

	[Fact]
	public void ChooseCtrlDragsFlicksSnapsAndReveals()
	{
		Camera();
		ChooseCtrl strip = new GameObject("strip").AddComponent<ChooseCtrl>();
		strip.ch1 = new GameObject("ch1");
		strip.ch2 = new GameObject("ch2");
		strip.ch1.transform.localScale = new Vector3(.4f, .4f, 1);
		strip.ch1All = new GameObject("ch1All");
		strip.ch1All.SetActive(false);
		for (int i = 0; i < 15; i++) strip.ch1Button[i] = new GameObject("b" + i);
		Step();
		// Pressing at the origin and dragging to x -3 moves the strip by the same -3. After
		// release it settles back to x 0, so a short drag does not change the page.
		PlayerLoop.Press(0, 0, null);
		Step();
		PlayerLoop.Move(-3, 0);
		Host.Frames(1);
		Assert.Equal(new Vector3(-3, 0, -3), strip.transform.position);
		PlayerLoop.Release(-3, 0);
		Host.Frames(1);
		Assert.Equal(0f, strip.transform.position.x);
		// Dragging from 2 to -2 is a 4-unit swipe, and on release the strip ends at -8, one page
		// to the left.
		PlayerLoop.Press(2, 0, null);
		Step();
		PlayerLoop.Move(-2, 0);
		Step();
		PlayerLoop.Release(-2, 0);
		Host.Frames(1);
		Assert.Equal(-8f, strip.transform.position.x);
		strip.gameObject.SendMessage("ch1OnMouse");
		// After 0.72 of a frame length the group is shown but the last button is not yet. One more
		// frame shows it and brings ch1 from its 0.4 scale up to 1.
		Host.Frames(.72f);
		Assert.True(strip.ch1All.activeSelf);
		Assert.False(strip.ch1Button[14].activeSelf);
		Host.Frames(1);
		Assert.True(strip.ch1Button[14].activeSelf);
		Assert.Equal(1f, strip.ch1.transform.localScale.x);
	}

	[Fact]
	public void PlayerControllerFollowsDragInsideBorders()
	{
		Camera();
		PlayerController ship = new GameObject("ship").AddComponent<PlayerController>();
		ship.border_left = new GameObject("l").transform;
		ship.border_right = new GameObject("r").transform;
		ship.border_up = new GameObject("u").transform;
		ship.border_down = new GameObject("d").transform;
		ship.border_left.position = new Vector3(-50, 0, 0);
		ship.border_right.position = new Vector3(50, 0, 0);
		ship.border_up.position = new Vector3(0, 50, 0);
		ship.border_down.position = new Vector3(0, -50, 0);
		PlayerLoop.Press(1, 1, null);
		Step();
		// Starting at (1,1), a move to (3,2) is a drag of (2,1), and the ship follows by the same
		// amount to (2,1,0).
		PlayerLoop.Move(3, 2);
		Step();
		Assert.Equal(new Vector3(2, 1, 0), ship.transform.position);
		// The drag would take y to -60. The borders sit at ±50, but the ship is held at -40, ten
		// units inside.
		PlayerLoop.Move(3, -60);
		Step();
		Assert.Equal(new Vector3(2, -40, 0), ship.transform.position);
		PlayerLoop.Release(3, -60);
		Step();
		PlayerLoop.Move(0, 0);
		Step();
		Assert.Equal(new Vector3(2, -40, 0), ship.transform.position);
		// A ship placed by hand outside the inner limits is pulled back to ±40 on the next frame,
		// and its z is set to 0.
		ship.transform.position = new Vector3(-45, 45, 5);
		Step();
		Assert.Equal(new Vector3(-40, 40, 0), ship.transform.position);
	}

	[Fact]
	public void ObjectPoolSpawnsRecyclesAndCounts()
	{
		GameObject holder = new GameObject("holder");
		// The prefab sits under an inactive holder, so the template itself is never active in the
		// hierarchy.
		holder.SetActive(false);
		GameObject prefabObject = new GameObject("thing");
		prefabObject.transform.parent = holder.transform;
		Collider2D prefab = prefabObject.AddComponent<Collider2D>();
		prefab.CreatePool();
		Collider2D a = prefab.Spawn(new Vector3(1, 2, 0), Quaternion.identity);
		Collider2D b = prefab.Spawn(new Vector3(3, 4, 0));
		Collider2D c = prefab.Spawn();
		Assert.True(a.gameObject.activeInHierarchy);
		Assert.Equal(new Vector3(3, 4, 0), b.transform.position);
		Assert.Equal(Vector3.zero, c.transform.position);
		a.Recycle();
		Assert.False(a.gameObject.activeSelf);
		// Recycling deactivates the instance and puts it back in the pool, so the count goes to 1.
		// The next spawn hands the same object out again and the count returns to 0.
		Assert.Equal(1, ObjectPoolExtensions.Count(prefab));
		Assert.Same(a, prefab.Spawn(new Vector3(5, 5, 0)));
		Assert.Equal(0, ObjectPoolExtensions.Count(prefab));
		Collider2D stray = new GameObject("stray").AddComponent<Collider2D>();
		// An object that came from no pool is not stored when recycled. By the next frame it is
		// destroyed, which Unity's overloaded == reports as null.
		stray.Recycle();
		Step();
		Assert.True(stray == null);
	}

	class Probe : NcEffectBehaviour
	{
		public float rate;
		/// <summary>
		/// Writing -1 when the call is not a runtime one lets the test tell a non-runtime forward
		/// apart from no call at all, where rate stays 0.
		/// </summary>
		public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { rate = bRuntime ? fSpeedRate : -1; }
	}

	[Fact]
	public void EffectScriptsForwardAndRemoveThemselves()
	{
		GameObject parent = new GameObject("effect"), link = new GameObject("linked");
		Probe probe = link.AddComponent<Probe>();
		NcDetachObject detach = NcDetachObject.Create(parent, link);
		Assert.Same(detach, parent.GetComponent<NcDetachObject>());
		detach.OnUpdateEffectSpeed(2, false);
		// The rate is still 0 after the non-runtime call, so it did not reach the linked object.
		Assert.Equal(0f, probe.rate);
		NsEffectManager.AdjustSpeedRuntime(parent, 2);
		Assert.Equal(2f, probe.rate);
		NsEffectManager.SetActiveRecursively(parent, false);
		Assert.False(link.activeSelf);
		NcDetachObject.Create(link, null).OnSetActiveRecursively(true);
		GameObject gone = new GameObject("gone");
		gone.AddComponent<NcDontActive>();
		GameObject plain = new GameObject("plain");
		plain.AddComponent<EffectScriptSample>();
		plain.AddComponent<NcDisableDelayActive>();
		Step();
		// The object carrying NcDontActive is destroyed within a frame, while the plain object
		// with the other two scripts stays active.
		Assert.True(gone == null);
		Assert.True(plain.activeInHierarchy);
	}

	[Fact]
	public void GameEventsAreSeparate()
	{
		int start = 0, over = 0, small = 0;
		// Nothing is subscribed yet, so this trigger adds to no counter.
		GameEventManager.triggerGameStart();
		GameEventManager.GameStart += () => start++;
		GameEventManager.GameOver += () => over++;
		GameEventManager.gameStart += () => small++;
		GameEventManager.triggerGameStart();
		// GameStart and gameStart differ only in case, yet they are separate events with separate
		// triggers.
		Assert.Equal(new[] { 1, 0, 0 }, new[] { start, over, small });
		GameEventManager.triggergameStart();
		GameEventManager.triggerGameOver();
		Assert.Equal(new[] { 1, 1, 1 }, new[] { start, over, small });
	}

	[Fact]
	public void PlayerPrefsControllerDefaultsAndChanges()
	{
		PlayerPrefsController prefs = PlayerPrefsController.Instance;
		Assert.Equal(AudioState.turnOn, prefs.bgMusicState);
		Assert.Equal(AudioState.turnOn, prefs.soundEffectState);
		Assert.Equal(ReviewState.Off, prefs.reviewState);
		Assert.True(PlayerPrefs.HasKey("Game_ReviewState"));
		// Turning music off stores 0 under its key and silences the background music source.
		prefs.ChangeBgMusicState();
		Assert.Equal(0, PlayerPrefs.GetInt("Game_BGMusicState"));
		Assert.Equal(0f, BackgroundMusicController.Instance.GetComponent<AudioSource>().volume);
		prefs.ChangeSoundEffectState();
		Assert.Equal(0, PlayerPrefs.GetInt("Game_SoundEffectState"));
		prefs.ChangeSoundEffectState();
		Assert.Equal(AudioState.turnOn, prefs.soundEffectState);
		// Two changes starting from Off end at On, and the stored value is 1.
		prefs.ChangeReviewState();
		prefs.ChangeReviewState();
		Assert.Equal(ReviewState.On, prefs.reviewState);
		Assert.Equal(1, PlayerPrefs.GetInt("Game_ReviewState"));
	}
}
