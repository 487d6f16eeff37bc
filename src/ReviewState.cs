/// <summary>
/// Two values; Off is the default, being the zero value.
/// </summary>
public enum ReviewState
{
	Off,
	On
}
