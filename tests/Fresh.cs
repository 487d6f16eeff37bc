using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with the scripts' static state cleared, an empty scene and its own saved
/// settings file, as a fresh start of the program would.
/// </summary>
public abstract class Fresh
{
	protected Fresh()
	{
		foreach (Type t in typeof(ButtonCtrl).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !t.IsGenericTypeDefinition)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		EasySDK.lastShared = null;
		PlayerLoop.PrefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		PlayerLoop.LoadScene("GameScene");
	}

	/// <summary>The game scene after its first frame.</summary>
	protected static void Open()
	{
		GameScene.Build();
		PlayerLoop.Frame(Host.FrameLength);
	}

	/// <summary>Runs the example's commands, separated by ';', and returns the last answer.</summary>
	protected static string Run(string commands)
	{
		string last = null;
		foreach (string c in commands.Split(';')) last = Host.Run(c);
		return last;
	}

	protected static GameObject Obj(string name) { return Host.Find(name); }

	/// <summary>From the title into level n, with levels up to n unlocked.</summary>
	protected static void Level(int n)
	{
		for (int i = 2; i <= n; i++) PlayerPrefs.SetInt("lv" + i, 1);
		Run("click start;wait 1.2;click ch" + (n > 15 ? 2 : 1) + ";wait 1.6;click lv" + n + "Button;wait 1.2");
	}

	protected const string Shoot = "down 0 -3.9 cannon;move 0 -4.9;up 0 -4.9";

	protected static Vector2 Velocity { get { return GameScene.Ball.rigidbody2D.velocity; } }

	protected static void Near(float expected, float actual) { Assert.Equal(expected, actual, 2); }
}
