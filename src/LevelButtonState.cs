/// <summary>
/// Level button states; Unlocked is 0, so it is the default.
/// </summary>
public enum LevelButtonState
{
	Unlocked = 0,
	Locked = 1
}
