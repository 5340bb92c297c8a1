/// <summary>
/// Post-game wait states; WaitForReveal and WaitForText implicitly take 3 and 4.
/// </summary>
public enum PostGameStates
{
	Idle = 0,
	WaitForStars = 1,
	WaitForDrop = 2,
	WaitForReveal,
	WaitForText
}
