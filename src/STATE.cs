/// <summary>
/// Game phases held in BallCtrl.state, read by FlipperCtrl and set by Paopao.
/// </summary>
public enum STATE
{
	relay,
	play,
	pause,
	inufo,
	over,
	inpaopao,
}
