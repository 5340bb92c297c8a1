/// <summary>
/// Level button types with fixed values: Regular 0, Bonus 1, Long 2.
/// </summary>
public enum LevelButtonType
{
	Regular = 0,
	Bonus = 1,
	Long = 2
}
