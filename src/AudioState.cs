/// <summary>
/// Whether the music or the sound effects play.
/// </summary>
public enum AudioState
{
	turnOff,
	turnOn
}
