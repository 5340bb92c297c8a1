/// <summary>
/// Debug restriction modes; Whatevs is 0, so it is the default value.
/// </summary>
public enum DebugModeRestrictionType
{
	Whatevs,
	OnlyIfDebug,
	OnlyIfNotDebug
}
