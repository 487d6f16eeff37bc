/// <summary>
/// Whether sound effects play.
/// </summary>
public enum AudioState
{
	turnOff,
	turnOn
}

/// <summary>
/// Two-state on or off switch.
/// </summary>
public enum ReviewState
{
	Off,
	On
}
