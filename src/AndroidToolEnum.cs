/// <summary>
/// Enumerates Android tool options: None and a single DeLock1 entry.
/// </summary>
public enum AndroidToolEnum 
{
    None,
    DeLock1,
}
