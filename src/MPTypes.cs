/// <summary>
/// Multiplayer match kinds: league, replay, revanche and first, in that order.
/// </summary>
public enum MPTypes
{
	league,
	replay,
	revanche,
	first
}
