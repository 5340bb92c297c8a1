/// <summary>
/// Farm entry states with fixed values; Waiting (0) is the default.
/// </summary>
public enum FarmEntryState
{
    Waiting = 0,
    Farming = 1,
    Locked = 2,
}
