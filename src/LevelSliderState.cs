/// <summary>
/// Level slider states with explicit values; Locked (0) is the default.
/// </summary>
public enum LevelSliderState
{
	Locked = 0,
	Unlocked = 1,
	Selected = 2
}
